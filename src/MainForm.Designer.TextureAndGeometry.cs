/*
 * Configures the texture, light, surface and geometry property controls and their layout groups.
 */
using System.Windows.Forms;

namespace TorraRa
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Every control field must already be constructed before this runs, or setting its
        /// properties throws.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            DevComponents.DotNetBar.Layout.Background backgroundGradientColorTable40 = new DevComponents.DotNetBar.Layout.Background();
            DevComponents.DotNetBar.Layout.Background backgroundGradientColorTable42 = new DevComponents.DotNetBar.Layout.Background();
            DevComponents.DotNetBar.Layout.Background backgroundGradientColorTable60 = new DevComponents.DotNetBar.Layout.Background();
            DevComponents.DotNetBar.Rendering.SuperTabItemColorTable colorTable15 = new DevComponents.DotNetBar.Rendering.SuperTabItemColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabColorStates superTabColorStates5 = new DevComponents.DotNetBar.Rendering.SuperTabColorStates();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable itemColorState30 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable backgroundGradientColorTable43 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable itemColorState31 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable backgroundGradientColorTable44 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable itemColorState29 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable backgroundGradientColorTable41 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable itemColorState32 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable backgroundGradientColorTable45 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable itemColorState33 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable backgroundGradientColorTable46 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable colorTableTabPanel8 = new DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable colorSchemePart49 = new DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable();
            this.textureClearButton.Location = new System.Drawing.Point(190, 43);
            this.textureClearButton.Name = "textureClearButton";
            this.textureClearButton.Size = new System.Drawing.Size(47, 23);
            this.textureClearButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.textureClearButton.TabIndex = 17;
            this.textureClearButton.Text = "クリア";
            // texturePresetButton
            this.texturePresetButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.texturePresetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.texturePresetButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.texturePresetButton.FocusCuesEnabled = false;
            this.texturePresetButton.Location = new System.Drawing.Point(69, 43);
            this.texturePresetButton.Name = "texturePresetButton";
            this.texturePresetButton.Size = new System.Drawing.Size(50, 23);
            this.texturePresetButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.texturePresetButton.TabIndex = 16;
            this.texturePresetButton.Text = "素材...";
            // textureFileDropMessageLabel
            this.textureFileDropMessageLabel.AutoSize = true;
            this.textureFileDropMessageLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textureFileDropMessageLabel.Location = new System.Drawing.Point(69, 5);
            this.textureFileDropMessageLabel.Name = "textureFileDropMessageLabel";
            this.textureFileDropMessageLabel.Size = new System.Drawing.Size(123, 32);
            this.textureFileDropMessageLabel.TabIndex = 12;
            this.textureFileDropMessageLabel.Text = "※ここに画像ファイルを\r\n　ドロップすることもできます";
            // textureInnerPanel
            this.textureInnerPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.textureInnerPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.textureInnerPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.textureInnerPanel.Location = new System.Drawing.Point(2, 2);
            this.textureInnerPanel.Name = "textureInnerPanel";
            this.textureInnerPanel.Size = new System.Drawing.Size(64, 64);
            this.textureInnerPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.textureInnerPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.textureInnerPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.textureInnerPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.textureInnerPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.textureInnerPanel.Style.GradientAngle = 90;
            this.textureInnerPanel.TabIndex = 0;
            // textureScalePanel
            this.textureScalePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.textureScalePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.textureScalePanel.Controls.Add(this.textureScaleSlider);
            this.textureScalePanel.Controls.Add(this.textureScaleDoubleInput);
            this.textureScalePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.textureScalePanel.Location = new System.Drawing.Point(48, 408);
            this.textureScalePanel.Margin = new System.Windows.Forms.Padding(0);
            this.textureScalePanel.Name = "textureScalePanel";
            this.textureScalePanel.Size = new System.Drawing.Size(240, 28);
            this.textureScalePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.textureScalePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.textureScalePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.textureScalePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.textureScalePanel.Style.GradientAngle = 90;
            this.textureScalePanel.TabIndex = 13;
            // textureScaleSlider
            this.textureScaleSlider.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textureScaleSlider.FocusCuesEnabled = false;
            this.textureScaleSlider.LabelVisible = false;
            this.textureScaleSlider.Location = new System.Drawing.Point(68, 3);
            this.textureScaleSlider.Maximum = 500;
            this.textureScaleSlider.Minimum = -500;
            this.textureScaleSlider.Name = "textureScaleSlider";
            this.textureScaleSlider.Size = new System.Drawing.Size(170, 23);
            this.textureScaleSlider.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.textureScaleSlider.TabIndex = 2;
            this.textureScaleSlider.Value = 0;
            // textureScaleDoubleInput
            this.textureScaleDoubleInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.textureScaleDoubleInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textureScaleDoubleInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.textureScaleDoubleInput.Increment = 0.1D;
            this.textureScaleDoubleInput.Location = new System.Drawing.Point(3, 3);
            this.textureScaleDoubleInput.MaxValue = 5;
            this.textureScaleDoubleInput.MinValue = -5;
            this.textureScaleDoubleInput.Name = "textureScaleDoubleInput";
            this.textureScaleDoubleInput.ShowUpDown = true;
            this.textureScaleDoubleInput.Size = new System.Drawing.Size(61, 21);
            this.textureScaleDoubleInput.TabIndex = 1;
            this.textureScaleDoubleInput.Value = 1D;
            this.lightLayoutGroup.CaptionHeight = 22;
            backgroundGradientColorTable40.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(23)))), ((int)(((byte)(124)))))};
            this.lightLayoutGroup.CaptionStyle.Background = backgroundGradientColorTable40;
            this.lightLayoutGroup.CaptionStyle.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lightLayoutGroup.CaptionStyle.TextColor = System.Drawing.Color.White;
            this.lightLayoutGroup.Height = 148;
            this.lightLayoutGroup.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.light0LayoutControlItem,
            this.light1LayoutControlItem,
            this.light2LayoutControlItem,
            this.light3LayoutControlItem});
            this.lightLayoutGroup.MinSize = new System.Drawing.Size(120, 32);
            this.lightLayoutGroup.Name = "lightLayoutGroup";
            this.lightLayoutGroup.Text = "ライト";
            this.lightLayoutGroup.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.lightLayoutGroup.TextPadding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.lightLayoutGroup.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.lightLayoutGroup.Width = 100;
            this.lightLayoutGroup.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // light0LayoutControlItem
            this.light0LayoutControlItem.Control = this.light0Panel;
            this.light0LayoutControlItem.Height = 58;
            this.light0LayoutControlItem.MinSize = new System.Drawing.Size(32, 20);
            this.light0LayoutControlItem.Name = "light0LayoutControlItem";
            this.light0LayoutControlItem.Padding = new System.Windows.Forms.Padding(4, 2, 4, 0);
            this.light0LayoutControlItem.Text = "1:";
            this.light0LayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Right;
            this.light0LayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.light0LayoutControlItem.Width = 50;
            this.light0LayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // light1LayoutControlItem
            this.light1LayoutControlItem.Control = this.light1Panel;
            this.light1LayoutControlItem.Height = 58;
            this.light1LayoutControlItem.MinSize = new System.Drawing.Size(32, 20);
            this.light1LayoutControlItem.Name = "light1LayoutControlItem";
            this.light1LayoutControlItem.Padding = new System.Windows.Forms.Padding(4, 2, 4, 0);
            this.light1LayoutControlItem.Text = "2:";
            this.light1LayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Right;
            this.light1LayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.light1LayoutControlItem.Width = 50;
            this.light1LayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            this.light2LayoutControlItem.Control = this.light2Panel;
            this.light2LayoutControlItem.Height = 58;
            this.light2LayoutControlItem.MinSize = new System.Drawing.Size(32, 20);
            this.light2LayoutControlItem.Name = "light2LayoutControlItem";
            this.light2LayoutControlItem.Padding = new System.Windows.Forms.Padding(4, 2, 4, 0);
            this.light2LayoutControlItem.Text = "3:";
            this.light2LayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Right;
            this.light2LayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.light2LayoutControlItem.Width = 50;
            this.light2LayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            this.light3LayoutControlItem.Control = this.light3Panel;
            this.light3LayoutControlItem.Height = 58;
            this.light3LayoutControlItem.MinSize = new System.Drawing.Size(32, 20);
            this.light3LayoutControlItem.Name = "light3LayoutControlItem";
            this.light3LayoutControlItem.Padding = new System.Windows.Forms.Padding(4, 2, 4, 0);
            this.light3LayoutControlItem.Text = "4:";
            this.light3LayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Right;
            this.light3LayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.light3LayoutControlItem.Width = 50;
            this.light3LayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            this.surfaceLayoutGroup.CaptionHeight = 22;
            backgroundGradientColorTable42.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(23)))), ((int)(((byte)(124)))))};
            this.surfaceLayoutGroup.CaptionStyle.Background = backgroundGradientColorTable42;
            this.surfaceLayoutGroup.CaptionStyle.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.surfaceLayoutGroup.CaptionStyle.TextColor = System.Drawing.Color.White;
            this.surfaceLayoutGroup.Height = 96;
            this.surfaceLayoutGroup.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.ambientLayoutControlItem,
            this.diffuseLayoutControlItem,
            this.specularLayoutControlItem,
            this.shininessLayoutControlItem});
            this.surfaceLayoutGroup.MinSize = new System.Drawing.Size(120, 32);
            this.surfaceLayoutGroup.Name = "surfaceLayoutGroup";
            this.surfaceLayoutGroup.Text = "表面";
            this.surfaceLayoutGroup.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.surfaceLayoutGroup.TextPadding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.surfaceLayoutGroup.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.surfaceLayoutGroup.Width = 100;
            this.surfaceLayoutGroup.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            this.ambientLayoutControlItem.Control = this.ambientColorPickerButton;
            this.ambientLayoutControlItem.Height = 31;
            this.ambientLayoutControlItem.MinSize = new System.Drawing.Size(32, 20);
            this.ambientLayoutControlItem.Name = "ambientLayoutControlItem";
            this.ambientLayoutControlItem.Text = "環境:";
            this.ambientLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Right;
            this.ambientLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.ambientLayoutControlItem.Width = 33;
            this.ambientLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // diffuseLayoutControlItem
            this.diffuseLayoutControlItem.Control = this.diffuseColorPickerButton;
            this.diffuseLayoutControlItem.Height = 31;
            this.diffuseLayoutControlItem.MinSize = new System.Drawing.Size(32, 20);
            this.diffuseLayoutControlItem.Name = "diffuseLayoutControlItem";
            this.diffuseLayoutControlItem.Text = "拡散:";
            this.diffuseLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Right;
            this.diffuseLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.diffuseLayoutControlItem.Width = 33;
            this.diffuseLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // specularLayoutControlItem
            this.specularLayoutControlItem.Control = this.specularColorPickerButton;
            this.specularLayoutControlItem.Height = 31;
            this.specularLayoutControlItem.MinSize = new System.Drawing.Size(32, 20);
            this.specularLayoutControlItem.Name = "specularLayoutControlItem";
            this.specularLayoutControlItem.Text = "反射:";
            this.specularLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Right;
            this.specularLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.specularLayoutControlItem.Width = 33;
            this.specularLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // shininessLayoutControlItem
            this.shininessLayoutControlItem.Control = this.shininessPanel;
            this.shininessLayoutControlItem.Height = 36;
            this.shininessLayoutControlItem.MinSize = new System.Drawing.Size(32, 20);
            this.shininessLayoutControlItem.Name = "shininessLayoutControlItem";
            this.shininessLayoutControlItem.Text = "光沢:";
            this.shininessLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Right;
            this.shininessLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.shininessLayoutControlItem.Width = 100;
            this.shininessLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            this.textureLayoutGroup.CaptionHeight = 22;
            backgroundGradientColorTable60.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(23)))), ((int)(((byte)(124)))))};
            this.textureLayoutGroup.CaptionStyle.Background = backgroundGradientColorTable60;
            this.textureLayoutGroup.CaptionStyle.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textureLayoutGroup.CaptionStyle.TextColor = System.Drawing.Color.White;
            this.textureLayoutGroup.Height = 200;
            this.textureLayoutGroup.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.textureLayoutControlItem,
            this.textureRotateControlItem,
            this.textureTranslationLayoutControl,
            this.textureScaleLayoutControlItem});
            this.textureLayoutGroup.MinSize = new System.Drawing.Size(120, 32);
            this.textureLayoutGroup.Name = "textureLayoutGroup";
            this.textureLayoutGroup.Text = "テクスチャ";
            this.textureLayoutGroup.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.textureLayoutGroup.TextPadding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.textureLayoutGroup.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.textureLayoutGroup.Width = 100;
            this.textureLayoutGroup.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // textureLayoutControlItem
            this.textureLayoutControlItem.Control = this.texturePanel;
            this.textureLayoutControlItem.Height = 76;
            this.textureLayoutControlItem.MinSize = new System.Drawing.Size(32, 20);
            this.textureLayoutControlItem.Name = "textureLayoutControlItem";
            this.textureLayoutControlItem.Text = "画像:";
            this.textureLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Right;
            this.textureLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.textureLayoutControlItem.Width = 100;
            this.textureLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            this.textureRotateControlItem.Control = this.textureRotateCircleArea;
            this.textureRotateControlItem.Height = 58;
            this.textureRotateControlItem.MinSize = new System.Drawing.Size(64, 18);
            this.textureRotateControlItem.Name = "textureRotateControlItem";
            this.textureRotateControlItem.Text = "回転:";
            this.textureRotateControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Right;
            this.textureRotateControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.textureRotateControlItem.Width = 33;
            this.textureRotateControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // textureTranslationLayoutControl
            this.textureTranslationLayoutControl.Control = this.textureTranslationSquareArea;
            this.textureTranslationLayoutControl.Height = 58;
            this.textureTranslationLayoutControl.MinSize = new System.Drawing.Size(64, 18);
            this.textureTranslationLayoutControl.Name = "textureTranslationLayoutControl";
            this.textureTranslationLayoutControl.Text = "位置:";
            this.textureTranslationLayoutControl.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Right;
            this.textureTranslationLayoutControl.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.textureTranslationLayoutControl.Width = 33;
            this.textureTranslationLayoutControl.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            this.textureScaleLayoutControlItem.Control = this.textureScalePanel;
            this.textureScaleLayoutControlItem.Height = 36;
            this.textureScaleLayoutControlItem.MinSize = new System.Drawing.Size(32, 20);
            this.textureScaleLayoutControlItem.Name = "textureScaleLayoutControlItem";
            this.textureScaleLayoutControlItem.Text = "大きさ:";
            this.textureScaleLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Right;
            this.textureScaleLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.textureScaleLayoutControlItem.Width = 100;
            this.textureScaleLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            this.materialPropertySuperTabItem.AttachedControl = this.materialPropertySuperTabControlPanel;
            this.materialPropertySuperTabItem.GlobalItem = false;
            this.materialPropertySuperTabItem.Name = "materialPropertySuperTabItem";
            this.materialPropertySuperTabItem.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Default;
            this.materialPropertySuperTabItem.SelectedTabFont = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            backgroundGradientColorTable43.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(23)))), ((int)(((byte)(124)))))};
            itemColorState30.Background = backgroundGradientColorTable43;
            itemColorState30.Text = System.Drawing.Color.White;
            superTabColorStates5.Disabled = itemColorState30;
            backgroundGradientColorTable44.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(23)))), ((int)(((byte)(124)))))};
            itemColorState31.Background = backgroundGradientColorTable44;
            itemColorState31.Text = System.Drawing.Color.White;
            superTabColorStates5.MouseOver = itemColorState31;
            backgroundGradientColorTable41.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(23)))), ((int)(((byte)(124)))))};
            itemColorState29.Background = backgroundGradientColorTable41;
            itemColorState29.Text = System.Drawing.Color.White;
            superTabColorStates5.Normal = itemColorState29;
            backgroundGradientColorTable45.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(23)))), ((int)(((byte)(124)))))};
            itemColorState32.Background = backgroundGradientColorTable45;
            itemColorState32.Text = System.Drawing.Color.White;
            superTabColorStates5.Selected = itemColorState32;
            backgroundGradientColorTable46.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(23)))), ((int)(((byte)(124)))))};
            itemColorState33.Background = backgroundGradientColorTable46;
            itemColorState33.Text = System.Drawing.Color.White;
            superTabColorStates5.SelectedMouseOver = itemColorState33;
            colorTable15.Default = superTabColorStates5;
            this.materialPropertySuperTabItem.TabColor = colorTable15;
            this.materialPropertySuperTabItem.TabFont = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.materialPropertySuperTabItem.Text = "マテリアル";
            this.geometryPropertySuperTabControlPanel.Controls.Add(this.geometrySettingClearButton);
            this.geometryPropertySuperTabControlPanel.Controls.Add(this.geometryPropertyLayoutControl);
            this.geometryPropertySuperTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.geometryPropertySuperTabControlPanel.Location = new System.Drawing.Point(0, 39);
            this.geometryPropertySuperTabControlPanel.Name = "geometryPropertySuperTabControlPanel";
            colorSchemePart49.InnerBorder = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(177)))), ((int)(((byte)(108)))));
            colorSchemePart49.OuterBorder = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(177)))), ((int)(((byte)(108)))));
            colorTableTabPanel8.Default = colorSchemePart49;
            this.geometryPropertySuperTabControlPanel.PanelColor = colorTableTabPanel8;
            this.geometryPropertySuperTabControlPanel.Size = new System.Drawing.Size(300, 534);
            this.geometryPropertySuperTabControlPanel.TabIndex = 4;
            this.geometryPropertySuperTabControlPanel.TabItem = this.geometryPropertySuperTabItem;
            // geometrySettingClearButton
            this.geometrySettingClearButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.geometrySettingClearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.geometrySettingClearButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.geometrySettingClearButton.FocusCuesEnabled = false;
            this.geometrySettingClearButton.Image = ((System.Drawing.Image)(resources.GetObject("geometrySettingClearButton.Image")));
            this.geometrySettingClearButton.Location = new System.Drawing.Point(223, 2);
            this.geometrySettingClearButton.Name = "geometrySettingClearButton";
            this.geometrySettingClearButton.Size = new System.Drawing.Size(74, 23);
            this.geometrySettingClearButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.geometrySettingClearButton.TabIndex = 21;
            this.geometrySettingClearButton.Text = "設定クリア";
            // geometryPropertyLayoutControl
            this.geometryPropertyLayoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.geometryPropertyLayoutControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.geometryPropertyLayoutControl.Controls.Add(this.bevelDistancePanel);
            this.geometryPropertyLayoutControl.Controls.Add(this.bevelOffsetPanel);
            this.geometryPropertyLayoutControl.Controls.Add(this.bevelTypePanel);
            this.geometryPropertyLayoutControl.Controls.Add(this.useBevelSwitchButton);
            this.geometryPropertyLayoutControl.Controls.Add(this.thicknessPanel);
            this.geometryPropertyLayoutControl.Controls.Add(this.finenessPanel);
            this.geometryPropertyLayoutControl.Controls.Add(this.smoothDegreePanel);
            this.geometryPropertyLayoutControl.Controls.Add(this.boldnessPanel);
            this.geometryPropertyLayoutControl.Controls.Add(this.flatShadingSwitchButton);
            this.geometryPropertyLayoutControl.ForeColor = System.Drawing.Color.Black;
            this.geometryPropertyLayoutControl.Location = new System.Drawing.Point(2, 26);
            this.geometryPropertyLayoutControl.Name = "geometryPropertyLayoutControl";
            this.geometryPropertyLayoutControl.RootGroup.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.geometryBevelLayoutGroup,
            this.geometryOtherLayoutGroup});
            this.geometryPropertyLayoutControl.Size = new System.Drawing.Size(296, 506);
            this.geometryPropertyLayoutControl.TabIndex = 0;
            // bevelDistancePanel
            this.bevelDistancePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.bevelDistancePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bevelDistancePanel.Controls.Add(this.bevelDistanceSlider);
            this.bevelDistancePanel.Controls.Add(this.bevelDistanceIntegerInput);
            this.bevelDistancePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.bevelDistancePanel.Location = new System.Drawing.Point(43, 138);
            this.bevelDistancePanel.Margin = new System.Windows.Forms.Padding(0);
            this.bevelDistancePanel.Name = "bevelDistancePanel";
            this.bevelDistancePanel.Size = new System.Drawing.Size(245, 28);
            this.bevelDistancePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.bevelDistancePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.bevelDistancePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.bevelDistancePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.bevelDistancePanel.Style.GradientAngle = 90;
            this.bevelDistancePanel.TabIndex = 3;
            // bevelDistanceSlider
            this.bevelDistanceSlider.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.bevelDistanceSlider.FocusCuesEnabled = false;
            this.bevelDistanceSlider.LabelVisible = false;
            this.bevelDistanceSlider.Location = new System.Drawing.Point(68, 3);
            this.bevelDistanceSlider.Minimum = 1;
            this.bevelDistanceSlider.Name = "bevelDistanceSlider";
            this.bevelDistanceSlider.Size = new System.Drawing.Size(175, 23);
            this.bevelDistanceSlider.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bevelDistanceSlider.TabIndex = 2;
            this.bevelDistanceSlider.Value = 0;
            this.bevelDistanceIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.bevelDistanceIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.bevelDistanceIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.bevelDistanceIntegerInput.Location = new System.Drawing.Point(3, 3);
            this.bevelDistanceIntegerInput.MaxValue = 100;
            this.bevelDistanceIntegerInput.MinValue = 1;
            this.bevelDistanceIntegerInput.Name = "bevelDistanceIntegerInput";
            this.bevelDistanceIntegerInput.ShowUpDown = true;
            this.bevelDistanceIntegerInput.Size = new System.Drawing.Size(61, 21);
            this.bevelDistanceIntegerInput.TabIndex = 1;
            this.bevelDistanceIntegerInput.Value = 1;
            // bevelOffsetPanel
            this.bevelOffsetPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.bevelOffsetPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bevelOffsetPanel.Controls.Add(this.bevelOffsetSlider);
            this.bevelOffsetPanel.Controls.Add(this.bevelOffsetIntegerInput);
            this.bevelOffsetPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.bevelOffsetPanel.Location = new System.Drawing.Point(43, 102);
            this.bevelOffsetPanel.Margin = new System.Windows.Forms.Padding(0);
            this.bevelOffsetPanel.Name = "bevelOffsetPanel";
            this.bevelOffsetPanel.Size = new System.Drawing.Size(245, 28);
            this.bevelOffsetPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.bevelOffsetPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.bevelOffsetPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.bevelOffsetPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.bevelOffsetPanel.Style.GradientAngle = 90;
            this.bevelOffsetPanel.TabIndex = 2;
            // bevelOffsetSlider
            this.bevelOffsetSlider.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.bevelOffsetSlider.FocusCuesEnabled = false;
            this.bevelOffsetSlider.LabelVisible = false;
            this.bevelOffsetSlider.Location = new System.Drawing.Point(68, 3);
            this.bevelOffsetSlider.Minimum = 1;
            this.bevelOffsetSlider.Name = "bevelOffsetSlider";
            this.bevelOffsetSlider.Size = new System.Drawing.Size(175, 23);
            this.bevelOffsetSlider.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bevelOffsetSlider.TabIndex = 1;
            this.bevelOffsetSlider.Value = 0;
            this.bevelOffsetIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.bevelOffsetIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.bevelOffsetIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.bevelOffsetIntegerInput.Location = new System.Drawing.Point(3, 3);
            this.bevelOffsetIntegerInput.MaxValue = 100;
            this.bevelOffsetIntegerInput.MinValue = 1;
            this.bevelOffsetIntegerInput.Name = "bevelOffsetIntegerInput";
            this.bevelOffsetIntegerInput.ShowUpDown = true;
            this.bevelOffsetIntegerInput.Size = new System.Drawing.Size(61, 21);
            this.bevelOffsetIntegerInput.TabIndex = 0;
            this.bevelOffsetIntegerInput.Value = 1;
            // bevelTypePanel
            this.bevelTypePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.bevelTypePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bevelTypePanel.Controls.Add(this.bevelTypeSunkenBezierRadioButton);
            this.bevelTypePanel.Controls.Add(this.bevelTypeConvexBezierRadioButton);
            this.bevelTypePanel.Controls.Add(this.bevelTypeLinearRadioButton);
            this.bevelTypePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.bevelTypePanel.Location = new System.Drawing.Point(43, 66);
            this.bevelTypePanel.Margin = new System.Windows.Forms.Padding(0);
            this.bevelTypePanel.Name = "bevelTypePanel";
            this.bevelTypePanel.Size = new System.Drawing.Size(245, 28);
            this.bevelTypePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.bevelTypePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.bevelTypePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.bevelTypePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.bevelTypePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.bevelTypePanel.Style.GradientAngle = 90;
            this.bevelTypePanel.TabIndex = 1;
            // bevelTypeSunkenBezierRadioButton
            this.bevelTypeSunkenBezierRadioButton.BackgroundImage = global::TorraRa.Properties.Resources.bevelSunkenBezier;
            this.bevelTypeSunkenBezierRadioButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bevelTypeSunkenBezierRadioButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.bevelTypeSunkenBezierRadioButton.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.bevelTypeSunkenBezierRadioButton.FocusCuesEnabled = false;
            this.bevelTypeSunkenBezierRadioButton.Location = new System.Drawing.Point(115, 2);
            this.bevelTypeSunkenBezierRadioButton.Name = "bevelTypeSunkenBezierRadioButton";
            this.bevelTypeSunkenBezierRadioButton.Size = new System.Drawing.Size(52, 23);
            this.bevelTypeSunkenBezierRadioButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bevelTypeSunkenBezierRadioButton.TabIndex = 2;
            // bevelTypeConvexBezierRadioButton
            this.bevelTypeConvexBezierRadioButton.BackgroundImage = global::TorraRa.Properties.Resources.bevelConvexBezier;
            this.bevelTypeConvexBezierRadioButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bevelTypeConvexBezierRadioButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.bevelTypeConvexBezierRadioButton.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.bevelTypeConvexBezierRadioButton.FocusCuesEnabled = false;
            this.bevelTypeConvexBezierRadioButton.Location = new System.Drawing.Point(61, 2);
            this.bevelTypeConvexBezierRadioButton.Name = "bevelTypeConvexBezierRadioButton";
            this.bevelTypeConvexBezierRadioButton.Size = new System.Drawing.Size(52, 23);
            this.bevelTypeConvexBezierRadioButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bevelTypeConvexBezierRadioButton.TabIndex = 1;
            // bevelTypeLinearRadioButton
            this.bevelTypeLinearRadioButton.BackgroundImage = global::TorraRa.Properties.Resources.bevelLinear;
            this.bevelTypeLinearRadioButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bevelTypeLinearRadioButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.bevelTypeLinearRadioButton.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.bevelTypeLinearRadioButton.FocusCuesEnabled = false;
            this.bevelTypeLinearRadioButton.Location = new System.Drawing.Point(7, 2);
            this.bevelTypeLinearRadioButton.Name = "bevelTypeLinearRadioButton";
            this.bevelTypeLinearRadioButton.Size = new System.Drawing.Size(52, 23);
            this.bevelTypeLinearRadioButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bevelTypeLinearRadioButton.TabIndex = 0;
            this.useBevelSwitchButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.useBevelSwitchButton.FocusCuesEnabled = false;
            this.useBevelSwitchButton.Location = new System.Drawing.Point(43, 32);
            this.useBevelSwitchButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.useBevelSwitchButton.MaximumSize = new System.Drawing.Size(80, 0);
            this.useBevelSwitchButton.Name = "useBevelSwitchButton";
            this.useBevelSwitchButton.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(125)))), ((int)(((byte)(202)))));
            this.useBevelSwitchButton.Size = new System.Drawing.Size(80, 0);
            this.useBevelSwitchButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.useBevelSwitchButton.SwitchBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(105)))), ((int)(((byte)(182)))));
            this.useBevelSwitchButton.TabIndex = 0;
            // thicknessPanel
            this.thicknessPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.thicknessPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.thicknessPanel.Controls.Add(this.thicknessSlider);
            this.thicknessPanel.Controls.Add(this.thicknessIntegerInput);
            this.thicknessPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.thicknessPanel.Location = new System.Drawing.Point(53, 238);
            this.thicknessPanel.Margin = new System.Windows.Forms.Padding(0);
            this.thicknessPanel.Name = "thicknessPanel";
            this.thicknessPanel.Size = new System.Drawing.Size(235, 28);
            this.thicknessPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.thicknessPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.thicknessPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.thicknessPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.thicknessPanel.Style.GradientAngle = 90;
            this.thicknessPanel.TabIndex = 6;
            // thicknessSlider
            this.thicknessSlider.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.thicknessSlider.FocusCuesEnabled = false;
            this.thicknessSlider.LabelVisible = false;
            this.thicknessSlider.Location = new System.Drawing.Point(68, 3);
            this.thicknessSlider.Minimum = 1;
            this.thicknessSlider.Name = "thicknessSlider";
            this.thicknessSlider.Size = new System.Drawing.Size(165, 23);
            this.thicknessSlider.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.thicknessSlider.TabIndex = 2;
            this.thicknessSlider.Value = 0;
            this.thicknessIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.thicknessIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.thicknessIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.thicknessIntegerInput.Location = new System.Drawing.Point(3, 3);
            this.thicknessIntegerInput.MaxValue = 100;
            this.thicknessIntegerInput.MinValue = 1;
            this.thicknessIntegerInput.Name = "thicknessIntegerInput";
            this.thicknessIntegerInput.ShowUpDown = true;
            this.thicknessIntegerInput.Size = new System.Drawing.Size(61, 21);
            this.thicknessIntegerInput.TabIndex = 1;
            this.thicknessIntegerInput.Value = 1;
            // finenessPanel
            this.finenessPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.finenessPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.finenessPanel.Controls.Add(this.finenessSlider);
            this.finenessPanel.Controls.Add(this.finenessIntegerInput);
            this.finenessPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.finenessPanel.Location = new System.Drawing.Point(53, 274);
            this.finenessPanel.Margin = new System.Windows.Forms.Padding(0);
            this.finenessPanel.Name = "finenessPanel";
            this.finenessPanel.Size = new System.Drawing.Size(235, 28);
            this.finenessPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.finenessPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.finenessPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.finenessPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.finenessPanel.Style.GradientAngle = 90;
            this.finenessPanel.TabIndex = 7;
            // finenessSlider
            this.finenessSlider.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.finenessSlider.FocusCuesEnabled = false;
            this.finenessSlider.LabelVisible = false;
            this.finenessSlider.Location = new System.Drawing.Point(68, 3);
            this.finenessSlider.Minimum = 1;
            this.finenessSlider.Name = "finenessSlider";
            this.finenessSlider.Size = new System.Drawing.Size(165, 23);
            this.finenessSlider.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.finenessSlider.TabIndex = 2;
            this.finenessSlider.Value = 0;
            this.finenessIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.finenessIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.finenessIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.finenessIntegerInput.Location = new System.Drawing.Point(3, 3);
            this.finenessIntegerInput.MaxValue = 100;
            this.finenessIntegerInput.MinValue = 1;
            this.finenessIntegerInput.Name = "finenessIntegerInput";
            this.finenessIntegerInput.ShowUpDown = true;
            this.finenessIntegerInput.Size = new System.Drawing.Size(61, 21);
            this.finenessIntegerInput.TabIndex = 1;
            this.finenessIntegerInput.Value = 1;
            // smoothDegreePanel
            this.smoothDegreePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.smoothDegreePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.smoothDegreePanel.Controls.Add(this.smoothDegreeSlider);
            this.smoothDegreePanel.Controls.Add(this.smoothDegreeDoubleInput);
            this.smoothDegreePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.smoothDegreePanel.Location = new System.Drawing.Point(53, 310);
            this.smoothDegreePanel.Margin = new System.Windows.Forms.Padding(0);
            this.smoothDegreePanel.Name = "smoothDegreePanel";
            this.smoothDegreePanel.Size = new System.Drawing.Size(235, 28);
            this.smoothDegreePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.smoothDegreePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.smoothDegreePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.smoothDegreePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.smoothDegreePanel.Style.GradientAngle = 90;
            this.smoothDegreePanel.TabIndex = 8;
            // smoothDegreeSlider
            this.smoothDegreeSlider.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.smoothDegreeSlider.FocusCuesEnabled = false;
            this.smoothDegreeSlider.LabelVisible = false;
            this.smoothDegreeSlider.Location = new System.Drawing.Point(68, 3);
            this.smoothDegreeSlider.Maximum = 18000;
            this.smoothDegreeSlider.Minimum = 1;
            this.smoothDegreeSlider.Name = "smoothDegreeSlider";
            this.smoothDegreeSlider.Size = new System.Drawing.Size(165, 23);
            this.smoothDegreeSlider.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.smoothDegreeSlider.TabIndex = 2;
            this.smoothDegreeSlider.Value = 0;
            this.smoothDegreeDoubleInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.smoothDegreeDoubleInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.smoothDegreeDoubleInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.smoothDegreeDoubleInput.Increment = 1D;
            this.smoothDegreeDoubleInput.Location = new System.Drawing.Point(3, 3);
            this.smoothDegreeDoubleInput.MaxValue = 180;
            this.smoothDegreeDoubleInput.MinValue = 0.1D;
            this.smoothDegreeDoubleInput.Name = "smoothDegreeDoubleInput";
            this.smoothDegreeDoubleInput.ShowUpDown = true;
            this.smoothDegreeDoubleInput.Size = new System.Drawing.Size(61, 21);
            this.smoothDegreeDoubleInput.TabIndex = 1;
            this.smoothDegreeDoubleInput.Value = 1D;
            // boldnessPanel
            this.boldnessPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.boldnessPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.boldnessPanel.Controls.Add(this.boldnessSlider);
            this.boldnessPanel.Controls.Add(this.boldnessIntegerInput);
            this.boldnessPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.boldnessPanel.Location = new System.Drawing.Point(53, 202);
            this.boldnessPanel.Margin = new System.Windows.Forms.Padding(0);
            this.boldnessPanel.Name = "boldnessPanel";
            this.boldnessPanel.Size = new System.Drawing.Size(235, 28);
            this.boldnessPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.boldnessPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.boldnessPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
        }
    }
}
