/*
 * Holds the shape parameters of the extruded text: model rotations, bevel settings, thickness,
 * boldness, smoothing angle, curve fineness and flat shading. Setting BevelType also rebuilds
 * BevelPath, a profile curve running from (0,0) to (1,1) in a unit square, so the constructor
 * assigns BevelType to give the path a value. XMLSerialize writes every property except BevelPath
 * as an attribute. On reading, the path is regenerated through the BevelType setter, and any
 * missing or unparsable attribute leaves its property unchanged.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Linq;

namespace TorraRa
{
    /// <summary>
    /// 立体文字の形状パラメータ
    /// </summary>
    public class Logo3DGeometry : IXMLSerializable
    {
        /// <summary>
        /// Stored in XML as its integer value: Liner 0, ConvexBezier 1, SunkenBezier 2.
        /// </summary>
        public enum eBevelType
        {
            Liner = 0,
            ConvexBezier,
            SunkenBezier
        }

        #region 定数
        /// <summary>
        /// デフォルトの値
        /// </summary>
        public static readonly float INIT_MODEL_ROTATE_X = (float)Math.PI * 0.0625f;                // X方向の回転
        public static readonly float INIT_MODEL_ROTATE_Y = (float)Math.PI * 0.2f;                   // Y方向の回転
        /// <summary>
        /// The lower and upper X limits are -π/2 and +π/2, that is -90° and +90°.
        /// </summary>
        public static readonly float MIN_MODEL_ROTATE_X = -(float)Math.PI * 0.5f;                  // X方向の回転の下限
        public static readonly float MAX_MODEL_ROTATE_X = (float)Math.PI * 0.5f;                   // X方向の回転の上限
        public static readonly bool INIT_USE_BEVEL = false;                 // ベベルを使用するかどうか
        public static readonly eBevelType INIT_BEVEL_TYPE = eBevelType.Liner;   // ベベルの種類
        public static readonly int INIT_BEVEL_DISTANCE = 15;                // 文字前面とベベルの切り替わりまでの距離
        public static readonly int INIT_BEVEL_OFFSET = 1;                   // 文字前面に対するベベルのオフセット
        public static readonly int INIT_THICKNESS = 20;                     // 厚み [lpu]
        public static readonly int INIT_BOLDNESS = 1;                       // 文字の太さ [lpu]
        public static readonly float INIT_SMOOTHING_DEGREE = 30.0f;         // スムージングを行う角度
        public static readonly int INIT_FINENESS = 60;                      // ベジエの頂点間隔に対しての平坦度合い [lpu]
        public static readonly bool INIT_FLAT_SHADING = false;              // フラットシェーディングを用いるかどうか
        #endregion

        #region プロパティ
        public float RotationX
        {
            get;
            set;
        } = INIT_MODEL_ROTATE_X;

        public float RotationY
        {
            get;
            set;
        } = INIT_MODEL_ROTATE_Y;

        public bool UseBevel
        {
            get;
            set;
        } = INIT_USE_BEVEL;

        /// <summary>
        /// A backing field is used because the setter has a side effect: it rebuilds BevelPath.
        /// </summary>
        protected eBevelType bevelType = INIT_BEVEL_TYPE;
        public eBevelType BevelType
        {
            get { return bevelType; }
            set
            {
                bevelType = value;
                // A value outside the three cases, such as 7 cast from a file, is still stored in
                // bevelType, but BevelPath is left as it was.
                switch( bevelType )
                {
                    case eBevelType.Liner:
                        // PathData is read before Dispose, so the points and point types are taken
                        // while the GraphicsPath is still alive.
                        GraphicsPath path = new GraphicsPath();
                        // The linear profile is a straight diagonal from corner (0,0) to corner
                        // (1,1).
                        path.AddLine(0, 0, 1, 1);
                        this.BevelPath = path.PathData;
                        path.Dispose();
                        break;
                    case eBevelType.ConvexBezier:
                        path = new GraphicsPath();
                        // Control points (0.5,0) and (1,0.5) pull the curve toward the (1,0)
                        // corner. The sunken curve below uses the same points with x and y
                        // swapped, so the two profiles mirror each other across the diagonal.
                        path.AddBezier(
                            new PointF(0, 0), new PointF(0.5f, 0.0f),
                            new PointF(1, 0.5f), new PointF(1, 1));
                        this.BevelPath = path.PathData;
                        path.Dispose();
                        break;
                    case eBevelType.SunkenBezier:
                        path = new GraphicsPath();
                        path.AddBezier(
                            new PointF(0, 0), new PointF(0, 0.5f),
                            new PointF(0.5f, 1), new PointF(1, 1));
                        this.BevelPath = path.PathData;
                        path.Dispose();
                        break;
                }
            }
        }
        /// <summary>
        /// Has no initializer. It gets its first value when the constructor assigns BevelType, and
        /// it is not written to XML.
        /// </summary>
        public PathData BevelPath
        {
            get;
            set;
        }

        public int BevelDistance
        {
            get;
            set;
        } = INIT_BEVEL_DISTANCE;

        public int BevelOffset
        {
            get;
            set;
        } = INIT_BEVEL_OFFSET;

        public int Thickness
        {
            get;
            set;
        } = INIT_THICKNESS;

        public int Boldness
        {
            get;
            set;
        } = INIT_BOLDNESS;

        public float SmoothingDegree
        {
            get;
            set;
        } = INIT_SMOOTHING_DEGREE;

        public int Fineness
        {
            get;
            set;
        } = INIT_FINENESS;

        public bool FlatShading
        {
            get;
            set;
        } = INIT_FLAT_SHADING;
        #endregion

        #region コンストラクタ
        public Logo3DGeometry()
        {
            // The field already starts as Liner, so this assignment matters for its side effect:
            // without it, BevelPath would stay null.
            this.BevelType = eBevelType.Liner;
        }

        #endregion

        #region IXMLSerializable の実装

        /// <summary>
        /// シリアライズを行う
        /// </summary>
        /// <param name="element">出力ノードを取得または設定する</param>
        /// <param name="isStoring">true:書きだしモード/false:読み込みモード</param>
        public void XMLSerialize(XElement element, bool isStoring)
        {
            if (isStoring)
            {
                // Rotations are written in radians. They are read back with invariant-culture float
                // parsing, the same way as the camera position.
                element.SetAttributeValue("rotx", this.RotationX);
                element.SetAttributeValue("roty", this.RotationY);
                // Both flags are written as 1 or 0, and any nonzero integer reads back as true.
                element.SetAttributeValue("usebevel", this.UseBevel ? 1 : 0);
                // Written as the enum's integer, so reading casts it back without checking that it
                // names a defined member.
                element.SetAttributeValue("beveltype", (int)this.BevelType);
                element.SetAttributeValue("beveldistance", this.BevelDistance);
                element.SetAttributeValue("beveloffs", this.BevelOffset);
                element.SetAttributeValue("thickness", this.Thickness);
                element.SetAttributeValue("boldness", this.Boldness);
                element.SetAttributeValue("smoothdeg", this.SmoothingDegree);
                element.SetAttributeValue("fineness", this.Fineness);
                element.SetAttributeValue("flatshading", this.FlatShading ? 1 : 0);
            }
            else
            {
                XAttribute attribute = null;
                float fVal = 0.0f;
                attribute = element.Attribute("rotx");
                if (attribute != null)
                {
                    if (float.TryParse(attribute.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out fVal))
                    { this.RotationX = fVal; }
                }
                attribute = element.Attribute("roty");
                if (attribute != null)
                {
                    if (float.TryParse(attribute.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out fVal))
                    { this.RotationY = fVal; }
                }
                attribute = element.Attribute("usebevel");
                int iVal = 0;
                if (attribute != null)
                {
                    if (int.TryParse(attribute.Value, out iVal))
                    { this.UseBevel = iVal != 0; }
                }
                attribute = element.Attribute("beveltype");
                if (attribute != null)
                {
                    // Assigning through the property, not the field, makes loading rebuild
                    // BevelPath to match the stored type.
                    if (int.TryParse(attribute.Value, out iVal))
                    { this.BevelType = (eBevelType)iVal; }
                }
                attribute = element.Attribute("beveldistance");
                if (attribute != null)
                {
                    if (int.TryParse(attribute.Value, out iVal))
                    { this.BevelDistance = iVal; }
                }
                attribute = element.Attribute("beveloffs");
                if (attribute != null)
                {
                    if (int.TryParse(attribute.Value, out iVal))
                    { this.BevelOffset = iVal; }
                }
                attribute = element.Attribute("thickness");
                if (attribute != null)
                {
                    // Thickness and boldness are integers in the same unit that the defaults'
                    // comments give as lpu. A non-integer string such as "20.5" fails the parse
                    // and keeps the current value.
                    if (int.TryParse(attribute.Value, out iVal))
                    { this.Thickness = iVal; }
                }
                attribute = element.Attribute("boldness");
                if (attribute != null)
                {
                    if (int.TryParse(attribute.Value, out iVal))
                    { this.Boldness = iVal; }
                }
                attribute = element.Attribute("smoothdeg");
                if (attribute != null)
                {
                    // The smoothing angle is parsed as a float with the invariant culture, like
                    // the rotations, so "30.5" reads back the same under any culture.
                    if (float.TryParse(attribute.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out fVal))
                    { this.SmoothingDegree = fVal; }
                }
                attribute = element.Attribute("fineness");
                if (attribute != null)
                {
                    // Fineness defaults to 60, and it keeps its current value when the attribute
                    // is missing or unparsable, like every other property here.
                    if (int.TryParse(attribute.Value, out iVal))
                    { this.Fineness = iVal; }
                }
                attribute = element.Attribute("flatshading");
                if (attribute != null)
                {
                    if (int.TryParse(attribute.Value, out iVal))
                    { this.FlatShading = iVal != 0; }
                }
            }
        }

        #endregion
    }
}
