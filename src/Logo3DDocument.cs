/*
 * Holds the state of a 3D logo document (background colour, camera position, vertical field of
 * view and one text entity) and saves and restores it as XML. Parameter edits go through
 * ModifyParameter, which reads the current value through the getter and submits a command whose do
 * and undo steps each set a value and then call UpdateAllViews. SaveTo builds a root element named
 * after the product with a version attribute, lets XMLSerialize add a "document" child with the
 * text entity nested inside, and calls MarkDirty only on success. LoadFrom finds that same root
 * and runs XMLSerialize in reading mode before notifying every view. Setting DocumentFilePath also
 * registers the path in the main form's MRU list when that form exists.
 */
using System;
using System.Text;
using System.IO;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Drawing;
using OpenTK;
using DalvaNo.System;

namespace TorraRa
{
    /// <summary>
    /// ロゴドキュメントクラス
    /// </summary>
    public class Logo3DDocument : CODocument, IXMLSerializable
    {
        /// <summary>
        /// Records a parameter change as an undoable command: the getter and setter are closures
        /// over whatever property is being edited, so one method serves every property without
        /// knowing its type.
        /// </summary>
        public void ModifyParameter(Func<object> getter, Action<object> setter, object newParam)
        {
            // The getter is called here, before the command is submitted, so the undo closure
            // keeps the value as it was before this edit rather than the new one.
            object savedParam = getter();
            COCommand commandMP = new COCommand(canMarge: true, name: "ModifyParameter");
            commandMP.DoProcess = () =>
            {
                setter(newParam);
                // This overload passes null as the third argument of UpdateAllViews, while the
                // overload below forwards the caller's GL update parameter.
                this.UpdateAllViews(null, 1, null);
            };
            commandMP.UndoProcess = () =>
            {
                setter(savedParam);
                this.UpdateAllViews(null, 1, null);
            };
            CommandProcessor.Submit(commandMP);
        }

        /// <summary>
        /// Same as the overload above, except that both the do and undo steps pass glParam to
        /// UpdateAllViews.
        /// </summary>
        public void ModifyParameter(Func<object> getter, Action<object> setter, object newParam, Logo3DGLControl.UpdateGLParam glParam)
        {
            object savedParam = getter();
            COCommand commandMP = new COCommand(canMarge: true, name: "ModifyParameter");
            commandMP.DoProcess = () =>
            {
                setter(newParam);
                this.UpdateAllViews(null, 1, glParam);
            };
            commandMP.UndoProcess = () =>
            {
                setter(savedParam);
                this.UpdateAllViews(null, 1, glParam);
            };
            CommandProcessor.Submit(commandMP);
        }

        #region 定数

        public static readonly string DOCUMENT_FILE_EXTENSION = ".glo3d";
        /// <summary>
        /// {1} is used twice to fill the "description|pattern" form of a file dialog filter, so
        /// with the extension ".glo3d" the text reads "&lt;title&gt; ファイル(*.glo3d)|*.glo3d".
        /// </summary>
        public static string FILE_FILTER
        {
            get { return string.Format("{0} ファイル(*{1})|*{1}", MainForm.AppTitle, DOCUMENT_FILE_EXTENSION); }
        }

        public static readonly Color INIT_BACKGROUND_COLOR = Color.Silver;
        public static readonly Vector3 INIT_CAMERA_POSITION = new Vector3(0, 0, 3);
        public static readonly float INIT_VERTICAL_FOVY = 40;

        #endregion

        /// <summary>
        /// Only the setter is overridden. The base setter runs first, and the value it stores in
        /// documentFilePath is what gets registered. When MainForm.Form is null, only the base path
        /// is set.
        /// </summary>
        public override string DocumentFilePath
        {
            set
            {
                base.DocumentFilePath = value;
                if (MainForm.Form != null)
                { MainForm.Form.RegistMRUList(base.documentFilePath); }
            }
        }

        #region プロパティ

        /// <summary>
        /// 背景色
        /// </summary>
        public Color BackgroundColor
        {
            get;
            set;
        } = INIT_BACKGROUND_COLOR;

        /// <summary>
        /// カメラの座標
        /// </summary>
        public Vector3 CameraPosition
        {
            get;
            set;
        } = INIT_CAMERA_POSITION;

        /// <summary>
        /// カメラ垂直視野角
        /// </summary>
        public float VerticalFovyDegree
        {
            get;
            set;
        } = INIT_VERTICAL_FOVY;

        /// <summary>
        /// テキストエンティティ
        /// </summary>
        public Logo3DTextEntity TextEntity
        {
            get; set;
        } = new Logo3DTextEntity();

        #endregion

        #region ドキュメント生成とコピー

        public Logo3DDocument() { Renderer = new Logo3DRenderer(); }
        /// <summary>
        /// Only passes doc to the base constructor. The properties declared in this class keep
        /// their initializer defaults, and no renderer is assigned here.
        /// </summary>
        public Logo3DDocument(Logo3DDocument doc)
            : base(doc)
        {
        }

        #endregion

        #region ドキュメントの入出力

        /// <summary>
        /// 指定したストリームにXDocumentを介してXMLテキストとして保存する
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="useMarkDirty"></param>
        /// <returns></returns>
        public bool SaveTo(Stream stream, bool useMarkDirty = true)
        {
            // Stays true only if serializing and writing finish without an exception. The
            // MarkDirty step below depends on it.
            bool isAllGood = true;
            try
            {
                // LoadFrom looks up the root by this same product name, so a file whose root
                // carries another name yields a null element there.
                XElement docElem = new XElement(Application.ProductName);
                // アプリケーションのバージョンをルートノードに書きこむ
                docElem.SetAttributeValue("version", Application.ProductVersion);
                // ドキュメントのシリアライズを行う
                this.XMLSerialize(docElem, true);
                // ドキュメントのXmlファイルを作る
                XDocument xmlDoc = new XDocument(
                    new XDeclaration("1.0", "utf-8", "yes"),    // ドキュメントの宣言
                    docElem);                                   // 指定したルートノードをドキュメントエレメントに設定
                // The XML declaration says utf-8, and the writer is given Encoding.UTF8, so the
                // declared and actual encodings agree.
                xmlDoc.Save(new StreamWriter(stream, Encoding.UTF8));
            }
            catch (Exception exc)
            {
                // Any exception from serializing or writing is reported here with a fixed
                // save-failure note appended, and the method returns false instead of throwing.
                MessageBox.Show(exc.Message + "\nファイルの保存に失敗しました。", MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                isAllGood = false;
            }

            if (isAllGood)
            {
                // Passing useMarkDirty = false lets a caller write the document without the
                // MarkDirty call. A failed save never reaches it.
                if (useMarkDirty && CommandProcessor != null)
                { CommandProcessor.MarkDirty(); }
            }

            return isAllGood;
        }

        /// <summary>
        /// 指定したストリームからXDocumentを介して、ドキュメントを再現する
        /// </summary>
        /// <param name="stream"></param>
        public void LoadFrom(Stream stream)
        {
            // Returns nothing. Failures surface only as a message box, and any properties already
            // assigned before an exception keep their new values.
            try
            {
                // 指定したXMLテキストからXElementに落とし込む
                XDocument xmlDoc = XDocument.Load(stream);
                // If the root name does not match, docElem is null and the XMLSerialize call
                // throws, which the catch below reports.
                XElement docElem = xmlDoc.Element(Application.ProductName);

                // ドキュメントの再現
                this.XMLSerialize(docElem, false);

                // 全てのビューにドキュメント全体の変更を通知
                this.UpdateAllViews(null, 65535, Logo3DGLControl.UpdateGLParam.All);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ドキュメントを再現するシリアライズ
        /// </summary>
        /// <param name="element"></param>
        /// <param name="isStoring">true:ドキュメント情報から再現するノード情報を構築する</param>
        public void XMLSerialize(XElement element, bool isStoring)
        {
            // Writing mode appends a new "document" child on every call. Reading mode uses
            // Element("document"), which takes the first such child.
            if (isStoring)
            {
                // 再現ノードの落とし込み先になるドキュメント ノードを作る
                XElement docElem = new XElement("document");
                element.Add(docElem);

                // Convert.ToString(int, 16) writes the two's-complement hex form: Silver's ARGB
                // 0xFFC0C0C0 is the negative int -4144960 and is written as "ffc0c0c0". The
                // HexNumber parse below turns those eight digits back into the same negative int.
                docElem.SetAttributeValue("backgroundcolor", Convert.ToString(this.BackgroundColor.ToArgb(), 16));
                docElem.SetAttributeValue("cameraposx", this.CameraPosition.X);
                docElem.SetAttributeValue("cameraposy", this.CameraPosition.Y);
                docElem.SetAttributeValue("cameraposz", this.CameraPosition.Z);
                docElem.SetAttributeValue("vfovy", this.VerticalFovyDegree);

                // テキストエンティティの保存先になる新しいノードを作る
                XElement entyElem = new XElement("textentity");
                docElem.Add(entyElem);

                // テキストエンティティのプロパティを保存する
                TextEntity.XMLSerialize(entyElem, true);
            }
            else
            {
                // ドキュメントノードが存在するかを調べる
                XElement docElem = element.Element("document");
                // With no "document" node, every property keeps its current value.
                if (docElem == null)
                { return; }     // 存在しない時は処理を何もしないで終了する

                XAttribute attribute = null;

                // 背景色プロパティ
                attribute = docElem.Attribute("backgroundcolor");
                if (attribute != null)
                {
                    int col = -1;
                    // An unparsable colour string leaves BackgroundColor unchanged.
                    if (int.TryParse(attribute.Value, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out col))
                    {
                        BackgroundColor = Color.FromArgb(col);
                    }
                }

                float fVal = 0.0f;
                attribute = docElem.Attribute("cameraposx");
                // Each camera component falls back to 0 when its attribute is missing or
                // unparsable, and CameraPosition is always replaced. For example, a file without
                // "cameraposz" gives Z = 0, not the initial 3.
                float camX = 0.0f;
                if (attribute != null)
                {
                    // The position is parsed with the invariant culture, as XAttribute's formatting
                    // wrote it, so a value like "0.5" reads back as written under any culture.
                    if (float.TryParse(attribute.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out fVal))
                    { camX = fVal; }
                }
                attribute = docElem.Attribute("cameraposy");
                float camY = 0.0f;
                if (attribute != null)
                {
                    if (float.TryParse(attribute.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out fVal))
                    { camY = fVal; }
                }
                attribute = docElem.Attribute("cameraposz");
                float camZ = 0.0f;
                if (attribute != null)
                {
                    if (float.TryParse(attribute.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out fVal))
                    { camZ = fVal; }
                }
                this.CameraPosition = new Vector3(camX, camY, camZ);

                // Unlike the camera, the field of view keeps its current value when the attribute
                // is missing or unparsable.
                attribute = docElem.Attribute("vfovy");
                if (attribute != null)
                {
                    if (float.TryParse(attribute.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out fVal))
                    { VerticalFovyDegree = fVal; }
                }

                // テキストエンティティのノードが存在するか調べる
                XElement entyElem = docElem.Element("textentity");
                // A missing "textentity" node leaves TextEntity exactly as it was.
                if (entyElem != null)
                {   // テキストエンティティのプロパティを再現する
                    TextEntity.XMLSerialize(entyElem, false);
                }
            }
        }

        #endregion
    }
}
