using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TorraRa
{
    /// <summary>
    /// 実行ファイルの隣のフォルダにある画像やプリセットを一覧から選ぶダイアログ
    /// </summary>
    public class ImageSelectForm : Form
    {
        protected ImageSelectCanvas canvas = new ImageSelectCanvas { Dock = DockStyle.Fill, BackColor = Color.White, AutoScroll = true };

        protected ImageSelectForm(string folderName, string filePattern, bool isMaterialFile, string title)
        {
            Text = title;
            ClientSize = new Size(600, 420);
            MinimizeBox = ShowInTaskbar = false;

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Size = new Size(76, 26) };
            var cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Size = new Size(76, 26) };
            var buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 42, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            buttonPanel.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(canvas);
            Controls.Add(buttonPanel);
            AcceptButton = ok;
            CancelButton = cancel;

            // 一覧は実行ファイルのフォルダにあるファイルから作る
            string folder = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), folderName);
            if (Directory.Exists(folder))
                canvas.ImageFilePaths = filePattern.Split(';').SelectMany(pattern => Directory.GetFiles(folder, pattern)).OrderBy(path => path).ToList();
            canvas.IsMaterialFile = isMaterialFile;
            Load += (o, e) => canvas.RefreshCanvas();
        }

        /// <summary>
        /// 選択中のサムネイルが持つプリセットまたはファイルパス
        /// </summary>
        protected object SelectedTag => canvas.DrawElements.FindLast(element => element.IsSelected)?.Tag;
    }

    /// <summary>
    /// テクスチャー画像の選択
    /// </summary>
    public class TextureTemplateForm : ImageSelectForm
    {
        public static readonly string TEXTURE_FOLDER = "テクスチャー画像";

        public string SelectedTexturePath => SelectedTag as string;

        public TextureTemplateForm(Action<string> preview)
            : base(TEXTURE_FOLDER, "*.bmp;*.gif;*.jpg;*.jpeg;*.tif;*.tiff;*.png;*.emf;*.wmf", false, "テクスチャー")
        {
            canvas.SelchangeElements += (o, e) => { if (SelectedTexturePath != null) preview?.Invoke(SelectedTexturePath); };
        }
    }

    /// <summary>
    /// 材質プリセットの選択
    /// </summary>
    public class MaterialTemplateForm : ImageSelectForm
    {
        public static readonly string PRESET_MATERIAL_FOLDER = "材質プリセット";

        public Logo3DPresetMaterial SelectedMaterial => SelectedTag as Logo3DPresetMaterial;

        public MaterialTemplateForm(Action<Logo3DPresetMaterial> preview)
            : base(PRESET_MATERIAL_FOLDER, "*.glomat", true, "材質プリセット")
        {
            canvas.SelchangeElements += (o, e) => { if (SelectedMaterial != null) preview?.Invoke(SelectedMaterial); };
        }
    }

    /// <summary>
    /// 材質プリセットを選び、OKでドキュメントの材質に取り消し可能な操作として反映する
    /// </summary>
    public class MaterialStore : MaterialTemplateForm
    {
        public Logo3DDocument Document { get; set; }

        public MaterialStore()
            : base(null)
        {
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            Logo3DPresetMaterial preset = SelectedMaterial;
            if (DialogResult != DialogResult.OK || Document == null || preset == null)
                return;

            // The preset replaces the material; the current texture and its placement stay.
            Logo3DMaterial current = Document.TextEntity.TextSetting.Material, material = preset.Material;
            material.TextureImage = current.TextureImage;
            material.TextureTranslation = current.TextureTranslation;
            material.TextureRotationDegree = current.TextureRotationDegree;
            material.TextureScaling = current.TextureScaling;
            Logo3DDocument document = Document;
            document.ModifyParameter(
                () => document.TextEntity.TextSetting.Material,
                val =>
                {
                    document.TextEntity.TextSetting.Material = (Logo3DMaterial)val;
                    MainForm.Form?.updatePropertyControls();
                },
                material,
                Logo3DGLControl.UpdateGLParam.Texture | Logo3DGLControl.UpdateGLParam.TextureProjection);
        }
    }
}
