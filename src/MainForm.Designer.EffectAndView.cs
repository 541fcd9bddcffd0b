namespace TorraRa
{
    public partial class MainForm
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            DevComponents.DotNetBar.Layout.Background background1 = new DevComponents.DotNetBar.Layout.Background();
            DevComponents.DotNetBar.Layout.Background background2 = new DevComponents.DotNetBar.Layout.Background();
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
            DevComponents.DotNetBar.Layout.Background background3 = new DevComponents.DotNetBar.Layout.Background();
            DevComponents.DotNetBar.Layout.Background background4 = new DevComponents.DotNetBar.Layout.Background();
            DevComponents.DotNetBar.Rendering.SuperTabItemColorTable superTabItemColorTable2 = new DevComponents.DotNetBar.Rendering.SuperTabItemColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabColorStates superTabColorStates2 = new DevComponents.DotNetBar.Rendering.SuperTabColorStates();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable6 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable6 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable7 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable7 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable8 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable8 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable9 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable9 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable10 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable10 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();

            // boldnessPanel
            this.boldnessPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.boldnessPanel.Style.GradientAngle = 90;
            this.boldnessPanel.TabIndex = 5;
            // boldnessSlider
            this.boldnessSlider.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.boldnessSlider.FocusCuesEnabled = false;
            this.boldnessSlider.LabelVisible = false;
            this.boldnessSlider.Location = new System.Drawing.Point( 68, 3 );
            this.boldnessSlider.Minimum = 1;
            this.boldnessSlider.Name = "boldnessSlider";
            this.boldnessSlider.Size = new System.Drawing.Size( 165, 23 );
            this.boldnessSlider.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.boldnessSlider.TabIndex = 2;
            this.boldnessSlider.Value = 0;
            // boldnessIntegerInput
            this.boldnessIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.boldnessIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.boldnessIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.boldnessIntegerInput.Location = new System.Drawing.Point( 3, 3 );
            this.boldnessIntegerInput.MaxValue = 100;
            this.boldnessIntegerInput.MinValue = 1;
            this.boldnessIntegerInput.Name = "boldnessIntegerInput";
            this.boldnessIntegerInput.ShowUpDown = true;
            this.boldnessIntegerInput.Size = new System.Drawing.Size( 61, 21 );
            this.boldnessIntegerInput.TabIndex = 1;
            this.boldnessIntegerInput.Value = 1;
            // flatShadingSwitchButton
            this.flatShadingSwitchButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.flatShadingSwitchButton.FocusCuesEnabled = false;
            this.flatShadingSwitchButton.Location = new System.Drawing.Point( 53, 348 );
            this.flatShadingSwitchButton.Margin = new System.Windows.Forms.Padding( 0, 2, 0, 2 );
            this.flatShadingSwitchButton.MaximumSize = new System.Drawing.Size( 80, 0 );
            this.flatShadingSwitchButton.Name = "flatShadingSwitchButton";
            this.flatShadingSwitchButton.OnBackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 22 ) ) ) ), ( (int)( ( (byte)( 125 ) ) ) ), ( (int)( ( (byte)( 202 ) ) ) ) );
            this.flatShadingSwitchButton.Size = new System.Drawing.Size( 80, 0 );
            this.flatShadingSwitchButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.flatShadingSwitchButton.SwitchBackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 2 ) ) ) ), ( (int)( ( (byte)( 105 ) ) ) ), ( (int)( ( (byte)( 182 ) ) ) ) );
            this.flatShadingSwitchButton.TabIndex = 9;
            // geometryBevelLayoutGroup
            this.geometryBevelLayoutGroup.CaptionHeight = 22;
            background1.Colors = new System.Drawing.Color[1] {
        System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(177)))), ((int)(((byte)(108)))))};
            this.geometryBevelLayoutGroup.CaptionStyle.Background = background1;
            this.geometryBevelLayoutGroup.CaptionStyle.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.geometryBevelLayoutGroup.CaptionStyle.TextColor = System.Drawing.Color.White;
            this.geometryBevelLayoutGroup.Height = 172;
            this.geometryBevelLayoutGroup.Items.AddRange(new  DevComponents.DotNetBar.Layout.LayoutItemBase[4] {
        this.useBevelLayoutControlItem, this.bevelTypeLayoutControlItem, this.bevelOffsetLayoutControlItem, this.bevelDistanceLayoutControlItem});
            this.geometryBevelLayoutGroup.MinSize = new System.Drawing.Size( 120, 32 );
            this.geometryBevelLayoutGroup.Name = "geometryBevelLayoutGroup";
            this.geometryBevelLayoutGroup.Text = "面取り";
            this.geometryBevelLayoutGroup.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
            this.geometryBevelLayoutGroup.TextPadding = new System.Windows.Forms.Padding( 6, 0, 0, 0 );
            this.geometryBevelLayoutGroup.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.geometryBevelLayoutGroup.Width = 100;
            this.geometryBevelLayoutGroup.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Share;
            // useBevelLayoutControlItem
            this.useBevelLayoutControlItem.Control = this.useBevelSwitchButton;
            this.useBevelLayoutControlItem.Height = 36;
            this.useBevelLayoutControlItem.MinSize = new System.Drawing.Size( 64, 18 );
            this.useBevelLayoutControlItem.Name = "useBevelLayoutControlItem";
            this.useBevelLayoutControlItem.Text = "有効:";
            this.useBevelLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Far;
            this.useBevelLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
            this.useBevelLayoutControlItem.Width = 100;
            this.useBevelLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Share;
            // bevelTypeLayoutControlItem
            this.bevelTypeLayoutControlItem.Control = this.bevelTypePanel;
            this.bevelTypeLayoutControlItem.Height = 36;
            this.bevelTypeLayoutControlItem.MinSize = new System.Drawing.Size( 32, 20 );
            this.bevelTypeLayoutControlItem.Name = "bevelTypeLayoutControlItem";
            this.bevelTypeLayoutControlItem.Text = "形状:";
            this.bevelTypeLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Far;
            this.bevelTypeLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
            this.bevelTypeLayoutControlItem.Width = 100;
            this.bevelTypeLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Share;
            // bevelOffsetLayoutControlItem
            this.bevelOffsetLayoutControlItem.Control = this.bevelOffsetPanel;
            this.bevelOffsetLayoutControlItem.Height = 36;
            this.bevelOffsetLayoutControlItem.MinSize = new System.Drawing.Size( 32, 20 );
            this.bevelOffsetLayoutControlItem.Name = "bevelOffsetLayoutControlItem";
            this.bevelOffsetLayoutControlItem.Text = "傾斜:";
            this.bevelOffsetLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Far;
            this.bevelOffsetLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
            this.bevelOffsetLayoutControlItem.Width = 100;
            this.bevelOffsetLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Share;
            // bevelDistanceLayoutControlItem
            this.bevelDistanceLayoutControlItem.Control = this.bevelDistancePanel;
            this.bevelDistanceLayoutControlItem.Height = 36;
            this.bevelDistanceLayoutControlItem.MinSize = new System.Drawing.Size( 32, 20 );
            this.bevelDistanceLayoutControlItem.Name = "bevelDistanceLayoutControlItem";
            this.bevelDistanceLayoutControlItem.Text = "距離:";
            this.bevelDistanceLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Far;
            this.bevelDistanceLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
            this.bevelDistanceLayoutControlItem.Width = 100;
            this.bevelDistanceLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Share;
            // geometryOtherLayoutGroup
            this.geometryOtherLayoutGroup.CaptionHeight = 22;
            background2.Colors = new System.Drawing.Color[1] {
        System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(177)))), ((int)(((byte)(108)))))};
            this.geometryOtherLayoutGroup.CaptionStyle.Background = background2;
            this.geometryOtherLayoutGroup.CaptionStyle.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.geometryOtherLayoutGroup.CaptionStyle.TextColor = System.Drawing.Color.White;
            this.geometryOtherLayoutGroup.Height = 210;
            this.geometryOtherLayoutGroup.Items.AddRange(new  DevComponents.DotNetBar.Layout.LayoutItemBase[5] {
        this.boldnessLayoutControlItem, this.thicknessLayoutControlItem, this.finenessLayoutControlItem, this.smoothDegreeLayoutControlItem, this.flatShadingLayoutControlItem});
            this.geometryOtherLayoutGroup.MinSize = new System.Drawing.Size( 120, 32 );
            this.geometryOtherLayoutGroup.Name = "geometryOtherLayoutGroup";
            this.geometryOtherLayoutGroup.Text = "その他設定";
            this.geometryOtherLayoutGroup.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
            this.geometryOtherLayoutGroup.TextPadding = new System.Windows.Forms.Padding( 6, 0, 0, 0 );
            this.geometryOtherLayoutGroup.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.geometryOtherLayoutGroup.Width = 100;
            this.geometryOtherLayoutGroup.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Share;
            // boldnessLayoutControlItem
            this.boldnessLayoutControlItem.Control = this.boldnessPanel;
            this.boldnessLayoutControlItem.Height = 36;
            this.boldnessLayoutControlItem.MinSize = new System.Drawing.Size( 32, 20 );
            this.boldnessLayoutControlItem.Name = "boldnessLayoutControlItem";
            this.boldnessLayoutControlItem.Text = "太さ:";
            this.boldnessLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Far;
            this.boldnessLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
            this.boldnessLayoutControlItem.Width = 100;
            this.boldnessLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Share;
            // thicknessLayoutControlItem
            this.thicknessLayoutControlItem.Control = this.thicknessPanel;
            this.thicknessLayoutControlItem.Height = 36;
            this.thicknessLayoutControlItem.MinSize = new System.Drawing.Size( 32, 20 );
            this.thicknessLayoutControlItem.Name = "thicknessLayoutControlItem";
            this.thicknessLayoutControlItem.Text = "奥行き:";
            this.thicknessLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Far;
            this.thicknessLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
            this.thicknessLayoutControlItem.Width = 100;
            this.thicknessLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Share;
            // finenessLayoutControlItem
            this.finenessLayoutControlItem.Control = this.finenessPanel;
            this.finenessLayoutControlItem.Height = 36;
            this.finenessLayoutControlItem.MinSize = new System.Drawing.Size( 32, 20 );
            this.finenessLayoutControlItem.Name = "finenessLayoutControlItem";
            this.finenessLayoutControlItem.Text = "ポリゴン\r\n細かさ:";
            this.finenessLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Far;
            this.finenessLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
            this.finenessLayoutControlItem.Width = 100;
            this.finenessLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Share;
            // smoothDegreeLayoutControlItem
            this.smoothDegreeLayoutControlItem.Control = this.smoothDegreePanel;
            this.smoothDegreeLayoutControlItem.Height = 36;
            this.smoothDegreeLayoutControlItem.MinSize = new System.Drawing.Size( 32, 20 );
            this.smoothDegreeLayoutControlItem.Name = "smoothDegreeLayoutControlItem";
            this.smoothDegreeLayoutControlItem.Text = "スムーズ\r\n角度:";
            this.smoothDegreeLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Far;
            this.smoothDegreeLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
            this.smoothDegreeLayoutControlItem.Width = 100;
            this.smoothDegreeLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Share;
            // flatShadingLayoutControlItem
            this.flatShadingLayoutControlItem.Control = this.flatShadingSwitchButton;
            this.flatShadingLayoutControlItem.Height = 36;
            this.flatShadingLayoutControlItem.MinSize = new System.Drawing.Size( 64, 18 );
            this.flatShadingLayoutControlItem.Name = "flatShadingLayoutControlItem";
            this.flatShadingLayoutControlItem.Text = "フラット\r\nシェード:";
            this.flatShadingLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Center;
            this.flatShadingLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
            this.flatShadingLayoutControlItem.Width = 100;
            this.flatShadingLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Share;
            // geometryPropertySuperTabItem
            this.geometryPropertySuperTabItem.AttachedControl = this.geometryPropertySuperTabControlPanel;
            this.geometryPropertySuperTabItem.GlobalItem = false;
            this.geometryPropertySuperTabItem.Name = "geometryPropertySuperTabItem";
            this.geometryPropertySuperTabItem.SelectedTabFont = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            superTabLinearGradientColorTable1.Colors = new System.Drawing.Color[1] {
        System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(177)))), ((int)(((byte)(108)))))};
            superTabItemStateColorTable1.Background = superTabLinearGradientColorTable1;
            superTabItemStateColorTable1.Text = System.Drawing.Color.White;
            superTabColorStates1.Disabled = superTabItemStateColorTable1;
            superTabLinearGradientColorTable2.Colors = new System.Drawing.Color[1] {
        System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(177)))), ((int)(((byte)(108)))))};
            superTabItemStateColorTable2.Background = superTabLinearGradientColorTable2;
            superTabItemStateColorTable2.Text = System.Drawing.Color.White;
            superTabColorStates1.MouseOver = superTabItemStateColorTable2;
            superTabLinearGradientColorTable3.Colors = new System.Drawing.Color[1] {
        System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(177)))), ((int)(((byte)(108)))))};
            superTabItemStateColorTable3.Background = superTabLinearGradientColorTable3;
            superTabItemStateColorTable3.Text = System.Drawing.Color.White;
            superTabColorStates1.Normal = superTabItemStateColorTable3;
            superTabLinearGradientColorTable4.Colors = new System.Drawing.Color[1] {
        System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(177)))), ((int)(((byte)(108)))))};
            superTabItemStateColorTable4.Background = superTabLinearGradientColorTable4;
            superTabItemStateColorTable4.Text = System.Drawing.Color.White;
            superTabColorStates1.Selected = superTabItemStateColorTable4;
            superTabLinearGradientColorTable5.Colors = new System.Drawing.Color[1] {
        System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(177)))), ((int)(((byte)(108)))))};
            superTabItemStateColorTable5.Background = superTabLinearGradientColorTable5;
            superTabItemStateColorTable5.Text = System.Drawing.Color.White;
            superTabColorStates1.SelectedMouseOver = superTabItemStateColorTable5;
            superTabItemColorTable1.Default = superTabColorStates1;
            this.geometryPropertySuperTabItem.TabColor = superTabItemColorTable1;
            this.geometryPropertySuperTabItem.TabFont = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.geometryPropertySuperTabItem.Text = "ジオメトリ";
            // effectPropertySuperTabControlPanel
            this.effectPropertySuperTabControlPanel.Controls.Add( this.effectSetttingClearButton );
            this.effectPropertySuperTabControlPanel.Controls.Add( this.effectPropertyLayoutControl );
            this.effectPropertySuperTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.effectPropertySuperTabControlPanel.Location = new System.Drawing.Point(0, 39);
            this.effectPropertySuperTabControlPanel.Name = "effectPropertySuperTabControlPanel";
            superTabPanelItemColorTable1.InnerBorder = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 168 ) ) ) ), ( (int)( ( (byte)( 239 ) ) ) ) );
            superTabPanelItemColorTable1.OuterBorder = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 168 ) ) ) ), ( (int)( ( (byte)( 239 ) ) ) ) );
            superTabPanelColorTable1.Default = superTabPanelItemColorTable1;
            this.effectPropertySuperTabControlPanel.PanelColor = superTabPanelColorTable1;
            this.effectPropertySuperTabControlPanel.Size = new System.Drawing.Size( 300, 534 );
            this.effectPropertySuperTabControlPanel.TabIndex = 3;
            this.effectPropertySuperTabControlPanel.TabItem = this.effectPropertySuperTabItem;
            // effectSetttingClearButton
            this.effectSetttingClearButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.effectSetttingClearButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.effectSetttingClearButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.effectSetttingClearButton.FocusCuesEnabled = false;
            this.effectSetttingClearButton.Image = ((System.Drawing.Image)(resources.GetObject("effectSetttingClearButton.Image")));
            this.effectSetttingClearButton.Location = new System.Drawing.Point( 223, 2 );
            this.effectSetttingClearButton.Name = "effectSetttingClearButton";
            this.effectSetttingClearButton.Size = new System.Drawing.Size( 74, 23 );
            this.effectSetttingClearButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.effectSetttingClearButton.TabIndex = 20;
            this.effectSetttingClearButton.Text = "設定クリア";
            // effectPropertyLayoutControl
            this.effectPropertyLayoutControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.effectPropertyLayoutControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.effectPropertyLayoutControl.Controls.Add( this.shadowDirectionCircleArea );
            this.effectPropertyLayoutControl.Controls.Add( this.useShadowSwitchButton );
            this.effectPropertyLayoutControl.Controls.Add( this.shadowBlurPanel );
            this.effectPropertyLayoutControl.Controls.Add( this.shadowColorPickerButton );
            this.effectPropertyLayoutControl.Controls.Add( this.alphaPanel );
            this.effectPropertyLayoutControl.ForeColor = System.Drawing.Color.Black;
            this.effectPropertyLayoutControl.Location = new System.Drawing.Point( 2, 26 );
            this.effectPropertyLayoutControl.Name = "effectPropertyLayoutControl";
            this.effectPropertyLayoutControl.RootGroup.Items.AddRange(new  DevComponents.DotNetBar.Layout.LayoutItemBase[] {
        this.shadowLayoutGroup, this.effectOtherLayoutGroup});
            this.effectPropertyLayoutControl.Size = new System.Drawing.Size( 296, 506 );
            this.effectPropertyLayoutControl.TabIndex = 0;
            // shadowDirectionCircleArea
            this.shadowDirectionCircleArea.AreaColor = System.Drawing.Color.Silver;
            this.shadowDirectionCircleArea.BackKnobColor = System.Drawing.Color.LightPink;
            this.shadowDirectionCircleArea.BorderColor = System.Drawing.Color.Gray;
            this.shadowDirectionCircleArea.BorderWidth = 2F;
            this.shadowDirectionCircleArea.CreateToolBackgroundColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 128 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
            this.shadowDirectionCircleArea.CreateToolColor = System.Drawing.Color.Black;
            this.shadowDirectionCircleArea.HasTransformController = false;
            this.shadowDirectionCircleArea.IsCtrlAndShiftKeySelectElement = true;
            this.shadowDirectionCircleArea.IsShiftKeyToCtrlKey = false;
            this.shadowDirectionCircleArea.KnobColor = System.Drawing.Color.White;
            this.shadowDirectionCircleArea.KnobConstrain = false;
            this.shadowDirectionCircleArea.KnobEdge = 12F;
            this.shadowDirectionCircleArea.KnobFrameColor = System.Drawing.Color.Gray;
            this.shadowDirectionCircleArea.Location = new System.Drawing.Point(46, 102);
            this.shadowDirectionCircleArea.Margin = new System.Windows.Forms.Padding( 0 );
            this.shadowDirectionCircleArea.MaximumSize = new System.Drawing.Size( 52, 0 );
            this.shadowDirectionCircleArea.Name = "shadowDirectionCircleArea";
            this.shadowDirectionCircleArea.SelectedItemFrameColor = System.Drawing.Color.Black;
            this.shadowDirectionCircleArea.SelectFrameColor = System.Drawing.Color.Black;
            this.shadowDirectionCircleArea.SelectFrameFillColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 128 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ) );
            this.shadowDirectionCircleArea.Size = new System.Drawing.Size( 52, 0 );
            this.shadowDirectionCircleArea.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.shadowDirectionCircleArea.TabIndex = 3;
            this.shadowDirectionCircleArea.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.shadowDirectionCircleArea.UseBackKnob = false;
            co2DVector1.X = 1D;
            co2DVector1.Y = 1D;
            this.shadowDirectionCircleArea.ZoomFactor = co2DVector1;
            // useShadowSwitchButton
            this.useShadowSwitchButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.useShadowSwitchButton.FocusCuesEnabled = false;
            this.useShadowSwitchButton.Location = new System.Drawing.Point( 46, 32 );
            this.useShadowSwitchButton.Margin = new System.Windows.Forms.Padding( 0, 2, 0, 2 );
            this.useShadowSwitchButton.MaximumSize = new System.Drawing.Size( 80, 0 );
            this.useShadowSwitchButton.Name = "useShadowSwitchButton";
            this.useShadowSwitchButton.OnBackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 22 ) ) ) ), ( (int)( ( (byte)( 125 ) ) ) ), ( (int)( ( (byte)( 202 ) ) ) ) );
            this.useShadowSwitchButton.Size = new System.Drawing.Size( 80, 0 );
            this.useShadowSwitchButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.useShadowSwitchButton.SwitchBackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 2 ) ) ) ), ( (int)( ( (byte)( 105 ) ) ) ), ( (int)( ( (byte)( 182 ) ) ) ) );
            this.useShadowSwitchButton.TabIndex = 0;
            // shadowBlurPanel
            this.shadowBlurPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.shadowBlurPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.shadowBlurPanel.Controls.Add( this.shadowBlurSlider );
            this.shadowBlurPanel.Controls.Add( this.shadowBlurIntegerInput );
            this.shadowBlurPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.shadowBlurPanel.Location = new System.Drawing.Point( 46, 66 );
            this.shadowBlurPanel.Margin = new System.Windows.Forms.Padding( 0 );
            this.shadowBlurPanel.Name = "shadowBlurPanel";
            this.shadowBlurPanel.Size = new System.Drawing.Size( 242, 28 );
            this.shadowBlurPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.shadowBlurPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.shadowBlurPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.shadowBlurPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.shadowBlurPanel.Style.GradientAngle = 90;
            this.shadowBlurPanel.TabIndex = 2;
            // shadowBlurSlider
            this.shadowBlurSlider.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.shadowBlurSlider.FocusCuesEnabled = false;
            this.shadowBlurSlider.LabelVisible = false;
            this.shadowBlurSlider.Location = new System.Drawing.Point( 68, 3 );
            this.shadowBlurSlider.Maximum = 50;
            this.shadowBlurSlider.Minimum = 1;
            this.shadowBlurSlider.Name = "shadowBlurSlider";
            this.shadowBlurSlider.Size = new System.Drawing.Size( 171, 23 );
            this.shadowBlurSlider.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.shadowBlurSlider.TabIndex = 2;
            this.shadowBlurSlider.Value = 0;
            // shadowBlurIntegerInput
            this.shadowBlurIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.shadowBlurIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.shadowBlurIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.shadowBlurIntegerInput.Location = new System.Drawing.Point( 3, 3 );
            this.shadowBlurIntegerInput.MaxValue = 50;
            this.shadowBlurIntegerInput.MinValue = 1;
            this.shadowBlurIntegerInput.Name = "shadowBlurIntegerInput";
            this.shadowBlurIntegerInput.ShowUpDown = true;
            this.shadowBlurIntegerInput.Size = new System.Drawing.Size( 61, 21 );
            this.shadowBlurIntegerInput.TabIndex = 1;
            this.shadowBlurIntegerInput.Value = 1;
            // shadowColorPickerButton
            this.shadowColorPickerButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.shadowColorPickerButton.AutoExpandOnClick = true;
            this.shadowColorPickerButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.shadowColorPickerButton.FocusCuesEnabled = false;
            this.shadowColorPickerButton.Image = ((System.Drawing.Image)(resources.GetObject("shadowColorPickerButton.Image")));
            this.shadowColorPickerButton.Location = new System.Drawing.Point(176, 30);
            this.shadowColorPickerButton.Margin = new System.Windows.Forms.Padding( 0 );
            this.shadowColorPickerButton.Name = "shadowColorPickerButton";
            this.shadowColorPickerButton.SelectedColorImageRectangle = new System.Drawing.Rectangle( 2, 2, 12, 12 );
            this.shadowColorPickerButton.Size = new System.Drawing.Size( 58, 28 );
            this.shadowColorPickerButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.shadowColorPickerButton.TabIndex = 1;
            // alphaPanel
            this.alphaPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.alphaPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.alphaPanel.Controls.Add( this.alphaSlider );
            this.alphaPanel.Controls.Add( this.alphaIntegerInput );
            this.alphaPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.alphaPanel.Location = new System.Drawing.Point( 65, 194 );
            this.alphaPanel.Margin = new System.Windows.Forms.Padding( 0 );
            this.alphaPanel.Name = "alphaPanel";
            this.alphaPanel.Size = new System.Drawing.Size( 223, 28 );
            this.alphaPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.alphaPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.alphaPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.alphaPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.alphaPanel.Style.GradientAngle = 90;
            this.alphaPanel.TabIndex = 5;
            // alphaSlider
            this.alphaSlider.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.alphaSlider.FocusCuesEnabled = false;
            this.alphaSlider.LabelVisible = false;
            this.alphaSlider.Location = new System.Drawing.Point( 68, 3 );
            this.alphaSlider.Name = "alphaSlider";
            this.alphaSlider.Size = new System.Drawing.Size( 152, 23 );
            this.alphaSlider.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.alphaSlider.TabIndex = 2;
            this.alphaSlider.Value = 0;
            // alphaIntegerInput
            this.alphaIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.alphaIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.alphaIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.alphaIntegerInput.Location = new System.Drawing.Point( 3, 3 );
            this.alphaIntegerInput.MaxValue = 100;
            this.alphaIntegerInput.MinValue = 0;
            this.alphaIntegerInput.Name = "alphaIntegerInput";
            this.alphaIntegerInput.ShowUpDown = true;
            this.alphaIntegerInput.Size = new System.Drawing.Size( 61, 21 );
            this.alphaIntegerInput.TabIndex = 1;
            this.alphaIntegerInput.Value = 1;
            // shadowLayoutGroup
            this.shadowLayoutGroup.CaptionHeight = 22;
            background3.Colors = new System.Drawing.Color[1] {
        System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(239)))))};
            this.shadowLayoutGroup.CaptionStyle.Background = background3;
            this.shadowLayoutGroup.CaptionStyle.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.shadowLayoutGroup.CaptionStyle.TextColor = System.Drawing.Color.White;
            this.shadowLayoutGroup.Height = 164;
            this.shadowLayoutGroup.Items.AddRange(new  DevComponents.DotNetBar.Layout.LayoutItemBase[4] {
        this.useShadowLayoutControlItem, this.shadowColorLayoutControlItem, this.shadowBlurLayoutControlItem, this.shadowPositionLayoutControlItem});
            this.shadowLayoutGroup.MinSize = new System.Drawing.Size( 120, 32 );
            this.shadowLayoutGroup.Name = "shadowLayoutGroup";
            this.shadowLayoutGroup.Text = "影";
            this.shadowLayoutGroup.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
            this.shadowLayoutGroup.TextPadding = new System.Windows.Forms.Padding( 6, 0, 0, 0 );
            this.shadowLayoutGroup.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.shadowLayoutGroup.Width = 100;
            this.shadowLayoutGroup.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Share;
            // useShadowLayoutControlItem
            this.useShadowLayoutControlItem.Control = this.useShadowSwitchButton;
            this.useShadowLayoutControlItem.Height = 36;
            this.useShadowLayoutControlItem.MinSize = new System.Drawing.Size( 64, 18 );
            this.useShadowLayoutControlItem.Name = "useShadowLayoutControlItem";
            this.useShadowLayoutControlItem.Text = "有効:";
            this.useShadowLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Far;
            this.useShadowLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
            this.useShadowLayoutControlItem.Width = 130;
            // shadowColorLayoutControlItem
            this.shadowColorLayoutControlItem.Control = this.shadowColorPickerButton;
            this.shadowColorLayoutControlItem.Height = 36;
            this.shadowColorLayoutControlItem.MinSize = new System.Drawing.Size( 32, 20 );
            this.shadowColorLayoutControlItem.Name = "shadowColorLayoutControlItem";
            this.shadowColorLayoutControlItem.Text = "色:";
            this.shadowColorLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Far;
            this.shadowColorLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
            this.shadowColorLayoutControlItem.Width = 66;
            this.shadowColorLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Share;
            // shadowBlurLayoutControlItem
            this.shadowBlurLayoutControlItem.Control = this.shadowBlurPanel;
            this.shadowBlurLayoutControlItem.Height = 36;
            this.shadowBlurLayoutControlItem.MinSize = new System.Drawing.Size( 32, 20 );
            this.shadowBlurLayoutControlItem.Name = "shadowBlurLayoutControlItem";
            this.shadowBlurLayoutControlItem.Text = "ブラー:";
            this.shadowBlurLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Far;
            this.shadowBlurLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
            this.shadowBlurLayoutControlItem.Width = 100;
            this.shadowBlurLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Share;
            // shadowPositionLayoutControlItem
            this.shadowPositionLayoutControlItem.Control = this.shadowDirectionCircleArea;
            this.shadowPositionLayoutControlItem.Height = 58;
            this.shadowPositionLayoutControlItem.MinSize = new System.Drawing.Size( 64, 18 );
            this.shadowPositionLayoutControlItem.Name = "shadowPositionLayoutControlItem";
            this.shadowPositionLayoutControlItem.Text = "位置:";
            this.shadowPositionLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Far;
            this.shadowPositionLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
            this.shadowPositionLayoutControlItem.Width = 33;
            this.shadowPositionLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Share;
            // effectOtherLayoutGroup
            this.effectOtherLayoutGroup.CaptionHeight = 22;
            background4.Colors = new System.Drawing.Color[1] {
        System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(239)))))};
            this.effectOtherLayoutGroup.CaptionStyle.Background = background4;
            this.effectOtherLayoutGroup.CaptionStyle.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.effectOtherLayoutGroup.CaptionStyle.TextColor = System.Drawing.Color.White;
            this.effectOtherLayoutGroup.Height = 66;
            this.effectOtherLayoutGroup.Items.AddRange(new  DevComponents.DotNetBar.Layout.LayoutItemBase[1] {
        this.alphaLayoutControlItem});
            this.effectOtherLayoutGroup.MinSize = new System.Drawing.Size( 120, 32 );
            this.effectOtherLayoutGroup.Name = "effectOtherLayoutGroup";
            this.effectOtherLayoutGroup.Text = "その他設定";
            this.effectOtherLayoutGroup.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
            this.effectOtherLayoutGroup.TextPadding = new System.Windows.Forms.Padding( 6, 0, 0, 0 );
            this.effectOtherLayoutGroup.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.effectOtherLayoutGroup.Width = 100;
            this.effectOtherLayoutGroup.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Share;
            // alphaLayoutControlItem
            this.alphaLayoutControlItem.Control = this.alphaPanel;
            this.alphaLayoutControlItem.Height = 36;
            this.alphaLayoutControlItem.MinSize = new System.Drawing.Size( 32, 20 );
            this.alphaLayoutControlItem.Name = "alphaLayoutControlItem";
            this.alphaLayoutControlItem.Text = "不透明度:";
            this.alphaLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Far;
            this.alphaLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
            this.alphaLayoutControlItem.Width = 100;
            this.alphaLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Share;
            // effectPropertySuperTabItem
            this.effectPropertySuperTabItem.AttachedControl = this.effectPropertySuperTabControlPanel;
            this.effectPropertySuperTabItem.GlobalItem = false;
            this.effectPropertySuperTabItem.Name = "effectPropertySuperTabItem";
            this.effectPropertySuperTabItem.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Yellow;
            this.effectPropertySuperTabItem.SelectedTabFont = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            superTabLinearGradientColorTable6.Colors = new System.Drawing.Color[1] {
        System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(239)))))};
            superTabItemStateColorTable6.Background = superTabLinearGradientColorTable6;
            superTabItemStateColorTable6.Text = System.Drawing.Color.White;
            superTabColorStates2.Disabled = superTabItemStateColorTable6;
            superTabLinearGradientColorTable7.Colors = new System.Drawing.Color[1] {
        System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(239)))))};
            superTabItemStateColorTable7.Background = superTabLinearGradientColorTable7;
            superTabItemStateColorTable7.Text = System.Drawing.Color.White;
            superTabColorStates2.MouseOver = superTabItemStateColorTable7;
            superTabLinearGradientColorTable8.Colors = new System.Drawing.Color[1] {
        System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(239)))))};
            superTabItemStateColorTable8.Background = superTabLinearGradientColorTable8;
            superTabItemStateColorTable8.Text = System.Drawing.Color.White;
            superTabColorStates2.Normal = superTabItemStateColorTable8;
            superTabLinearGradientColorTable9.Colors = new System.Drawing.Color[1] {
        System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(239)))))};
            superTabItemStateColorTable9.Background = superTabLinearGradientColorTable9;
            superTabItemStateColorTable9.Text = System.Drawing.Color.White;
            superTabColorStates2.Selected = superTabItemStateColorTable9;
            superTabLinearGradientColorTable10.Colors = new System.Drawing.Color[1] {
        System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(239)))))};
            superTabItemStateColorTable10.Background = superTabLinearGradientColorTable10;
            superTabItemStateColorTable10.Text = System.Drawing.Color.White;
            superTabColorStates2.SelectedMouseOver = superTabItemStateColorTable10;
            superTabItemColorTable2.Default = superTabColorStates2;
            this.effectPropertySuperTabItem.TabColor = superTabItemColorTable2;
            this.effectPropertySuperTabItem.TabFont = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.effectPropertySuperTabItem.Text = "エフェクト";
            // viewPanel
            this.viewPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.viewPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.viewPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.viewPanel.Controls.Add( this.glViewPanel );
            this.viewPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.viewPanel.Location = new System.Drawing.Point(8, 92);
            this.viewPanel.Name = "viewPanel";
            this.viewPanel.Size = new System.Drawing.Size( 684, 542 );
            this.viewPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.viewPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(0)))), ((int)(((byte)(94)))));
            this.viewPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.viewPanel.Style.BorderWidth = 0;
            this.viewPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.viewPanel.Style.GradientAngle = 90;
            this.viewPanel.TabIndex = 1;
            // glViewPanel
            this.glViewPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.glViewPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.glViewPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.glViewPanel.Controls.Add( this.fovySlider );
            this.glViewPanel.Controls.Add( this.fovyIntegerInput );
            this.glViewPanel.Controls.Add( this.fovyLabel );
            this.glViewPanel.Controls.Add( this.bgColorPickerButton );
            this.glViewPanel.Controls.Add( this.bgColorLabel );
            this.glViewPanel.Controls.Add( this.fitViewButton );
            this.glViewPanel.Controls.Add( this.resetViewButton );
            this.glViewPanel.Controls.Add( this.translateButton );
            this.glViewPanel.Controls.Add( this.zoomButton );
            this.glViewPanel.Controls.Add( this.rotateButton );
            this.glViewPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.glViewPanel.Location = new System.Drawing.Point(2, 501);
            this.glViewPanel.Name = "glViewPanel";
            this.glViewPanel.Size = new System.Drawing.Size( 680, 39 );
            this.glViewPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.glViewPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.glViewPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.glViewPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.glViewPanel.Style.GradientAngle = 90;
            this.glViewPanel.TabIndex = 0;
            // fovySlider
            this.fovySlider.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.fovySlider.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.fovySlider.FocusCuesEnabled = false;
            this.fovySlider.LabelVisible = false;
            this.fovySlider.Location = new System.Drawing.Point( 555, 9 );
            this.fovySlider.Maximum = 80;
            this.fovySlider.Minimum = 20;
            this.fovySlider.Name = "fovySlider";
            this.fovySlider.Size = new System.Drawing.Size( 122, 23 );
            this.fovySlider.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.fovySlider.TabIndex = 9;
            this.fovySlider.Value = 0;
            // fovyIntegerInput
            this.fovyIntegerInput.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.fovyIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.fovyIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.fovyIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
        }
    }
}
