/*
 * Holds font style settings for 3D logo text together with nested material, effect and geometry
 * settings, and converts all of them to and from XML through one method whose flag picks the
 * direction. Storing writes the font fields as attributes and appends material, effect and
 * geometry child elements, whose content the nested objects write themselves. Loading reads the
 * same names and hands each child element to the matching nested object. Anything missing in the
 * XML leaves the current value in place, so the property initializers act as defaults. The
 * component-model attributes supply category, display name and description text for designers such
 * as a property grid.
 */
using System.Xml.Linq;
using System.ComponentModel;

namespace TorraRa
{
    public class Logo3DTextSetting : IXMLSerializable
    {
        /// <summary>
        /// These values also seed the property initializers below, so a new instance and one loaded
        /// from XML that lacks the font attributes end up with the same font settings.
        /// </summary>
        public static readonly string INIT_FONTFAMILY = "メイリオ";
        public static readonly bool INIT_FONT_BOLD = false;
        public static readonly bool INIT_FONT_ITALIC = false;

        [Category("外観")]
        [DisplayName("フォントファミリ")]
        [Description("ロゴに使用するフォントの種類を指定します。")]
        public string FontFamily { get; set; } = INIT_FONTFAMILY;

        [Category("外観")]
        [DisplayName("太字")]
        [Description("ロゴを太字で描画します。")]
        public bool FontBold { get; set; } = INIT_FONT_BOLD;

        [Category("外観")]
        [DisplayName("斜体")]
        [Description("ロゴを斜体で描画します。")]
        public bool FontItalic { get; set; } = INIT_FONT_ITALIC;

        /// <summary>
        /// The nested objects are created up front so that loading can fill them in place. They
        /// stay non-null unless a caller assigns null.
        /// </summary>
        [Category("マテリアル")]
        [DisplayName("材質")]
        [Description("ロゴのマテリアル(材質)を設定します。")]
        public Logo3DMaterial Material { get; set; } = new Logo3DMaterial();

        [Category("エフェクト")]
        [DisplayName("要素")]
        [Description("ロゴのエフェクトを設定します。")]
        public Logo3DEffect Effect { get; set; } = new Logo3DEffect();

        [Category("形状")]
        [DisplayName("要素")]
        [Description("ロゴの形状を設定します。")]
        public Logo3DGeometry Geometry { get; set; } = new Logo3DGeometry();

        /// <summary>
        /// XMLシリアライズ・デシリアライズ
        /// </summary>
        /// <param name="element">処理を行うXMLエレメント</param>
        /// <param name="isStoring">true : シリアライズ, false : デシリアライズ</param>
        public void XMLSerialize(XElement element, bool isStoring)
        {
            XElement elemMat, elemEff, elemGeo;

            if (isStoring)
            {
                //--------------------
                // シリアライズ
                //--------------------
                element.SetAttributeValue("fontfamily", FontFamily);
                // Booleans are written as 1 or 0. Loading treats any nonzero integer as true, so
                // "2" reads as true.
                element.SetAttributeValue("fontbold", FontBold ? 1 : 0);
                element.SetAttributeValue("fontitalic", FontItalic ? 1 : 0);

                //--------------------
                // materialのシリアライズ
                //--------------------
                // エレメント
                elemMat = new XElement("material");
                // The child is attached to the parent first and then filled by reference, so
                // whatever the nested object writes ends up in the tree.
                element.Add(elemMat);

                // Xml
                Material.XMLSerialize(elemMat, true);

                //--------------------
                // effectのシリアライズ
                //--------------------
                // エレメント
                elemEff = new XElement("effect");
                element.Add(elemEff);

                // Xml
                Effect.XMLSerialize(elemEff, true);

                //--------------------
                // geometryのシリアライズ
                //--------------------
                // エレメント
                elemGeo = new XElement("geometry");
                element.Add(elemGeo);

                // Xml
                Geometry.XMLSerialize(elemGeo, true);
            }
            else
            {
                //--------------------
                // デシリアライズ
                //--------------------
                // 属性
                XAttribute attr = null;
                attr = element.Attribute("fontfamily");
                // A missing attribute keeps the current font family, but an empty attribute value
                // is still assigned.
                if (attr != null)
                {
                    FontFamily = attr.Value;
                }
                attr = element.Attribute("fontbold");
                // One variable is shared by both boolean reads; a property is assigned only when
                // parsing succeeds.
                int value = 0;

                // For example, fontbold="yes" fails to parse and leaves FontBold unchanged.
                if (attr != null && int.TryParse(attr.Value, out value))
                {
                    FontBold = value != 0;
                }
                attr = element.Attribute("fontitalic");

                if (attr != null && int.TryParse(attr.Value, out value))
                {
                    FontItalic = value != 0;
                }

                //--------------------
                // materialのデシリアライズ
                //--------------------
                // エレメント
                elemMat = element.Element("material");
                if(elemMat != null)
                {
                    Material.XMLSerialize(elemMat, false);
                }

                //--------------------
                // effectのデシリアライズ
                //--------------------
                // エレメント
                elemEff = element.Element("effect");
                if (elemEff != null)
                {
                    Effect.XMLSerialize(elemEff, false);
                }

                //--------------------
                // geometryのデシリアライズ
                //--------------------
                // エレメント
                elemGeo = element.Element("geometry");
                if (elemGeo != null)
                {
                    Geometry.XMLSerialize(elemGeo, false);
                }
            }
        }
    }
}
