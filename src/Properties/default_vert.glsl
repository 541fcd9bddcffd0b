#version 120
// Matrices come from OpenTK row-vector math, so M * v applies them.
attribute vec3 VertexPosition;
attribute vec3 VertexNormal;

uniform mat4 MVP;
uniform mat4 ModelViewMatrix;
uniform mat3 NormalMatrix; // sent transposed: apply as n * NormalMatrix
uniform mat4 ProjMapMatrix; // object space -> projector clip space; zero = no texture
uniform mat4 ShadowMatrix;  // object space -> shadow map coords

varying vec3 EyePos;
varying vec3 EyeNormal;
varying vec4 ProjTexCoord;
varying vec4 ShadowCoord;

void main()
{
    vec4 p = vec4(VertexPosition, 1.0);
    EyePos = (ModelViewMatrix * p).xyz;
    EyeNormal = VertexNormal * NormalMatrix;
    ProjTexCoord = ProjMapMatrix * p;
    ShadowCoord = ShadowMatrix * p;
    gl_Position = MVP * p;
}
