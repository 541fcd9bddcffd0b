/*
 * Holds the logo's opacity and drop-shadow settings and moves them to and from attributes on the
 * XML element that the caller supplies. In writing mode XMLSerialize sets six attributes on that
 * element. In reading mode each attribute is optional: a missing or unparsable one leaves its
 * property unchanged. The exception is the shadow direction, which is always rebuilt from its two
 * components, each falling back to 0.
 */
using System;
using System.Drawing;
using System.Xml.Linq;

namespace TorraRa
{
    /// <summary>
    /// エフェクト
    /// </summary>
    public class Logo3DEffect : IXMLSerializable
    {
        #region 定数
        /// <summary>
        /// デフォルトの値
        /// </summary>
        public static readonly int INIT_ALPHA = 100;                        // 不透明度。 [%]
        public static readonly bool INIT_USE_SHADOW = false;                // 影を使用するかどうか
        public static readonly PointF INIT_SHADOW_DIRECTION = new PointF(-0.2f, -0.2f); // 文字の方向に対する影の方向(正規化されていない)
        public static readonly int INIT_SHADOW_BLUR_DIAMETER = 5;           // 影のぼかし直径
        public static readonly Color INIT_SHADOW_COLOR = Color.Black;       // 影の色
        #endregion

        #region プロパティ
        /// <summary>
        /// Opacity in percent, starting at 100. The setter accepts any int, and nothing in this
        /// class limits it to 0–100.
        /// </summary>
        public int Alpha
        {
            get;
            set;
        } = INIT_ALPHA;

        public bool UseShadow
        {
            get;
            set;
        } = INIT_USE_SHADOW;

        public PointF ShadowDirection
        {
            get;
            set;
        } = INIT_SHADOW_DIRECTION;

        public int ShadowBlurDiameter
        {
            get;
            set;
        } = INIT_SHADOW_BLUR_DIAMETER;

        public Color ShadowColor
        {
            get;
            set;
        } = INIT_SHADOW_COLOR;
        #endregion

        #region コンストラクタ
        public Logo3DEffect()
        {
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
                element.SetAttributeValue("alpha", this.Alpha);
                // Booleans are stored as 1 or 0. On reading, any nonzero integer counts as true,
                // so "2" reads as true, while "true" fails the integer parse and leaves the value
                // unchanged.
                element.SetAttributeValue("useshadow", this.UseShadow ? 1 : 0);
                element.SetAttributeValue("shadowdirx", this.ShadowDirection.X);
                element.SetAttributeValue("shadowdiry", this.ShadowDirection.Y);
                element.SetAttributeValue("shadowblurdia", this.ShadowBlurDiameter);
                // Uses the same two's-complement hex form as the document's background colour. XML
                // attribute names are case-sensitive, and the reader looks up "shadowColor" with
                // this exact casing.
                element.SetAttributeValue("shadowColor", Convert.ToString(this.ShadowColor.ToArgb(), 16));
            }
            else
            {
                XAttribute attribute = null;
                int iVal = 0;
                attribute = element.Attribute("alpha");
                if (attribute != null)
                {
                    if (int.TryParse(attribute.Value, out iVal))
                    { this.Alpha = iVal; }
                }

                attribute = element.Attribute("useshadow");
                if (attribute != null)
                {
                    if (int.TryParse(attribute.Value, out iVal))
                    { this.UseShadow = iVal != 0; }
                }

                // Shared scratch value for both direction components. Only its copy into dirX or
                // dirY matters.
                float fVal = 0.0f;
                attribute = element.Attribute("shadowdirx");
                float dirX = 0.0f;
                if (attribute != null)
                {
                    if (float.TryParse(attribute.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out fVal))
                    { dirX = fVal; }
                }
                attribute = element.Attribute("shadowdiry");
                float dirY = 0.0f;
                if (attribute != null)
                {
                    if (float.TryParse(attribute.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out fVal))
                    { dirY = fVal; }
                }
                // Always replaces the direction. For example, a node with only shadowdirx="-0.2"
                // yields (-0.2, 0), not the default (-0.2, -0.2).
                this.ShadowDirection = new PointF( dirX, dirY );

                // A missing or unparsable blur diameter keeps the current value, whose default is
                // 5.
                attribute = element.Attribute("shadowblurdia");
                if (attribute != null)
                {
                    if (int.TryParse(attribute.Value, out iVal))
                    { this.ShadowBlurDiameter = iVal; }
                }

                attribute = element.Attribute("shadowColor");
                if (attribute != null)
                {
                    int col = -1;
                    // The HexNumber parse takes up to eight hex digits, so a written value like
                    // "ff000000" comes back as the negative ARGB int it was written from.
                    if (int.TryParse(attribute.Value, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out col))
                    {
                        this.ShadowColor = Color.FromArgb(col);
                    }
                }
            }
        }

        #endregion
    }
}
