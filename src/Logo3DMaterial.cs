/*
 * Holds the lighting, colour and texture settings of a 3D logo material and moves them to and from
 * XML attributes and child elements. Each of the three classes implements XMLSerialize with a
 * flag: true writes the current values into the given element, and false reads them back. When
 * reading, a value stays unchanged where its attribute is missing or fails to parse, except 2D
 * points, whose missing coordinates become zero. A material owns four lights, written as child
 * elements light0 to light3, and a preset wraps one material in a child element material beside a
 * sample picture. Colours travel as hexadecimal ARGB text and pictures as Base64-encoded PNG, and
 * the Get...Vector methods turn colours into 0-to-1 RGB vectors and a light's stored point into a
 * position on a sphere.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

using System.Globalization;
using System.Xml.Linq;

using OpenTK;

namespace TorraRa {
    /// <summary>
    /// A light placed by a 2D point that Get3DSpacePosition lifts onto a sphere of radius 10, with
    /// a flag choosing the lower half and an RGB intensity.
    /// </summary>
    public class Logo3DLight: IXMLSerializable {
        /// <summary>
        /// X and Y are read as coordinates inside the unit circle; Get3DSpacePosition uses them for
        /// the sphere's X and Z axes.
        /// </summary>
        public PointF Position { get; set; } = new PointF();
        public bool IsBackPosition { get; set; } = false;
        public Color Intensity { get; set; } = Color.White;

        public Logo3DLight() {
        }

        /// <summary>
        /// With isStoring true, writes the position, back flag and intensity as attributes of
        /// element; with false, reads them back from the same attribute names.
        /// </summary>
        public void XMLSerialize(XElement element, bool isStoring) {
            if (isStoring) {
                element.SetAttributeValue("posx", Position.X);
                element.SetAttributeValue("posy", Position.Y);
                element.SetAttributeValue("isbackpos", IsBackPosition ? 1 : 0);
                // ToArgb includes alpha, so Color.White is written as ffffffff; base-16
                // Convert.ToString gives the two's complement digits of the negative int, and the
                // HexNumber parse below turns them back into -1.
                element.SetAttributeValue("intensity", Convert.ToString(Intensity.ToArgb(), 16));
            } else {
                XAttribute attr = null;

                float tmpfloat = 0f;

                attr = element.Attribute("posx");
                // A missing or unparsable coordinate becomes 0 rather than keeping the current
                // Position, so a light element without posx and posy lands at the circle's centre,
                // the top of the sphere.
                float x = 0;
                if(attr != null && float.TryParse(attr.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out tmpfloat)) {
                    x = tmpfloat;
                }
                attr = element.Attribute("posy");
                float y = 0;
                if(attr != null && float.TryParse(attr.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out tmpfloat)) {
                    y = tmpfloat;
                }
                Position = new PointF(x, y);

                attr = element.Attribute("isbackpos");
                int i = 0;
                // Any non-zero integer means the lower half; a missing or non-numeric value keeps
                // the current flag.
                if(attr != null && int.TryParse(attr.Value, out i)) {
                    IsBackPosition = i != 0;
                }

                attr = element.Attribute("intensity");
                if(attr != null) {
                    int argb = -1;
                    // Eight hex digits with the top bit set still parse, as a negative int, so
                    // FromArgb gets back the full ARGB value including alpha; bad text leaves
                    // Intensity as it was.
                    if(int.TryParse(attr.Value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out argb)) {
                        Intensity = Color.FromArgb(argb);
                    }
                }
            }
        }

        /// <summary>
        /// Maps the stored point to a homogeneous position with w = 1 on a sphere of radius 10: X
        /// and Z are the point scaled by 10, and the height Y is 10 * sqrt(1 - x² - y²). For the
        /// default light0 point (-0.0624, -0.9386), x² + y² ≈ 0.885, so the result is about (-0.62,
        /// 3.39, -9.39, 1). A point outside the unit circle gives Math.Sqrt a negative argument,
        /// which returns NaN.
        /// </summary>
        public Vector4 Get3DSpacePosition() {
            Vector2 normPos = new Vector2(Position.X, Position.Y);

            Vector4 pos = new Vector4(normPos.X * 10.0f, (float) Math.Sqrt(1 - normPos.X * normPos.X - normPos.Y * normPos.Y) * 10.0f, normPos.Y * 10.0f, 1.0f);
            
            // Negating only the height mirrors the point into the lower hemisphere while X and Z
            // stay put.
            if(IsBackPosition) {
                // 下半球
                pos.Y = -pos.Y;
            }
            return pos;
        }

        /// <summary>
        /// Scales each 0-255 channel to 0-1 and drops alpha; for the light0 default, 0x59 = 89
        /// gives about 0.349 on each axis.
        /// </summary>
        public Vector3 GetIntensityVector() {
            return new Vector3(Intensity.R / (float) byte.MaxValue, Intensity.G / (float) byte.MaxValue, Intensity.B / (float) byte.MaxValue);
        }
    }

    /// <summary>
    /// Material settings: four switchable lights, ambient, diffuse and specular colours, a
    /// shininess value, and an optional texture with translation, rotation and scaling. New
    /// instances start from the INIT_ values.
    /// </summary>
    public class Logo3DMaterial: IXMLSerializable {
        // Initial value
        public static readonly bool INIT_USE_LIGHT0 = true;
        public static readonly bool INIT_USE_LIGHT1 = true;
        public static readonly bool INIT_USE_LIGHT2 = true;
        public static readonly bool INIT_USE_LIGHT3 = true;
        /// <summary>
        /// The default light points lie inside the unit circle, as Get3DSpacePosition needs: light0
        /// and light3 sit near the negative and positive ends of Y, and light1 and light2 near the
        /// positive and negative ends of X.
        /// </summary>
        public static readonly PointF INIT_LIGHT0_POSITION = new PointF(-0.062393997f, -0.9386363f);
        public static readonly PointF INIT_LIGHT1_POSITION = new PointF(0.8872424f, 0.058787838f);
        public static readonly PointF INIT_LIGHT2_POSITION = new PointF(-0.9430303f, -0.023636326f);
        public static readonly PointF INIT_LIGHT3_POSITION = new PointF(-0.029f, 0.928f);
        /// <summary>
        /// Color.FromArgb with three arguments sets alpha to 255, so these colours are stored as
        /// ff-prefixed hex, for example ff595959.
        /// </summary>
        public static readonly Color INIT_LIGHT0_INTENSITY = Color.FromArgb(0x59, 0x59, 0x59);
        public static readonly Color INIT_LIGHT1_INTENSITY = Color.FromArgb(0x2e, 0x63, 0x98);
        public static readonly Color INIT_LIGHT2_INTENSITY = Color.FromArgb(0x3d, 0x70, 0x99);
        public static readonly Color INIT_LIGHT3_INTENSITY = Color.FromArgb(0x5a, 0x5a, 0x5a);
        public static readonly Color INIT_AMBIENT = Color.FromArgb(0x26, 0x51, 0x88);
        public static readonly Color INIT_DIFFUSE = Color.FromArgb(0x7d, 0xa6, 0xc9);
        public static readonly Color INIT_SPECULAR = Color.FromArgb(0x20, 0x1b, 0x1b);
        public static readonly float INIT_SHININESS = 1.0f;
        public static readonly PointF INIT_TEXTURE_TRANSLATION = new PointF(0.5f, 0.5f);
        public static readonly float INIT_TEXTURE_ROTATION_DEGREE = 0.0f;
        public static readonly float INIT_TEXTURE_SCALING = 0.0f;

        /// <summary>
        /// Turns an integer setting into a Shininess value: 1 gives 1.0 and 100 gives 0.01, so
        /// larger integers mean smaller values. The float overload below is its inverse.
        /// </summary>
        public static float GetShininessFrom(int val) {
            return ((101 - val) / 100.0f);
        }

        /// <summary>
        /// Inverse of the int overload, rounded to the nearest integer: 1.0 gives 1, 0.5 gives 51
        /// and 0.01 gives 100.
        /// </summary>
        public static int GetShininessFrom(float val) {
            return (int) Math.Round(101f - (val * 100));
        }

        /// <summary>
        /// Null means no texture, and XMLSerialize then writes no teximage attribute.
        /// </summary>
        public Bitmap TextureImage { get; set; } = null;

        public bool UseLight0 { get; set; } = INIT_USE_LIGHT0;
        /// <summary>
        /// Each light is created once with its default point and intensity; loading writes into
        /// these same instances instead of replacing them.
        /// </summary>
        public Logo3DLight Light0 { get; set; } = new Logo3DLight() { Position = INIT_LIGHT0_POSITION, Intensity = INIT_LIGHT0_INTENSITY };
        public bool UseLight1 { get; set; } = INIT_USE_LIGHT1;
        public Logo3DLight Light1 { get; set; } = new Logo3DLight() { Position = INIT_LIGHT1_POSITION, Intensity = INIT_LIGHT1_INTENSITY };
        public bool UseLight2 { get; set; } = INIT_USE_LIGHT2;
        public Logo3DLight Light2 { get; set; } = new Logo3DLight() { Position = INIT_LIGHT2_POSITION, Intensity = INIT_LIGHT2_INTENSITY };
        public bool UseLight3 { get; set; } = INIT_USE_LIGHT3;
        public Logo3DLight Light3 { get; set; } = new Logo3DLight() { Position = INIT_LIGHT3_POSITION, Intensity = INIT_LIGHT3_INTENSITY };

        public Color Ambient { get; set; } = INIT_AMBIENT;
        public Color Diffuse { get; set; } = INIT_DIFFUSE;
        public Color Specular { get; set; } = INIT_SPECULAR;
        public float Shininess { get; set; } = INIT_SHININESS;

        /// <summary>
        /// Starts at (0.5, 0.5), but loading sets an axis to 0 when its attribute is missing.
        /// </summary>
        public PointF TextureTranslation { get; set; } = INIT_TEXTURE_TRANSLATION;
        public float TextureRotationDegree { get; set; } = INIT_TEXTURE_ROTATION_DEGREE;
        public float TextureScaling { get; set; } = INIT_TEXTURE_SCALING;

        public Logo3DMaterial() {
        }

        /// <summary>
        /// With isStoring true, writes the use flags, colours and texture settings as attributes of
        /// element and adds each light as a new child light0 to light3. With false, reads
        /// everything back by name, so the order of attributes and children does not matter.
        /// Storing only adds children, so storing twice into one element leaves two light0
        /// children, and loading reads only the first.
        /// </summary>
        public void XMLSerialize(XElement element, bool isStoring) {
            if (isStoring) {
                element.SetAttributeValue("uselight0", (UseLight0 ? 1 : 0));
                XElement lightEle = new XElement("light0");
                element.Add(lightEle);
                Light0.XMLSerialize(lightEle, true);

                element.SetAttributeValue("uselight1", (UseLight1 ? 1 : 0));
                lightEle = new XElement("light1");
                element.Add(lightEle);
                Light1.XMLSerialize(lightEle, true);

                element.SetAttributeValue("uselight2", (UseLight2 ? 1 : 0));
                lightEle = new XElement("light2");
                element.Add(lightEle);
                Light2.XMLSerialize(lightEle, true);

                element.SetAttributeValue("uselight3", (UseLight3 ? 1 : 0));
                lightEle = new XElement("light3");
                element.Add(lightEle);
                Light3.XMLSerialize(lightEle, true);

                element.SetAttributeValue("ambient", Convert.ToString(Ambient.ToArgb(), 16));
                element.SetAttributeValue("diffuse", Convert.ToString(Diffuse.ToArgb(), 16));
                element.SetAttributeValue("specular", Convert.ToString(Specular.ToArgb(), 16));
                // XAttribute formats floats independently of culture, which matches the
                // invariant-culture parse used when loading.
                element.SetAttributeValue("shininess", Shininess);
                if (TextureImage != null) {
                    using(MemoryStream stream = new MemoryStream()) {
                        // The PNG is written from a temporary copy of the texture that is disposed
                        // straight after saving.
                        using(Bitmap image = new Bitmap(TextureImage)) {
                            image.Save(stream, ImageFormat.Png);
                        }
                        // GetBuffer can be larger than the data written, so only stream.Length
                        // bytes are encoded.
                        string imagecode = Convert.ToBase64String(stream.GetBuffer(), 0, (int) stream.Length);
                        element.SetAttributeValue("teximage", imagecode);
                    }
                }
                element.SetAttributeValue("textransx", TextureTranslation.X);
                element.SetAttributeValue("textransy", TextureTranslation.Y);
                element.SetAttributeValue("texrot", TextureRotationDegree);
                element.SetAttributeValue("texscale", TextureScaling);
            } else {
                XAttribute attr = null;

                attr = element.Attribute("uselight0");
                int tmpint = 0;
                // tmpint is reused for every attribute, but each assignment sits inside its own
                // successful TryParse, so a failed parse never carries an earlier value forward.
                if(attr != null && int.TryParse(attr.Value, out tmpint)) {
                    UseLight0 = tmpint != 0;
                }
                XElement lightEle = element.Element("light0");
                // Without a light0 child the light keeps its current settings; the same holds for
                // the other three lights.
                if(lightEle != null) {
                    Light0.XMLSerialize(lightEle, false);
                }

                attr = element.Attribute("uselight1");
                if(attr != null && int.TryParse(attr.Value, out tmpint)) {
                    UseLight1 = tmpint != 0;
                }
                lightEle = element.Element("light1");
                if(lightEle != null) {
                    Light1.XMLSerialize(lightEle, false);
                }

                attr = element.Attribute("uselight2");
                if(attr != null && int.TryParse(attr.Value, out tmpint)) {
                    UseLight2 = tmpint != 0;
                }
                lightEle = element.Element("light2");
                if(lightEle != null) {
                    Light2.XMLSerialize(lightEle, false);
                }

                attr = element.Attribute("uselight3");
                if(attr != null && int.TryParse(attr.Value, out tmpint)) {
                    UseLight3 = tmpint != 0;
                }
                lightEle = element.Element("light3");
                if(lightEle != null) {
                    Light3.XMLSerialize(lightEle, false);
                }

                attr = element.Attribute("ambient");
                // Same hex ARGB format the storing branch writes; unparsable text keeps the
                // current colour.
                if(attr != null && int.TryParse(attr.Value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out tmpint)) {
                    Ambient = Color.FromArgb(tmpint);
                }
                attr = element.Attribute("diffuse");
                if(attr != null && int.TryParse(attr.Value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out tmpint)) {
                    Diffuse = Color.FromArgb(tmpint);
                }
                attr = element.Attribute("specular");
                if(attr != null && int.TryParse(attr.Value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out tmpint)) {
                    Specular = Color.FromArgb(tmpint);
                }
                float tmpfloat = 0f;
                attr = element.Attribute("shininess");
                if(attr != null && float.TryParse(attr.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out tmpfloat)) {
                    Shininess = tmpfloat;
                }
                // A missing attribute leaves TextureImage as it is, so loading into a material
                // that already has a texture does not clear it.
                attr = element.Attribute("teximage");
                if(attr != null) {
                    string imagecode = attr.Value;
                    // Invalid Base64 or image data falls into the empty catch, which also leaves
                    // TextureImage unchanged.
                    try {
                        byte[] imagebytes = Convert.FromBase64String(imagecode);
                        using(MemoryStream stream = new MemoryStream()) {
                            stream.Write(imagebytes, 0, imagebytes.Length);
                            stream.Seek(0, SeekOrigin.Begin);
                            // A Bitmap read from a stream needs that stream for its whole life, so a
                            // copy is kept and the stream can close.
                            using(Image image = Bitmap.FromStream(stream)) {
                                TextureImage = new Bitmap(image);
                            }
                        }
                    } catch {
                    }
                }
                attr = element.Attribute("textransx");
                // Missing translation coordinates become 0, not the INIT value of 0.5.
                float x = 0;
                if(attr != null && float.TryParse(attr.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out tmpfloat)) {
                    x = tmpfloat;
                }
                attr = element.Attribute("textransy");
                float y = 0;
                if(attr != null && float.TryParse(attr.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out tmpfloat)) {
                    y = tmpfloat;
                }
                TextureTranslation = new PointF(x, y);

                // Rotation and scaling keep their current values when absent or unparsable.
                attr = element.Attribute("texrot");
                if(attr != null&& float.TryParse(attr.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out tmpfloat)) {
                    TextureRotationDegree = tmpfloat;
                }
                attr = element.Attribute("texscale");
                if(attr != null && float.TryParse(attr.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out tmpfloat)) {
                    TextureScaling = tmpfloat;
                }
            }
        }

        /// <summary>
        /// Divides each channel by 255 and drops alpha; the default ambient 0x26, 0x51, 0x88 gives
        /// about (0.149, 0.318, 0.533).
        /// </summary>
        public Vector3 GetAmbientVector() {
            return new Vector3(Ambient.R / (float) byte.MaxValue, Ambient.G / (float) byte.MaxValue, Ambient.B / (float) byte.MaxValue);
        }

        /// <summary>
        /// Same 0-to-1 conversion as GetAmbientVector, applied to the diffuse colour.
        /// </summary>
        public Vector3 GetDiffuseVector() {
            return new Vector3(Diffuse.R / (float) byte.MaxValue, Diffuse.G / (float) byte.MaxValue, Diffuse.B / (float) byte.MaxValue);
        }

        /// <summary>
        /// Same 0-to-1 conversion, applied to the specular colour; the default 0x20, 0x1b, 0x1b
        /// gives about (0.125, 0.106, 0.106).
        /// </summary>
        public Vector3 GetSpecularVector() {
            return new Vector3(Specular.R / (float) byte.MaxValue, Specular.G / (float) byte.MaxValue, Specular.B / (float) byte.MaxValue);
        }
    }

    /// <summary>
    /// Pairs a material with a sample picture: the picture goes in the attribute sampleimage and
    /// the material in the child element material.
    /// </summary>
    public class Logo3DPresetMaterial: IXMLSerializable {
        public Bitmap SampleImage { get; set; } = null;

        public Logo3DMaterial Material { get; set; } = new Logo3DMaterial();

        public Logo3DPresetMaterial() {
        }

        /// <summary>
        /// Storing skips a null SampleImage or Material. Loading writes into the existing Material
        /// instance, so values missing from the XML keep that instance's current settings. The
        /// picture uses the same encoding as the material texture: PNG, then Base64 of only the
        /// stream.Length bytes of the buffer.
        /// </summary>
        public void XMLSerialize(XElement element, bool isStoring) {
            if(isStoring) {
                if(SampleImage != null) {
                    using(MemoryStream stream = new MemoryStream()) {
                        // Unlike the material texture, the sample picture is saved directly,
                        // without a temporary copy.
                        SampleImage.Save(stream, ImageFormat.Png);
                        string imagecode = Convert.ToBase64String(stream.GetBuffer(), 0, (int) stream.Length);
                        element.SetAttributeValue("sampleimage", imagecode);
                    }
                }

                if(Material != null) {
                    XElement matele = new XElement("material");
                    element.Add(matele);
                    Material.XMLSerialize(matele, true);
                }
            } else {
                XAttribute attr = null;
                attr = element.Attribute("sampleimage");
                if(attr != null) {
                    string imagecode = attr.Value;
                    try {
                        byte[] imagebytes = Convert.FromBase64String(imagecode);
                        using(MemoryStream stream = new MemoryStream()) {
                            stream.Write(imagebytes, 0, imagebytes.Length);
                            stream.Seek(0, SeekOrigin.Begin);
                            // The image is copied before the stream closes, as in the texture
                            // loading; decoding failures are swallowed and leave SampleImage
                            // unchanged.
                            using(Image image = Bitmap.FromStream(stream)) {
                                SampleImage = new Bitmap(image);
                            }
                        }
                    } catch {
                    }
                }

                // Without a material child, the existing Material keeps all its current values.
                XElement matele = element.Element("material");
                if(matele != null) {
                    Material.XMLSerialize(matele, false);
                }
            }
        }
    }
}
