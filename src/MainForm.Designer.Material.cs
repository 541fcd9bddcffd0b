namespace TorraRa
{
  using System.Drawing;
  using System.Windows.Forms;

  public partial class MainForm : Form
  {
    /// <summary>
    /// このメソッドの内容を Form.InitializeComponent メソッドの内容として細分化して配置しています。
    /// </summary>
    private void InitializeComponentPart2()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      DevComponents.DotNetBar.Layout.Background background1 = new DevComponents.DotNetBar.Layout.Background();
      DevComponents.DotNetBar.Rendering.SuperTabItemColorTable superTabItemColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabItemColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabColorStates superTabColorStates1 = new DevComponents.DotNetBar.Rendering.SuperTabColorStates();
      DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable2 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable2 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable3 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable3 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable4 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable4 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable5 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable5 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable superTabPanelColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable superTabPanelItemColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable();
      DalvaNo.COMath.CO2DVector co2DVector1 = new DalvaNo.COMath.CO2DVector();
      DalvaNo.COMath.CO2DVector co2DVector2 = new DalvaNo.COMath.CO2DVector();
      DalvaNo.COMath.CO2DVector co2DVector3 = new DalvaNo.COMath.CO2DVector();
      DalvaNo.COMath.CO2DVector co2DVector4 = new DalvaNo.COMath.CO2DVector();
      DalvaNo.COMath.CO2DVector co2DVector5 = new DalvaNo.COMath.CO2DVector();
      DalvaNo.COMath.CO2DVector co2DVector6 = new DalvaNo.COMath.CO2DVector();
      background1.Colors = new System.Drawing.Color[] {
                System.Drawing.Color.FromArgb(225, 159, 19)};
      this.textLayoutGroup.CaptionStyle.Background = background1;
      this.textLayoutGroup.CaptionStyle.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.textLayoutGroup.CaptionStyle.TextColor = System.Drawing.Color.White;
      this.textLayoutGroup.Height = 130;
      this.textLayoutGroup.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
                this.textLayoutControlItem});
      this.textLayoutGroup.MinSize = new System.Drawing.Size(120, 32);
      this.textLayoutGroup.Name = "textLayoutGroup";
      this.textLayoutGroup.Text = "テキスト";
      this.textLayoutGroup.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
      this.textLayoutGroup.TextPadding = new System.Windows.Forms.Padding(6, 0, 0, 0);
      this.textLayoutGroup.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Left;
      this.textLayoutGroup.Width = 100;
      this.textLayoutGroup.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
      this.textLayoutControlItem.Control = this.textTextBox;
      this.textLayoutControlItem.Height = 98;
      this.textLayoutControlItem.MinSize = new System.Drawing.Size(120, 0);
      this.textLayoutControlItem.Name = "textLayoutControlItem";
      this.textLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Center;
      this.textLayoutControlItem.TextBaseLineEnabled = false;
      this.textLayoutControlItem.TextPadding = new System.Windows.Forms.Padding(0, 4, 0, 0);
      this.textLayoutControlItem.TextVisible = false;
      this.textLayoutControlItem.Width = 100;
      this.textLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
      this.fontLayoutGroup.CaptionHeight = 22;
      this.fontLayoutGroup.CaptionStyle.Background = background1;
      this.fontLayoutGroup.CaptionStyle.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.fontLayoutGroup.CaptionStyle.TextColor = System.Drawing.Color.White;
      this.fontLayoutGroup.Height = 66;
      this.fontLayoutGroup.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
                this.fontLayoutControlItem});
      this.fontLayoutGroup.MinSize = new System.Drawing.Size(120, 32);
      this.fontLayoutGroup.Name = "fontLayoutGroup";
      this.fontLayoutGroup.Text = "フォント";
      this.fontLayoutGroup.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
      this.fontLayoutGroup.TextPadding = new System.Windows.Forms.Padding(6, 0, 0, 0);
      this.fontLayoutGroup.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Left;
      this.fontLayoutGroup.Width = 100;
      this.fontLayoutGroup.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
      this.fontLayoutControlItem.Control = this.fontItemPanel;
      this.fontLayoutControlItem.Height = 36;
      this.fontLayoutControlItem.MinSize = new System.Drawing.Size(64, 18);
      this.fontLayoutControlItem.Name = "fontLayoutControlItem";
      this.fontLayoutControlItem.TextVisible = false;
      this.fontLayoutControlItem.Width = 100;
      this.fontLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
      this.textOtherLayoutGroup.CaptionHeight = 22;
      this.textOtherLayoutGroup.CaptionStyle.Background = background1;
      this.textOtherLayoutGroup.CaptionStyle.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.textOtherLayoutGroup.CaptionStyle.TextColor = System.Drawing.Color.White;
      this.textOtherLayoutGroup.Height = 144 + 36;
      this.textOtherLayoutGroup.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
                this.alignLayoutControlItem,
                this.characterSpacingLayoutControlItem,
                this.rowSpacingLayoutControlItem,
                this.verticalLayoutControlItem});
      this.textOtherLayoutGroup.MinSize = new System.Drawing.Size(120, 32);
      this.textOtherLayoutGroup.Name = "textOtherLayoutGroup";
      this.textOtherLayoutGroup.Text = "その他設定";
      this.textOtherLayoutGroup.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
      this.textOtherLayoutGroup.TextPadding = new System.Windows.Forms.Padding(6, 0, 0, 0);
      this.textOtherLayoutGroup.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Left;
      this.textOtherLayoutGroup.Width = 100;
      this.textOtherLayoutGroup.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
      this.alignLayoutControlItem.Control = this.alignItemPanel;
      this.alignLayoutControlItem.Height = 36;
      this.alignLayoutControlItem.MinSize = new System.Drawing.Size(64, 18);
      this.alignLayoutControlItem.Name = "alignLayoutControlItem";
      this.alignLayoutControlItem.Text = "整列:";
      this.alignLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Center;
      this.alignLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
      this.alignLayoutControlItem.Width = 100;
      this.alignLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
      this.characterSpacingLayoutControlItem.Control = this.characterSpacingPanel;
      this.characterSpacingLayoutControlItem.Height = 36;
      this.characterSpacingLayoutControlItem.MinSize = new System.Drawing.Size(32, 20);
      this.characterSpacingLayoutControlItem.Name = "characterSpacingLayoutControlItem";
      this.characterSpacingLayoutControlItem.Text = "文字間:";
      this.characterSpacingLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Center;
      this.characterSpacingLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
      this.characterSpacingLayoutControlItem.Width = 100;
      this.characterSpacingLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
      this.rowSpacingLayoutControlItem.Control = this.rowSpacingPanel;
      this.rowSpacingLayoutControlItem.Height = 36;
      this.rowSpacingLayoutControlItem.MinSize = new System.Drawing.Size(32, 20);
      this.rowSpacingLayoutControlItem.Name = "rowSpacingLayoutControlItem";
      this.rowSpacingLayoutControlItem.Text = "行間:";
      this.rowSpacingLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Center;
      this.rowSpacingLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
      this.rowSpacingLayoutControlItem.Width = 100;
      this.rowSpacingLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
      this.verticalLayoutControlItem.Control = this.verticalSwitchButton;
      this.verticalLayoutControlItem.Height = 36;
      this.verticalLayoutControlItem.MinSize = new System.Drawing.Size(64, 18);
      this.verticalLayoutControlItem.Name = "verticalLayoutControlItem";
      this.verticalLayoutControlItem.Text = "縦書き:";
      this.verticalLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Center;
      this.verticalLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
      this.verticalLayoutControlItem.Width = 100;
      this.verticalLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;

      this.textPropertySuperTabItem.AttachedControl = this.textPropertySuperTabControlPanel;
      this.textPropertySuperTabItem.GlobalItem = false;
      this.textPropertySuperTabItem.Name = "textPropertySuperTabItem";
      this.textPropertySuperTabItem.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Orange;
      this.textPropertySuperTabItem.SelectedTabFont = new Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)128);
      superTabLinearGradientColorTable1.Colors = new Color[] {
                Color.FromArgb(225, 159, 19)
            };
      superTabItemStateColorTable1.Background = superTabLinearGradientColorTable1;
      superTabItemStateColorTable1.Text = Color.White;
      superTabColorStates1.Disabled = superTabItemStateColorTable1;
      superTabLinearGradientColorTable2.Colors = new Color[] {
                Color.FromArgb(225, 159, 19)
            };
      superTabItemStateColorTable2.Background = superTabLinearGradientColorTable2;
      superTabItemStateColorTable2.Text = Color.White;
      superTabColorStates1.MouseOver = superTabItemStateColorTable2;
      superTabLinearGradientColorTable3.Colors = new Color[] {
                Color.FromArgb(225, 159, 19)
            };
      superTabItemStateColorTable3.Background = superTabLinearGradientColorTable3;
      superTabItemStateColorTable3.Text = Color.White;
      superTabColorStates1.Normal = superTabItemStateColorTable3;
      superTabLinearGradientColorTable4.Colors = new Color[] {
                Color.FromArgb(225, 159, 19)
            };
      superTabItemStateColorTable4.Background = superTabLinearGradientColorTable4;
      superTabItemStateColorTable4.Text = Color.White;
      superTabColorStates1.Selected = superTabItemStateColorTable4;
      superTabLinearGradientColorTable5.Colors = new Color[] {
                Color.FromArgb(225, 159, 19)
            };
      superTabItemStateColorTable5.Background = superTabLinearGradientColorTable5;
      superTabItemStateColorTable5.Text = Color.White;
      superTabColorStates1.SelectedMouseOver = superTabItemStateColorTable5;
      superTabItemColorTable1.Default = superTabColorStates1;
      this.textPropertySuperTabItem.TabColor = superTabItemColorTable1;
      this.textPropertySuperTabItem.TabFont = new Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)128);
      this.textPropertySuperTabItem.Text = "テキスト";

      this.materialPropertySuperTabControlPanel.Controls.Add(this.saveMaterialButton);
      this.materialPropertySuperTabControlPanel.Controls.Add(this.materialSettingClearButton);
      this.materialPropertySuperTabControlPanel.Controls.Add(this.presetMaterialButton);
      this.materialPropertySuperTabControlPanel.Controls.Add(this.materialPropertyLayoutControl);
      this.materialPropertySuperTabControlPanel.Dock = DockStyle.Fill;
      this.materialPropertySuperTabControlPanel.Location = new Point(0, 39);
      this.materialPropertySuperTabControlPanel.Name = "materialPropertySuperTabControlPanel";
      superTabPanelItemColorTable1.InnerBorder = Color.FromArgb(230, 23, 124);
      superTabPanelItemColorTable1.OuterBorder = Color.FromArgb(230, 23, 124);
      superTabPanelColorTable1.Default = superTabPanelItemColorTable1;
      this.materialPropertySuperTabControlPanel.PanelColor = superTabPanelColorTable1;
      this.materialPropertySuperTabControlPanel.Size = new System.Drawing.Size(300, 575 - 41);
      this.materialPropertySuperTabControlPanel.TabIndex = 2;
      this.materialPropertySuperTabControlPanel.TabItem = this.materialPropertySuperTabItem;

      // saveMaterialButton
      this.saveMaterialButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.saveMaterialButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
      this.saveMaterialButton.FocusCuesEnabled = false;
      this.saveMaterialButton.Location = new System.Drawing.Point(93, 2);
      this.saveMaterialButton.Name = "saveMaterialButton";
      this.saveMaterialButton.Size = new System.Drawing.Size(87, 23);
      this.saveMaterialButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.saveMaterialButton.TabIndex = 19;
      this.saveMaterialButton.Text = "マテリアル保存...";
      this.saveMaterialButton.Visible = false;
      // materialSettingClearButton
      this.materialSettingClearButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.materialSettingClearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.materialSettingClearButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
      this.materialSettingClearButton.FocusCuesEnabled = false;
      this.materialSettingClearButton.Image = ((System.Drawing.Image)(resources.GetObject("materialSettingClearButton.Image")));
      this.materialSettingClearButton.Location = new System.Drawing.Point(223, 2);
      this.materialSettingClearButton.Name = "materialSettingClearButton";
      this.materialSettingClearButton.Size = new System.Drawing.Size(74, 23);
      this.materialSettingClearButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.materialSettingClearButton.TabIndex = 18;
      this.materialSettingClearButton.Text = "設定クリア";
      // presetMaterialButton
      this.presetMaterialButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.presetMaterialButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.presetMaterialButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
      this.presetMaterialButton.FocusCuesEnabled = false;
      this.presetMaterialButton.Location = new System.Drawing.Point(3, 2);
      this.presetMaterialButton.Name = "presetMaterialButton";
      this.presetMaterialButton.Size = new System.Drawing.Size(84, 23);
      this.presetMaterialButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.presetMaterialButton.TabIndex = 1;
      this.presetMaterialButton.Text = "プリセット...";
      // materialPropertyLayoutControl
      this.materialPropertyLayoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))); 
      this.materialPropertyLayoutControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.materialPropertyLayoutControl.Controls.Add(this.textureTranslationSquareArea);
      this.materialPropertyLayoutControl.Controls.Add(this.textureRotateCircleArea);
      this.materialPropertyLayoutControl.Controls.Add(this.specularColorPickerButton);
      this.materialPropertyLayoutControl.Controls.Add(this.diffuseColorPickerButton);
      this.materialPropertyLayoutControl.Controls.Add(this.ambientColorPickerButton);
      this.materialPropertyLayoutControl.Controls.Add(this.light0Panel);
      this.materialPropertyLayoutControl.Controls.Add(this.light1Panel);
      this.materialPropertyLayoutControl.Controls.Add(this.light2Panel);
      this.materialPropertyLayoutControl.Controls.Add(this.light3Panel);
      this.materialPropertyLayoutControl.Controls.Add(this.shininessPanel);
      this.materialPropertyLayoutControl.Controls.Add(this.texturePanel);
      this.materialPropertyLayoutControl.Controls.Add(this.textureScalePanel);
      this.materialPropertyLayoutControl.ForeColor = System.Drawing.Color.Black;
      this.materialPropertyLayoutControl.Location = new System.Drawing.Point(2, 26);
      this.materialPropertyLayoutControl.Name = "materialPropertyLayoutControl";
      this.materialPropertyLayoutControl.RootGroup.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.lightLayoutGroup,
            this.surfaceLayoutGroup,
            this.textureLayoutGroup});
      this.materialPropertyLayoutControl.Size = new System.Drawing.Size(296, 506);
      this.materialPropertyLayoutControl.TabIndex = 0;
      // textureTranslationSquareArea
      this.textureTranslationSquareArea.AreaColor = System.Drawing.Color.Silver;
      this.textureTranslationSquareArea.BorderColor = System.Drawing.Color.Gray;
      this.textureTranslationSquareArea.BorderWidth = 2F;
      this.textureTranslationSquareArea.CreateToolBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.textureTranslationSquareArea.CreateToolColor = System.Drawing.Color.Black;
      this.textureTranslationSquareArea.HasTransformController = false;
      this.textureTranslationSquareArea.IsCtrlAndShiftKeySelectElement = true;
      this.textureTranslationSquareArea.IsShiftKeyToCtrlKey = false;
      this.textureTranslationSquareArea.KnobColor = System.Drawing.Color.White;
      this.textureTranslationSquareArea.KnobEdge = 12F;
      this.textureTranslationSquareArea.KnobFrameColor = System.Drawing.Color.Gray;
      this.textureTranslationSquareArea.Location = new System.Drawing.Point(143, 293 + 57);
      this.textureTranslationSquareArea.Margin = new System.Windows.Forms.Padding(0);
      this.textureTranslationSquareArea.Name = "textureTranslationSquareArea";
      this.textureTranslationSquareArea.SelectedItemFrameColor = System.Drawing.Color.Black;
      this.textureTranslationSquareArea.SelectFrameColor = System.Drawing.Color.Black;
      this.textureTranslationSquareArea.SelectFrameFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.textureTranslationSquareArea.Size = new System.Drawing.Size(47, 50);
      this.textureTranslationSquareArea.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      this.textureTranslationSquareArea.TabIndex = 12;
      this.textureTranslationSquareArea.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
      co2DVector1.X = 1;
      co2DVector1.Y = 1;
      this.textureTranslationSquareArea.ZoomFactor = co2DVector1;
      // textureRotateCircleArea
      this.textureRotateCircleArea.AreaColor = System.Drawing.Color.Silver;
      this.textureRotateCircleArea.BackKnobColor = System.Drawing.Color.LightPink;
      this.textureRotateCircleArea.BorderColor = System.Drawing.Color.Gray;
      this.textureRotateCircleArea.BorderWidth = 2F;
      this.textureRotateCircleArea.CreateToolBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.textureRotateCircleArea.CreateToolColor = System.Drawing.Color.Black;
      this.textureRotateCircleArea.HasTransformController = false;
      this.textureRotateCircleArea.IsCtrlAndShiftKeySelectElement = true;
      this.textureRotateCircleArea.IsShiftKeyToCtrlKey = false;
      this.textureRotateCircleArea.KnobColor = System.Drawing.Color.White;
      this.textureRotateCircleArea.KnobConstrain = true;
      this.textureRotateCircleArea.KnobEdge = 12F;
      this.textureRotateCircleArea.KnobFrameColor = System.Drawing.Color.Gray;
      this.textureRotateCircleArea.Location = new System.Drawing.Point(48, 293 + 57);
      this.textureRotateCircleArea.Margin = new System.Windows.Forms.Padding(0);
      this.textureRotateCircleArea.Name = "textureRotateCircleArea";
      this.textureRotateCircleArea.SelectedItemFrameColor = System.Drawing.Color.Black;
      this.textureRotateCircleArea.SelectFrameColor = System.Drawing.Color.Black;
      this.textureRotateCircleArea.SelectFrameFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.textureRotateCircleArea.Size = new System.Drawing.Size(47, 50);
      this.textureRotateCircleArea.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      this.textureRotateCircleArea.TabIndex = 11;
      this.textureRotateCircleArea.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
      this.textureRotateCircleArea.UseBackKnob = false;
      co2DVector2.X = 1;
      co2DVector2.Y = 1;
      this.textureRotateCircleArea.ZoomFactor = co2DVector2;
      // specularColorPickerButton
      this.specularColorPickerButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.specularColorPickerButton.AutoExpandOnClick = true;
      this.specularColorPickerButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
      this.specularColorPickerButton.FocusCuesEnabled = false;
      this.specularColorPickerButton.Image = ((System.Drawing.Image)(resources.GetObject("specularColorPickerButton.Image")));
      this.specularColorPickerButton.Location = new System.Drawing.Point(233, 178);
      this.specularColorPickerButton.Margin = new System.Windows.Forms.Padding(0);
      this.specularColorPickerButton.Name = "specularColorPickerButton";
      this.specularColorPickerButton.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
      this.specularColorPickerButton.Size = new System.Drawing.Size(52, 23);
      this.specularColorPickerButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.specularColorPickerButton.TabIndex = 7;
      // diffuseColorPickerButton
      this.diffuseColorPickerButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.diffuseColorPickerButton.AutoExpandOnClick = true;
      this.diffuseColorPickerButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
      this.diffuseColorPickerButton.FocusCuesEnabled = false;
      this.diffuseColorPickerButton.Image = ((System.Drawing.Image)(resources.GetObject("diffuseColorPickerButton.Image")));
      this.diffuseColorPickerButton.Location = new System.Drawing.Point(138, 178);
      this.diffuseColorPickerButton.Margin = new System.Windows.Forms.Padding(0);
      this.diffuseColorPickerButton.Name = "diffuseColorPickerButton";
      this.diffuseColorPickerButton.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
      this.diffuseColorPickerButton.Size = new System.Drawing.Size(52, 23);
      this.diffuseColorPickerButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.diffuseColorPickerButton.TabIndex = 6;
      // ambientColorPickerButton
      this.ambientColorPickerButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.ambientColorPickerButton.AutoExpandOnClick = true;
      this.ambientColorPickerButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
      this.ambientColorPickerButton.FocusCuesEnabled = false;
      this.ambientColorPickerButton.Image = ((System.Drawing.Image)(resources.GetObject("ambientColorPickerButton.Image")));
      this.ambientColorPickerButton.Location = new System.Drawing.Point(43, 178);
      this.ambientColorPickerButton.Margin = new System.Windows.Forms.Padding(0);
      this.ambientColorPickerButton.Name = "ambientColorPickerButton";
      this.ambientColorPickerButton.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
      this.ambientColorPickerButton.Size = new System.Drawing.Size(52, 23);
      this.ambientColorPickerButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.ambientColorPickerButton.TabIndex = 5;
      // light0Panel
      this.light0Panel.CanvasColor = System.Drawing.SystemColors.Control;
      this.light0Panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.light0Panel.Controls.Add(this.light0CircleArea);
      this.light0Panel.Controls.Add(this.light0ColorPickerButton);
      this.light0Panel.Controls.Add(this.light0SwitchButton);
      this.light0Panel.DisabledBackColor = System.Drawing.Color.Empty;
      this.light0Panel.Location = new System.Drawing.Point(27, 25 + 3);
      this.light0Panel.Margin = new System.Windows.Forms.Padding(0);
      this.light0Panel.Name = "light0Panel";
      this.light0Panel.Size = new System.Drawing.Size(117, 56);
      this.light0Panel.Style.Alignment = System.Drawing.StringAlignment.Center;
      this.light0Panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.light0Panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.light0Panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.light0Panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.light0Panel.Style.GradientAngle = 90;
      this.light0Panel.TabIndex = 0;
      // light0CircleArea
      this.light0CircleArea.AreaColor = System.Drawing.Color.Silver;
      this.light0CircleArea.BackKnobColor = System.Drawing.Color.LightPink;
      this.light0CircleArea.BorderColor = System.Drawing.Color.Gray;
      this.light0CircleArea.BorderWidth = 2F;
      this.light0CircleArea.CreateToolBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.light0CircleArea.CreateToolColor = System.Drawing.Color.Black;
      this.light0CircleArea.HasTransformController = false;
      this.light0CircleArea.IsCtrlAndShiftKeySelectElement = true;
      this.light0CircleArea.IsShiftKeyToCtrlKey = false;
      this.light0CircleArea.KnobColor = System.Drawing.Color.White;
      this.light0CircleArea.KnobConstrain = false;
      this.light0CircleArea.KnobEdge = 12F;
      this.light0CircleArea.KnobFrameColor = System.Drawing.Color.Gray;
      this.light0CircleArea.Location = new System.Drawing.Point(64, 2);
      this.light0CircleArea.Name = "light0CircleArea";
      this.light0CircleArea.SelectedItemFrameColor = System.Drawing.Color.Black;
      this.light0CircleArea.SelectFrameColor = System.Drawing.Color.Black;
      this.light0CircleArea.SelectFrameFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.light0CircleArea.Size = new System.Drawing.Size(51, 53);
      this.light0CircleArea.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      this.light0CircleArea.TabIndex = 2;
      this.light0CircleArea.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
      this.light0CircleArea.UseBackKnob = true;
      co2DVector3.X = 1;
      co2DVector3.Y = 1;
      this.light0CircleArea.ZoomFactor = co2DVector3;
      // light0ColorPickerButton
      this.light0ColorPickerButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.light0ColorPickerButton.AutoExpandOnClick = true;
      this.light0ColorPickerButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
      this.light0ColorPickerButton.FocusCuesEnabled = false;
      this.light0ColorPickerButton.Image = ((System.Drawing.Image)(resources.GetObject("light0ColorPickerButton.Image")));
      this.light0ColorPickerButton.Location = new System.Drawing.Point(3, 30);
      this.light0ColorPickerButton.Name = "light0ColorPickerButton";
      this.light0ColorPickerButton.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
      this.light0ColorPickerButton.Size = new System.Drawing.Size(60, 23);
      this.light0ColorPickerButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.light0ColorPickerButton.TabIndex = 1;
      // light0SwitchButton
      this.light0SwitchButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.light0SwitchButton.FocusCuesEnabled = false;
      this.light0SwitchButton.Location = new System.Drawing.Point(3, 3);
      this.light0SwitchButton.Name = "light0SwitchButton";
      this.light0SwitchButton.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(125)))), ((int)(((byte)(202)))));
      this.light0SwitchButton.Size = new System.Drawing.Size(60, 24);
      this.light0SwitchButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.light0SwitchButton.SwitchBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(105)))), ((int)(((byte)(182)))));
      this.light0SwitchButton.TabIndex = 0;
      // light1Panel
      this.light1Panel.CanvasColor = System.Drawing.SystemColors.Control;
      this.light1Panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.light1Panel.Controls.Add(this.light1CircleArea);
      this.light1Panel.Controls.Add(this.light1ColorPickerButton);
      this.light1Panel.Controls.Add(this.light1SwitchButton);
      this.light1Panel.DisabledBackColor = System.Drawing.Color.Empty;
      this.light1Panel.Location = new System.Drawing.Point(170 + 1, 25 + 3);
      this.light1Panel.Margin = new System.Windows.Forms.Padding(0);
      this.light1Panel.Name = "light1Panel";
      this.light1Panel.Size = new System.Drawing.Size(117, 56);
      this.light1Panel.Style.Alignment = System.Drawing.StringAlignment.Center;
      this.light1Panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.light1Panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.light1Panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.light1Panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.light1Panel.Style.GradientAngle = 90;
      this.light1Panel.TabIndex = 1;
      // light1CircleArea
      this.light1CircleArea.AreaColor = System.Drawing.Color.Silver;
      this.light1CircleArea.BackKnobColor = System.Drawing.Color.LightPink;
      this.light1CircleArea.BorderColor = System.Drawing.Color.Gray;
      this.light1CircleArea.BorderWidth = 2F;
      this.light1CircleArea.CreateToolBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.light1CircleArea.CreateToolColor = System.Drawing.Color.Black;
      this.light1CircleArea.HasTransformController = false;
      this.light1CircleArea.IsCtrlAndShiftKeySelectElement = true;
      this.light1CircleArea.IsShiftKeyToCtrlKey = false;
      this.light1CircleArea.KnobColor = System.Drawing.Color.White;
      this.light1CircleArea.KnobConstrain = false;
      this.light1CircleArea.KnobEdge = 12F;
      this.light1CircleArea.KnobFrameColor = System.Drawing.Color.Gray;
      this.light1CircleArea.Location = new System.Drawing.Point(64, 2);
      this.light1CircleArea.Name = "light1CircleArea";
      this.light1CircleArea.SelectedItemFrameColor = System.Drawing.Color.Black;
      this.light1CircleArea.SelectFrameColor = System.Drawing.Color.Black;
      this.light1CircleArea.SelectFrameFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.light1CircleArea.Size = new System.Drawing.Size(51, 53);
      this.light1CircleArea.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      this.light1CircleArea.TabIndex = 2;
      this.light1CircleArea.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
      this.light1CircleArea.UseBackKnob = true;
      co2DVector4.X = 1;
      co2DVector4.Y = 1;
      this.light1CircleArea.ZoomFactor = co2DVector4;
      // light1ColorPickerButton
      this.light1ColorPickerButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.light1ColorPickerButton.AutoExpandOnClick = true;
      this.light1ColorPickerButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
      this.light1ColorPickerButton.FocusCuesEnabled = false;
      this.light1ColorPickerButton.Image = ((System.Drawing.Image)(resources.GetObject("light1ColorPickerButton.Image")));
      this.light1ColorPickerButton.Location = new System.Drawing.Point(3, 30);
      this.light1ColorPickerButton.Name = "light1ColorPickerButton";
      this.light1ColorPickerButton.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
      this.light1ColorPickerButton.Size = new System.Drawing.Size(60, 23);
      this.light1ColorPickerButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.light1ColorPickerButton.TabIndex = 1;
      // light1SwitchButton
      this.light1SwitchButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.light1SwitchButton.FocusCuesEnabled = false;
      this.light1SwitchButton.Location = new System.Drawing.Point(3, 3);
      this.light1SwitchButton.Name = "light1SwitchButton";
      this.light1SwitchButton.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(125)))), ((int)(((byte)(202)))));
      this.light1SwitchButton.Size = new System.Drawing.Size(60, 24);
      this.light1SwitchButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.light1SwitchButton.SwitchBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(105)))), ((int)(((byte)(182)))));
      this.light1SwitchButton.TabIndex = 0;
      // light2Panel
      this.light2Panel.CanvasColor = System.Drawing.SystemColors.Control;
      this.light2Panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.light2Panel.Controls.Add(this.light2CircleArea);
      this.light2Panel.Controls.Add(this.light2ColorPickerButton);
      this.light2Panel.Controls.Add(this.light2SwitchButton);
      this.light2Panel.DisabledBackColor = System.Drawing.Color.Empty;
      this.light2Panel.Location = new System.Drawing.Point(27, 80 + 6);
      this.light2Panel.Margin = new System.Windows.Forms.Padding(0);
      this.light2Panel.Name = "light2Panel";
      this.light2Panel.Size = new System.Drawing.Size(117, 56);
      this.light2Panel.Style.Alignment = System.Drawing.StringAlignment.Center;
      this.light2Panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.light2Panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.light2Panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.light2Panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.light2Panel.Style.GradientAngle = 90;
      this.light2Panel.TabIndex = 2;
      // light2CircleArea
      this.light2CircleArea.AreaColor = System.Drawing.Color.Silver;
      this.light2CircleArea.BackKnobColor = System.Drawing.Color.LightPink;
      this.light2CircleArea.BorderColor = System.Drawing.Color.Gray;
      this.light2CircleArea.BorderWidth = 2F;
      this.light2CircleArea.CreateToolBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.light2CircleArea.CreateToolColor = System.Drawing.Color.Black;
      this.light2CircleArea.HasTransformController = false;
      this.light2CircleArea.IsCtrlAndShiftKeySelectElement = true;
      this.light2CircleArea.IsShiftKeyToCtrlKey = false;
      this.light2CircleArea.KnobColor = System.Drawing.Color.White;
      this.light2CircleArea.KnobConstrain = false;
      this.light2CircleArea.KnobEdge = 12F;
      this.light2CircleArea.KnobFrameColor = System.Drawing.Color.Gray;
      this.light2CircleArea.Location = new System.Drawing.Point(64, 2);
      this.light2CircleArea.Name = "light2CircleArea";
      this.light2CircleArea.SelectedItemFrameColor = System.Drawing.Color.Black;
      this.light2CircleArea.SelectFrameColor = System.Drawing.Color.Black;
      this.light2CircleArea.SelectFrameFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.light2CircleArea.Size = new System.Drawing.Size(51, 53);
      this.light2CircleArea.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      this.light2CircleArea.TabIndex = 2;
      this.light2CircleArea.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
      this.light2CircleArea.UseBackKnob = true;
      co2DVector5.X = 1;
      co2DVector5.Y = 1;
      this.light2CircleArea.ZoomFactor = co2DVector5;
      // light2ColorPickerButton
      this.light2ColorPickerButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.light2ColorPickerButton.AutoExpandOnClick = true;
      this.light2ColorPickerButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
      this.light2ColorPickerButton.FocusCuesEnabled = false;
      this.light2ColorPickerButton.Image = ((System.Drawing.Image)(resources.GetObject("light2ColorPickerButton.Image")));
      this.light2ColorPickerButton.Location = new System.Drawing.Point(3, 30);
      this.light2ColorPickerButton.Name = "light2ColorPickerButton";
      this.light2ColorPickerButton.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
      this.light2ColorPickerButton.Size = new System.Drawing.Size(60, 23);
      this.light2ColorPickerButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.light2ColorPickerButton.TabIndex = 1;
      // light2SwitchButton
      this.light2SwitchButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.light2SwitchButton.FocusCuesEnabled = false;
      this.light2SwitchButton.Location = new System.Drawing.Point(3, 3);
      this.light2SwitchButton.Name = "light2SwitchButton";
      this.light2SwitchButton.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(125)))), ((int)(((byte)(202)))));
      this.light2SwitchButton.Size = new System.Drawing.Size(60, 24);
      this.light2SwitchButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.light2SwitchButton.SwitchBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(105)))), ((int)(((byte)(182)))));
      this.light2SwitchButton.TabIndex = 0;
      // light3Panel
      this.light3Panel.CanvasColor = System.Drawing.SystemColors.Control;
      this.light3Panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.light3Panel.Controls.Add(this.light3CircleArea);
      this.light3Panel.Controls.Add(this.light3ColorPickerButton);
      this.light3Panel.Controls.Add(this.light3SwitchButton);
      this.light3Panel.DisabledBackColor = System.Drawing.Color.Empty;
      this.light3Panel.Location = new System.Drawing.Point(170 + 1, 80 + 6);
      this.light3Panel.Margin = new System.Windows.Forms.Padding(0);
      this.light3Panel.Name = "light3Panel";
      this.light3Panel.Size = new System.Drawing.Size(117, 56);
      this.light3Panel.Style.Alignment = System.Drawing.StringAlignment.Center;
      this.light3Panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.light3Panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.light3Panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.light3Panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.light3Panel.Style.GradientAngle = 90;
      this.light3Panel.TabIndex = 3;
      // light3CircleArea
      this.light3CircleArea.AreaColor = System.Drawing.Color.Silver;
      this.light3CircleArea.BackKnobColor = System.Drawing.Color.LightPink;
      this.light3CircleArea.BorderColor = System.Drawing.Color.Gray;
      this.light3CircleArea.BorderWidth = 2F;
      this.light3CircleArea.CreateToolBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.light3CircleArea.CreateToolColor = System.Drawing.Color.Black;
      this.light3CircleArea.HasTransformController = false;
      this.light3CircleArea.IsCtrlAndShiftKeySelectElement = true;
      this.light3CircleArea.IsShiftKeyToCtrlKey = false;
      this.light3CircleArea.KnobColor = System.Drawing.Color.White;
      this.light3CircleArea.KnobConstrain = false;
      this.light3CircleArea.KnobEdge = 12F;
      this.light3CircleArea.KnobFrameColor = System.Drawing.Color.Gray;
      this.light3CircleArea.Location = new System.Drawing.Point(64, 2);
      this.light3CircleArea.Name = "light3CircleArea";
      this.light3CircleArea.SelectedItemFrameColor = System.Drawing.Color.Black;
      this.light3CircleArea.SelectFrameColor = System.Drawing.Color.Black;
      this.light3CircleArea.SelectFrameFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.light3CircleArea.Size = new System.Drawing.Size(51, 53);
      this.light3CircleArea.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      this.light3CircleArea.TabIndex = 2;
      this.light3CircleArea.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
      this.light3CircleArea.UseBackKnob = true;
      co2DVector6.X = 1;
      co2DVector6.Y = 1;
      this.light3CircleArea.ZoomFactor = co2DVector6;
      // light3ColorPickerButton
      this.light3ColorPickerButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.light3ColorPickerButton.AutoExpandOnClick = true;
      this.light3ColorPickerButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
      this.light3ColorPickerButton.FocusCuesEnabled = false;
      this.light3ColorPickerButton.Image = ((System.Drawing.Image)(resources.GetObject("light3ColorPickerButton.Image")));
      this.light3ColorPickerButton.Location = new System.Drawing.Point(3, 30);
      this.light3ColorPickerButton.Name = "light3ColorPickerButton";
      this.light3ColorPickerButton.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
      this.light3ColorPickerButton.Size = new System.Drawing.Size(60, 23);
      this.light3ColorPickerButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.light3ColorPickerButton.TabIndex = 1;
      // light3SwitchButton
      this.light3SwitchButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.light3SwitchButton.FocusCuesEnabled = false;
      this.light3SwitchButton.Location = new System.Drawing.Point(3, 3);
      this.light3SwitchButton.Name = "light3SwitchButton";
      this.light3SwitchButton.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(125)))), ((int)(((byte)(202)))));
      this.light3SwitchButton.Size = new System.Drawing.Size(60, 24);
      this.light3SwitchButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.light3SwitchButton.SwitchBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(105)))), ((int)(((byte)(182)))));
      this.light3SwitchButton.TabIndex = 0;
      // shininessPanel
      this.shininessPanel.CanvasColor = System.Drawing.SystemColors.Control;
      this.shininessPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.shininessPanel.Controls.Add(this.shininessSlider);
      this.shininessPanel.Controls.Add(this.shininessIntegerInput);
      this.shininessPanel.DisabledBackColor = System.Drawing.Color.Empty;
      this.shininessPanel.Location = new System.Drawing.Point(43, 209);
      this.shininessPanel.Margin = new System.Windows.Forms.Padding(0);
      this.shininessPanel.Name = "shininessPanel";
      this.shininessPanel.Size = new System.Drawing.Size(245, 28);
      this.shininessPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
      this.shininessPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.shininessPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.shininessPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.shininessPanel.Style.GradientAngle = 90;
      this.shininessPanel.TabIndex = 8;
      // shininessSlider
      this.shininessSlider.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.shininessSlider.FocusCuesEnabled = false;
      this.shininessSlider.LabelVisible = false;
      this.shininessSlider.Location = new System.Drawing.Point(68, 3);
      this.shininessSlider.Minimum = 1;
      this.shininessSlider.Name = "shininessSlider";
      this.shininessSlider.Size = new System.Drawing.Size(174, 23);
      this.shininessSlider.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.shininessSlider.TabIndex = 2;
      this.shininessSlider.Value = 0;
      // shininessIntegerInput
      this.shininessIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
      this.shininessIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.shininessIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
      this.shininessIntegerInput.Location = new System.Drawing.Point(3, 3);
      this.shininessIntegerInput.MaxValue = 100;
      this.shininessIntegerInput.MinValue = 1;
      this.shininessIntegerInput.Name = "shininessIntegerInput";
      this.shininessIntegerInput.ShowUpDown = true;
      this.shininessIntegerInput.Size = new System.Drawing.Size(61, 21);
      this.shininessIntegerInput.TabIndex = 1;
      this.shininessIntegerInput.Value = 1;
      // texturePanel
      this.texturePanel.AllowDrop = true;
      this.texturePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))); 
      this.texturePanel.CanvasColor = System.Drawing.SystemColors.Control;
      this.texturePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.texturePanel.Controls.Add(this.textureFileBrowseButton);
      this.texturePanel.Controls.Add(this.textureClearButton);
      this.texturePanel.Controls.Add(this.texturePresetButton);
      this.texturePanel.Controls.Add(this.textureFileDropMessageLabel);
      this.texturePanel.Controls.Add(this.textureInnerPanel);
      this.texturePanel.DisabledBackColor = System.Drawing.Color.Empty;
      this.texturePanel.Location = new System.Drawing.Point(48, 41 + 233);
      this.texturePanel.Margin = new System.Windows.Forms.Padding(0);
      this.texturePanel.Name = "texturePanel";
      this.texturePanel.Size = new System.Drawing.Size(240, 68);
      this.texturePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
      this.texturePanel.Style.BackColor1.Color = System.Drawing.Color.Transparent;
      this.texturePanel.Style.BackColor2.Color = System.Drawing.Color.Transparent;
      this.texturePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.texturePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.texturePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.texturePanel.Style.GradientAngle = 90;
      this.texturePanel.TabIndex = 10;
      // textureFileBrowseButton
      this.textureFileBrowseButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.textureFileBrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.textureFileBrowseButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
      this.textureFileBrowseButton.FocusCuesEnabled = false;
      this.textureFileBrowseButton.Location = new System.Drawing.Point(143, 43);
      this.textureFileBrowseButton.Name = "textureFileBrowseButton";
      this.textureFileBrowseButton.Size = new System.Drawing.Size(44, 23);
      this.textureFileBrowseButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.textureFileBrowseButton.TabIndex = 21;
      this.textureFileBrowseButton.Text = "参照...";
      // textureClearButton
      this.textureClearButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.textureClearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.textureClearButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
      this.textureClearButton.FocusCuesEnabled = false;
      this.textureClearButton.Image = ((System.Drawing.Image)(resources.GetObject("textureClearButton.Image")));
    }
  }
}
