using System.Xml.Linq;

namespace TorraRa
{
    /// <summary>
    /// XMLシリアライズ・デシリアライズを行うクラスのインターフェース
    /// </summary>
    public interface IXMLSerializable
    {
        /// <param name="element">処理を行うXMLエレメント</param>
        /// <param name="isStoring">true : シリアライズ, false : デシリアライズ</param>
        void XMLSerialize(XElement element, bool isStoring);
    }
}
