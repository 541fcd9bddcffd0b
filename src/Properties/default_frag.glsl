#version 120
struct LightInfo {
    vec4 Position; // eye space
    vec3 Intensity;
    bool Valid;
};
uniform LightInfo Lights[4];

uniform vec3 Ka;
uniform vec3 Kd;
uniform vec3 Ks;
uniform float Shininess; // 0.01..1, smaller is glossier
uniform float Alpha;

uniform sampler2D ProjectionTex;
uniform sampler2DShadow ShadowMap;
uniform int ShadowMapWidth;
uniform int ShadowMapHeight;
uniform int ShadowMapBlurDiameter;
uniform vec3 ShadowColor;
uniform vec4 ClearColor;

uniform int RenderType; // 0 text, 1 shadow map, 2 wall

varying vec3 EyePos;
varying vec3 EyeNormal;
varying vec4 ProjTexCoord;
varying vec4 ShadowCoord;

// Light reaching the wall: PCF over at most 8x8 taps spread across
// ShadowMapBlurDiameter texels; no taps outside the wall pass.
float lit()
{
    float d = max(float(ShadowMapBlurDiameter), 1.0);
    float n = RenderType == 2 ? min(d, 8.0) : 0.0;
    vec2 texel = d / max(n, 1.0) * ShadowCoord.w / vec2(float(ShadowMapWidth), float(ShadowMapHeight));
    float sum = 0.0;
    for (float i = 0.0; i < n; i += 1.0)
        for (float j = 0.0; j < n; j += 1.0)
            sum += shadow2DProj(ShadowMap, ShadowCoord + vec4((vec2(i, j) - 0.5 * (n - 1.0)) * texel, 0.0, 0.0)).r;
    return sum / max(n * n, 1.0);
}

void main()
{
    // Called outside the branches: llvmpipe runs skipped branches' loops anyway.
    float l = lit();
    if (RenderType == 1) { gl_FragColor = vec4(1.0); return; }
    if (RenderType == 2) { gl_FragColor = mix(vec4(ShadowColor, 1.0), ClearColor, l); return; }

    vec3 kd = Kd;
    if (ProjTexCoord.q > 0.0) {
        vec4 t = texture2D(ProjectionTex, 0.5 * ProjTexCoord.xy / ProjTexCoord.q + 0.5);
        kd = mix(Kd, t.rgb, t.a);
    }

    vec3 n = normalize(EyeNormal);
    vec3 v = normalize(-EyePos);
    if (dot(n, v) < 0.0) n = -n; // no culling and mixed winding: face the viewer
    float e = 1.0 / max(Shininess, 0.01);
    vec3 c = vec3(0.0);
    for (int i = 0; i < 4; i++) {
        if (!Lights[i].Valid) continue;
        vec3 s = normalize(Lights[i].Position.xyz - EyePos);
        float sn = max(dot(s, n), 0.0);
        float sp = sn > 0.0 ? pow(max(dot(reflect(-s, n), v), 0.0), e) : 0.0;
        c += Lights[i].Intensity * (Ka + kd * sn + Ks * sp);
    }
    gl_FragColor = vec4(c, Alpha);
}
