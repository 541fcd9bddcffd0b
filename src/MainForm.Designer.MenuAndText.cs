using System.Windows.Forms;

namespace TorraRa
{
    public partial class MainForm : Form
    {
        // 注意: 以下のプロシージャはデザイナーで必要です。
        // 修正はデザイナーを使用して行ってください。
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevComponents.DotNetBar.Rendering.SuperTabColorTable superTabColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable superTabPanelColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable superTabPanelItemColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.fileMenuButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.newDocMenuButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.newDocumentCommand = new DevComponents.DotNetBar.Command(this.components);
            this.openDocMenuButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.openDocumentCommand = new DevComponents.DotNetBar.Command(this.components);
            this.saveDocMenuButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.saveDocumentCommand = new DevComponents.DotNetBar.Command(this.components);
            this.saveDocAsMenuButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.saveDocumentAsCommand = new DevComponents.DotNetBar.Command(this.components);
            this.saveImageMenuButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.saveImageCommand = new DevComponents.DotNetBar.Command(this.components);
            this.exitMenuButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.exitCommand = new DevComponents.DotNetBar.Command(this.components);
            this.mainMenuBar = new DevComponents.DotNetBar.Bar();
            this.editMenuButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.undoMenuButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.undoCommand = new DevComponents.DotNetBar.Command(this.components);
            this.redoMenuButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.redoCommand = new DevComponents.DotNetBar.Command(this.components);
            this.helpMenuButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.showHelpMenuButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.showHelpCommand = new DevComponents.DotNetBar.Command(this.components);
            this.aboutMenuButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.aboutCommand = new DevComponents.DotNetBar.Command(this.components);
            this.logoLabelItem = new DevComponents.DotNetBar.LabelItem();
            this.mainToolBar = new DevComponents.DotNetBar.Bar();
            this.newDocButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.loadDocButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.saveDocButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.saveImageButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.undoButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.redoButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.aboutButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.showHelpButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.propertySuperTabControl = new DevComponents.DotNetBar.SuperTabControl();
            this.textPropertySuperTabControlPanel = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.textSettingClearButton = new DevComponents.DotNetBar.ButtonX();
            this.textPropertyLayoutControl = new DevComponents.DotNetBar.Layout.LayoutControl();
            this.fontItemPanel = new DevComponents.DotNetBar.ItemPanel();
            this.fontComboBoxItem = new DevComponents.DotNetBar.ComboBoxItem();
            this.fontBoldButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.fontItalicButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.verticalSwitchButton = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.alignItemPanel = new DevComponents.DotNetBar.ItemPanel();
            this.alignLeftButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.alignCenterButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.alignRightButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.alignJustifyButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.textTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.characterSpacingPanel = new DevComponents.DotNetBar.PanelEx();
            this.characterSpacingSlider = new DevComponents.DotNetBar.Controls.Slider();
            this.characterSpacingDoubleInput = new DevComponents.Editors.DoubleInput();
            this.rowSpacingPanel = new DevComponents.DotNetBar.PanelEx();
            this.rowSpacingSlider = new DevComponents.DotNetBar.Controls.Slider();
            this.rowSpacingDoubleInput = new DevComponents.Editors.DoubleInput();
            this.textLayoutGroup = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.textLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.fontLayoutGroup = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.fontLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.textOtherLayoutGroup = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.alignLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.characterSpacingLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.rowSpacingLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.verticalLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.textPropertySuperTabItem = new DevComponents.DotNetBar.SuperTabItem();
            this.materialPropertySuperTabControlPanel = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.saveMaterialButton = new DevComponents.DotNetBar.ButtonX();
            this.materialSettingClearButton = new DevComponents.DotNetBar.ButtonX();
            this.presetMaterialButton = new DevComponents.DotNetBar.ButtonX();
            this.materialPropertyLayoutControl = new DevComponents.DotNetBar.Layout.LayoutControl();
            this.textureTranslationSquareArea = new DalvaNo.VelteTia.COSquareAreaControl();
            this.textureRotateCircleArea = new DalvaNo.VelteTia.COCircleAreaControl();
            this.specularColorPickerButton = new TorraRa.MyColorPickerButton();
            this.diffuseColorPickerButton = new TorraRa.MyColorPickerButton();
            this.ambientColorPickerButton = new TorraRa.MyColorPickerButton();
            this.light0Panel = new DevComponents.DotNetBar.PanelEx();
            this.light0CircleArea = new DalvaNo.VelteTia.COCircleAreaControl();
            this.light0ColorPickerButton = new TorraRa.MyColorPickerButton();
            this.light0SwitchButton = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.light1Panel = new DevComponents.DotNetBar.PanelEx();
            this.light1CircleArea = new DalvaNo.VelteTia.COCircleAreaControl();
            this.light1ColorPickerButton = new TorraRa.MyColorPickerButton();
            this.light1SwitchButton = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.light2Panel = new DevComponents.DotNetBar.PanelEx();
            this.light2CircleArea = new DalvaNo.VelteTia.COCircleAreaControl();
            this.light2ColorPickerButton = new TorraRa.MyColorPickerButton();
            this.light2SwitchButton = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.light3Panel = new DevComponents.DotNetBar.PanelEx();
            this.light3CircleArea = new DalvaNo.VelteTia.COCircleAreaControl();
            this.light3ColorPickerButton = new TorraRa.MyColorPickerButton();
            this.light3SwitchButton = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.shininessPanel = new DevComponents.DotNetBar.PanelEx();
            this.shininessSlider = new DevComponents.DotNetBar.Controls.Slider();
            this.shininessIntegerInput = new DevComponents.Editors.IntegerInput();
            this.texturePanel = new DevComponents.DotNetBar.PanelEx();
            this.textureFileBrowseButton = new DevComponents.DotNetBar.ButtonX();
            this.textureClearButton = new DevComponents.DotNetBar.ButtonX();
            this.texturePresetButton = new DevComponents.DotNetBar.ButtonX();
            this.textureFileDropMessageLabel = new DevComponents.DotNetBar.LabelX();
            this.textureInnerPanel = new DevComponents.DotNetBar.PanelEx();
            this.textureScalePanel = new DevComponents.DotNetBar.PanelEx();
            this.textureScaleSlider = new DevComponents.DotNetBar.Controls.Slider();
            this.textureScaleDoubleInput = new DevComponents.Editors.DoubleInput();
            this.lightLayoutGroup = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.light0LayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.light1LayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.light2LayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.light3LayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.surfaceLayoutGroup = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.ambientLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.diffuseLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.specularLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.shininessLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.textureLayoutGroup = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.textureLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.textureRotateControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.textureTranslationLayoutControl = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.textureScaleLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.materialPropertySuperTabItem = new DevComponents.DotNetBar.SuperTabItem();
            this.geometryPropertySuperTabControlPanel = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.geometrySettingClearButton = new DevComponents.DotNetBar.ButtonX();
            this.geometryPropertyLayoutControl = new DevComponents.DotNetBar.Layout.LayoutControl();
            this.bevelDistancePanel = new DevComponents.DotNetBar.PanelEx();
            this.bevelDistanceSlider = new DevComponents.DotNetBar.Controls.Slider();
            this.bevelDistanceIntegerInput = new DevComponents.Editors.IntegerInput();
            this.bevelOffsetPanel = new DevComponents.DotNetBar.PanelEx();
            this.bevelOffsetSlider = new DevComponents.DotNetBar.Controls.Slider();
            this.bevelOffsetIntegerInput = new DevComponents.Editors.IntegerInput();
            this.bevelTypePanel = new DevComponents.DotNetBar.PanelEx();
            this.bevelTypeSunkenBezierRadioButton = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.bevelTypeConvexBezierRadioButton = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.bevelTypeLinearRadioButton = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.useBevelSwitchButton = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.thicknessPanel = new DevComponents.DotNetBar.PanelEx();
            this.thicknessSlider = new DevComponents.DotNetBar.Controls.Slider();
            this.thicknessIntegerInput = new DevComponents.Editors.IntegerInput();
            this.finenessPanel = new DevComponents.DotNetBar.PanelEx();
            this.finenessSlider = new DevComponents.DotNetBar.Controls.Slider();
            this.finenessIntegerInput = new DevComponents.Editors.IntegerInput();
            this.smoothDegreePanel = new DevComponents.DotNetBar.PanelEx();
            this.smoothDegreeSlider = new DevComponents.DotNetBar.Controls.Slider();
            this.smoothDegreeDoubleInput = new DevComponents.Editors.DoubleInput();
            this.boldnessPanel = new DevComponents.DotNetBar.PanelEx();
            this.boldnessSlider = new DevComponents.DotNetBar.Controls.Slider();
            this.boldnessIntegerInput = new DevComponents.Editors.IntegerInput();
            this.flatShadingSwitchButton = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.geometryBevelLayoutGroup = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.useBevelLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.bevelTypeLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.bevelOffsetLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.bevelDistanceLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.geometryOtherLayoutGroup = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.boldnessLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.thicknessLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.finenessLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.smoothDegreeLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.flatShadingLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.geometryPropertySuperTabItem = new DevComponents.DotNetBar.SuperTabItem();
            this.effectPropertySuperTabControlPanel = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.effectSetttingClearButton = new DevComponents.DotNetBar.ButtonX();
            this.effectPropertyLayoutControl = new DevComponents.DotNetBar.Layout.LayoutControl();
            this.shadowDirectionCircleArea = new DalvaNo.VelteTia.COCircleAreaControl();
            this.useShadowSwitchButton = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.shadowBlurPanel = new DevComponents.DotNetBar.PanelEx();
            this.shadowBlurSlider = new DevComponents.DotNetBar.Controls.Slider();
            this.shadowBlurIntegerInput = new DevComponents.Editors.IntegerInput();
            this.shadowColorPickerButton = new TorraRa.MyColorPickerButton();
            this.alphaPanel = new DevComponents.DotNetBar.PanelEx();
            this.alphaSlider = new DevComponents.DotNetBar.Controls.Slider();
            this.alphaIntegerInput = new DevComponents.Editors.IntegerInput();
            this.shadowLayoutGroup = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.useShadowLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.shadowColorLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.shadowBlurLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.shadowPositionLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.effectOtherLayoutGroup = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.alphaLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.effectPropertySuperTabItem = new DevComponents.DotNetBar.SuperTabItem();
            this.viewPanel = new DevComponents.DotNetBar.PanelEx();
            this.glViewPanel = new DevComponents.DotNetBar.PanelEx();
            this.fovySlider = new DevComponents.DotNetBar.Controls.Slider();
            this.fovyIntegerInput = new DevComponents.Editors.IntegerInput();
            this.fovyLabel = new DevComponents.DotNetBar.LabelX();
            this.bgColorPickerButton = new TorraRa.MyColorPickerButton();
            this.bgColorLabel = new DevComponents.DotNetBar.LabelX();
            this.fitViewButton = new DevComponents.DotNetBar.ButtonX();
            this.resetViewButton = new DevComponents.DotNetBar.ButtonX();
            this.translateButton = new DevComponents.DotNetBar.ButtonX();
            this.zoomButton = new DevComponents.DotNetBar.ButtonX();
            this.rotateButton = new DevComponents.DotNetBar.ButtonX();
            this.smoothLayoutControlItem = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.mainMenuBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainToolBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertySuperTabControl)).BeginInit();
            this.propertySuperTabControl.SuspendLayout();
            this.textPropertySuperTabControlPanel.SuspendLayout();
            this.textPropertyLayoutControl.SuspendLayout();
            this.characterSpacingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.characterSpacingDoubleInput)).BeginInit();
            this.rowSpacingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowSpacingDoubleInput)).BeginInit();
            this.materialPropertySuperTabControlPanel.SuspendLayout();
            this.materialPropertyLayoutControl.SuspendLayout();
            this.light0Panel.SuspendLayout();
            this.light1Panel.SuspendLayout();
            this.light2Panel.SuspendLayout();
            this.light3Panel.SuspendLayout();
            this.shininessPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shininessIntegerInput)).BeginInit();
            this.texturePanel.SuspendLayout();
            this.textureScalePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textureScaleDoubleInput)).BeginInit();
            this.geometryPropertySuperTabControlPanel.SuspendLayout();
            this.geometryPropertyLayoutControl.SuspendLayout();
            this.bevelDistancePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bevelDistanceIntegerInput)).BeginInit();
            this.bevelOffsetPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bevelOffsetIntegerInput)).BeginInit();
            this.bevelTypePanel.SuspendLayout();
            this.thicknessPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thicknessIntegerInput)).BeginInit();
            this.finenessPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.finenessIntegerInput)).BeginInit();
            this.smoothDegreePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smoothDegreeDoubleInput)).BeginInit();
            this.boldnessPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.boldnessIntegerInput)).BeginInit();
            this.effectPropertySuperTabControlPanel.SuspendLayout();
            this.effectPropertyLayoutControl.SuspendLayout();
            this.shadowBlurPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowBlurIntegerInput)).BeginInit();
            this.alphaPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alphaIntegerInput)).BeginInit();
            this.viewPanel.SuspendLayout();
            this.glViewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fovyIntegerInput)).BeginInit();
            this.SuspendLayout();
            // styleManager1
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2013;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))));
            // fileMenuButtonItem
            this.fileMenuButtonItem.ForeColor = System.Drawing.Color.White;
            this.fileMenuButtonItem.Name = "fileMenuButtonItem";
            this.fileMenuButtonItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.newDocMenuButtonItem,
            this.openDocMenuButtonItem,
            this.saveDocMenuButtonItem,
            this.saveDocAsMenuButtonItem,
            this.saveImageMenuButtonItem,
            this.exitMenuButtonItem});
            this.fileMenuButtonItem.Text = "ファイル(&F)";
            // newDocMenuButtonItem
            this.newDocMenuButtonItem.Command = this.newDocumentCommand;
            this.newDocMenuButtonItem.Name = "newDocMenuButtonItem";
            this.newDocMenuButtonItem.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlN);
            this.newDocMenuButtonItem.Text = "新規作成(&N)...";
            // newDocumentCommand
            this.newDocumentCommand.Name = "newDocumentCommand";
            // openDocMenuButtonItem
            this.openDocMenuButtonItem.Command = this.openDocumentCommand;
            this.openDocMenuButtonItem.Name = "openDocMenuButtonItem";
            this.openDocMenuButtonItem.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlO);
            this.openDocMenuButtonItem.Text = "開く(&O)...";
            // openDocumentCommand
            this.openDocumentCommand.Name = "openDocumentCommand";
            // saveDocMenuButtonItem
            this.saveDocMenuButtonItem.Command = this.saveDocumentCommand;
            this.saveDocMenuButtonItem.Image = global::TorraRa.Properties.Resources.saveDocumentSmall;
            this.saveDocMenuButtonItem.Name = "saveDocMenuButtonItem";
            this.saveDocMenuButtonItem.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlS);
            this.saveDocMenuButtonItem.Text = "上書き保存(&S)";
            // saveDocumentCommand
            this.saveDocumentCommand.Name = "saveDocumentCommand";
            // saveDocAsMenuButtonItem
            this.saveDocAsMenuButtonItem.Command = this.saveDocumentAsCommand;
            this.saveDocAsMenuButtonItem.Name = "saveDocAsMenuButtonItem";
            this.saveDocAsMenuButtonItem.Text = "名前を付けて保存(&A)...";
            // saveDocumentAsCommand
            this.saveDocumentAsCommand.Name = "saveDocumentAsCommand";
            // saveImageMenuButtonItem
            this.saveImageMenuButtonItem.BeginGroup = true;
            this.saveImageMenuButtonItem.Command = this.saveImageCommand;
            this.saveImageMenuButtonItem.Image = global::TorraRa.Properties.Resources.saveImageSmall;
            this.saveImageMenuButtonItem.Name = "saveImageMenuButtonItem";
            this.saveImageMenuButtonItem.Text = "イメージ保存(&I)...";
            // saveImageCommand
            this.saveImageCommand.Name = "saveImageCommand";
            // exitMenuButtonItem
            this.exitMenuButtonItem.BeginGroup = true;
            this.exitMenuButtonItem.Command = this.exitCommand;
            this.exitMenuButtonItem.Name = "exitMenuButtonItem";
            this.exitMenuButtonItem.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.AltF4);
            this.exitMenuButtonItem.Text = "終了(&X)";
            // exitCommand
            this.exitCommand.Name = "exitCommand";
            // mainMenuBar
            this.mainMenuBar.AccessibleDescription = "DotNetBar Bar (mainMenuBar)";
            this.mainMenuBar.AccessibleName = "DotNetBar Bar";
            this.mainMenuBar.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.mainMenuBar.AlwaysDisplayKeyAccelerators = true;
            this.mainMenuBar.AntiAlias = true;
            this.mainMenuBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.mainMenuBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.mainMenuBar.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.mainMenuBar.IsMaximized = false;
            this.mainMenuBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.fileMenuButtonItem,
            this.editMenuButtonItem,
            this.helpMenuButtonItem,
            this.logoLabelItem});
            this.mainMenuBar.Location = new System.Drawing.Point(0, 0);
            this.mainMenuBar.MenuBar = true;
            this.mainMenuBar.Name = "mainMenuBar";
            this.mainMenuBar.Size = new System.Drawing.Size(1008, 28);
            this.mainMenuBar.Stretch = true;
            this.mainMenuBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.mainMenuBar.TabIndex = 4;
            this.mainMenuBar.TabStop = false;
            // editMenuButtonItem
            this.editMenuButtonItem.ForeColor = System.Drawing.Color.White;
            this.editMenuButtonItem.Name = "editMenuButtonItem";
            this.editMenuButtonItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.undoMenuButtonItem,
            this.redoMenuButtonItem});
            this.editMenuButtonItem.Text = "編集(&E)";
            // undoMenuButtonItem
            this.undoMenuButtonItem.Command = this.undoCommand;
            this.undoMenuButtonItem.Image = global::TorraRa.Properties.Resources.undoSmall;
            this.undoMenuButtonItem.Name = "undoMenuButtonItem";
            this.undoMenuButtonItem.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.undoMenuButtonItem.Text = "元に戻す(&U)";
            // undoCommand
            this.undoCommand.Name = "undoCommand";
            // redoMenuButtonItem
            this.redoMenuButtonItem.Command = this.redoCommand;
            this.redoMenuButtonItem.Image = global::TorraRa.Properties.Resources.redoSmall;
            this.redoMenuButtonItem.Name = "redoMenuButtonItem";
            this.redoMenuButtonItem.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.redoMenuButtonItem.Text = "やり直す(&R)";
            // redoCommand
            this.redoCommand.Name = "redoCommand";
            // helpMenuButtonItem
            this.helpMenuButtonItem.ForeColor = System.Drawing.Color.White;
            this.helpMenuButtonItem.Name = "helpMenuButtonItem";
            this.helpMenuButtonItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.showHelpMenuButtonItem,
            this.aboutMenuButtonItem});
            this.helpMenuButtonItem.Text = "ヘルプ(&H)";
            // showHelpMenuButtonItem
            this.showHelpMenuButtonItem.Command = this.showHelpCommand;
            this.showHelpMenuButtonItem.Image = global::TorraRa.Properties.Resources.helpSmall;
            this.showHelpMenuButtonItem.Name = "showHelpMenuButtonItem";
            this.showHelpMenuButtonItem.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlF1);
            this.showHelpMenuButtonItem.Text = "ヘルプの表示(&V)";
            // showHelpCommand
            this.showHelpCommand.Name = "showHelpCommand";
            // aboutMenuButtonItem
            this.aboutMenuButtonItem.Command = this.aboutCommand;
            this.aboutMenuButtonItem.Image = global::TorraRa.Properties.Resources.aboutSmall;
            this.aboutMenuButtonItem.Name = "aboutMenuButtonItem";
            this.aboutMenuButtonItem.Text = "バージョン情報(&A)...";
            // aboutCommand
            this.aboutCommand.Name = "aboutCommand";
            // logoLabelItem
            this.logoLabelItem.Image = global::TorraRa.Properties.Resources.logomini;
            this.logoLabelItem.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.logoLabelItem.Name = "logoLabelItem";
            // mainToolBar
            this.mainToolBar.AntiAlias = true;
            this.mainToolBar.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.mainToolBar.IsMaximized = false;
            this.mainToolBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.newDocButtonItem,
            this.loadDocButtonItem,
            this.saveDocButtonItem,
            this.saveImageButtonItem,
            this.undoButtonItem,
            this.redoButtonItem,
            this.aboutButtonItem,
            this.showHelpButtonItem});
            this.mainToolBar.ItemSpacing = 2;
            this.mainToolBar.Location = new System.Drawing.Point(0, 28);
            this.mainToolBar.Name = "mainToolBar";
            this.mainToolBar.PaddingLeft = 8;
            this.mainToolBar.PaddingTop = 8;
            this.mainToolBar.Size = new System.Drawing.Size(617, 58);
            this.mainToolBar.Stretch = true;
            this.mainToolBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.mainToolBar.TabIndex = 12;
            this.mainToolBar.TabStop = false;
            // newDocButtonItem
            this.newDocButtonItem.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.newDocButtonItem.Command = this.newDocumentCommand;
            this.newDocButtonItem.FixedSize = new System.Drawing.Size(74, 48);
            this.newDocButtonItem.HoverImage = global::TorraRa.Properties.Resources.newDocumentOver;
            this.newDocButtonItem.Image = global::TorraRa.Properties.Resources.newDocument;
            this.newDocButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.newDocButtonItem.Name = "newDocButtonItem";
            this.newDocButtonItem.PressedImage = global::TorraRa.Properties.Resources.newDocumentPush;
            this.newDocButtonItem.Tooltip = "新規作成";
            // loadDocButtonItem
            this.loadDocButtonItem.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.loadDocButtonItem.Command = this.openDocumentCommand;
            this.loadDocButtonItem.FixedSize = new System.Drawing.Size(74, 48);
            this.loadDocButtonItem.HoverImage = global::TorraRa.Properties.Resources.openDocumentOver;
            this.loadDocButtonItem.Image = global::TorraRa.Properties.Resources.openDocument;
            this.loadDocButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.loadDocButtonItem.Name = "loadDocButtonItem";
            this.loadDocButtonItem.PressedImage = global::TorraRa.Properties.Resources.openDocumentPush;
            this.loadDocButtonItem.Tooltip = "開く";
            // saveDocButtonItem
            this.saveDocButtonItem.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.saveDocButtonItem.Command = this.saveDocumentCommand;
            this.saveDocButtonItem.FixedSize = new System.Drawing.Size(74, 48);
            this.saveDocButtonItem.HoverImage = global::TorraRa.Properties.Resources.saveDocumentOver;
            this.saveDocButtonItem.Image = global::TorraRa.Properties.Resources.saveDocument;
            this.saveDocButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.saveDocButtonItem.Name = "saveDocButtonItem";
            this.saveDocButtonItem.PressedImage = global::TorraRa.Properties.Resources.saveDocumentPush;
            this.saveDocButtonItem.Tooltip = "保存";
            // saveImageButtonItem
            this.saveImageButtonItem.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.saveImageButtonItem.Command = this.saveImageCommand;
            this.saveImageButtonItem.FixedSize = new System.Drawing.Size(74, 48);
            this.saveImageButtonItem.HoverImage = global::TorraRa.Properties.Resources.saveImageOver;
            this.saveImageButtonItem.Image = global::TorraRa.Properties.Resources.saveImage;
            this.saveImageButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.saveImageButtonItem.Name = "saveImageButtonItem";
            this.saveImageButtonItem.PressedImage = global::TorraRa.Properties.Resources.saveImagePush;
            this.saveImageButtonItem.Tooltip = "イメージ保存";
            // undoButtonItem
            this.undoButtonItem.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.undoButtonItem.Command = this.undoCommand;
            this.undoButtonItem.FixedSize = new System.Drawing.Size(74, 48);
            this.undoButtonItem.HoverImage = global::TorraRa.Properties.Resources.undoOver;
            this.undoButtonItem.Image = global::TorraRa.Properties.Resources.undo;
            this.undoButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.undoButtonItem.Name = "undoButtonItem";
            this.undoButtonItem.PressedImage = global::TorraRa.Properties.Resources.undoPush;
            this.undoButtonItem.Tooltip = "元に戻す";
            // redoButtonItem
            this.redoButtonItem.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.redoButtonItem.Command = this.redoCommand;
            this.redoButtonItem.FixedSize = new System.Drawing.Size(74, 48);
            this.redoButtonItem.HoverImage = global::TorraRa.Properties.Resources.redoOver;
            this.redoButtonItem.Image = global::TorraRa.Properties.Resources.redo;
            this.redoButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.redoButtonItem.Name = "redoButtonItem";
            this.redoButtonItem.PressedImage = global::TorraRa.Properties.Resources.redoPush;
            this.redoButtonItem.Tooltip = "やり直し";
            // aboutButtonItem
            this.aboutButtonItem.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.aboutButtonItem.Command = this.aboutCommand;
            this.aboutButtonItem.FixedSize = new System.Drawing.Size(74, 48);
            this.aboutButtonItem.HoverImage = global::TorraRa.Properties.Resources.aboutOver;
            this.aboutButtonItem.Image = global::TorraRa.Properties.Resources.about;
            this.aboutButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.aboutButtonItem.Name = "aboutButtonItem";
            this.aboutButtonItem.PressedImage = global::TorraRa.Properties.Resources.aboutPush;
            this.aboutButtonItem.Tooltip = "バージョン情報";
            // showHelpButtonItem
            this.showHelpButtonItem.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.showHelpButtonItem.Command = this.showHelpCommand;
            this.showHelpButtonItem.FixedSize = new System.Drawing.Size(74, 48);
            this.showHelpButtonItem.HoverImage = global::TorraRa.Properties.Resources.helpOver;
            this.showHelpButtonItem.Image = global::TorraRa.Properties.Resources.help;
            this.showHelpButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.showHelpButtonItem.Name = "showHelpButtonItem";
            this.showHelpButtonItem.PressedImage = global::TorraRa.Properties.Resources.helpPush;
            this.showHelpButtonItem.Tooltip = "ヘルプの表示";
            // propertySuperTabControl
            this.propertySuperTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertySuperTabControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.propertySuperTabControl.ControlBox.CloseBox.Name = "";
            this.propertySuperTabControl.ControlBox.MenuBox.Name = "";
            this.propertySuperTabControl.ControlBox.Name = "";
            this.propertySuperTabControl.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.propertySuperTabControl.ControlBox.MenuBox,
            this.propertySuperTabControl.ControlBox.CloseBox});
            this.propertySuperTabControl.ControlBox.Visible = false;
            this.propertySuperTabControl.Controls.Add(this.textPropertySuperTabControlPanel);
            this.propertySuperTabControl.Controls.Add(this.materialPropertySuperTabControlPanel);
            this.propertySuperTabControl.Controls.Add(this.geometryPropertySuperTabControlPanel);
            this.propertySuperTabControl.Controls.Add(this.effectPropertySuperTabControlPanel);
            this.propertySuperTabControl.ForeColor = System.Drawing.Color.Black;
            this.propertySuperTabControl.Location = new System.Drawing.Point(700, 61);
            this.propertySuperTabControl.Name = "propertySuperTabControl";
            this.propertySuperTabControl.ReorderTabsEnabled = false;
            this.propertySuperTabControl.SelectedTabFont = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.propertySuperTabControl.SelectedTabIndex = 0;
            this.propertySuperTabControl.Size = new System.Drawing.Size(300, 573);
            this.propertySuperTabControl.TabFont = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.propertySuperTabControl.TabHorizontalSpacing = 1;
            this.propertySuperTabControl.TabIndex = 0;
            this.propertySuperTabControl.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.textPropertySuperTabItem,
            this.materialPropertySuperTabItem,
            this.effectPropertySuperTabItem,
            this.geometryPropertySuperTabItem});
            superTabLinearGradientColorTable1.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(240, 240, 240)};
            superTabColorTable1.Background = superTabLinearGradientColorTable1;
            this.propertySuperTabControl.TabStripColor = superTabColorTable1;
            this.propertySuperTabControl.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.OneNote2007;
            // textPropertySuperTabControlPanel
            this.textPropertySuperTabControlPanel.Controls.Add(this.textSettingClearButton);
            this.textPropertySuperTabControlPanel.Controls.Add(this.textPropertyLayoutControl);
            this.textPropertySuperTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textPropertySuperTabControlPanel.Location = new System.Drawing.Point(0, 39);
            this.textPropertySuperTabControlPanel.Name = "textPropertySuperTabControlPanel";
            superTabPanelColorTable1.Default = superTabPanelItemColorTable1;
            superTabPanelColorTable1.Default.InnerBorder = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(159)))), ((int)(((byte)(19)))));
            superTabPanelColorTable1.Default.OuterBorder = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(159)))), ((int)(((byte)(19)))));
            this.textPropertySuperTabControlPanel.PanelColor = superTabPanelColorTable1;
            this.textPropertySuperTabControlPanel.Size = new System.Drawing.Size(300, 534);
            this.textPropertySuperTabControlPanel.TabIndex = 1;
            this.textPropertySuperTabControlPanel.TabItem = this.textPropertySuperTabItem;
            // textSettingClearButton
            this.textSettingClearButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.textSettingClearButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.textSettingClearButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OfficeAlwaysWhite;
            this.textSettingClearButton.FocusCuesEnabled = false;
            this.textSettingClearButton.Image = ((System.Drawing.Image)(resources.GetObject("textSettingClearButton.Image")));
            this.textSettingClearButton.Location = new System.Drawing.Point(223, 2);
            this.textSettingClearButton.Name = "textSettingClearButton";
            this.textSettingClearButton.Size = new System.Drawing.Size(74, 23);
            this.textSettingClearButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.textSettingClearButton.TabIndex = 19;
            this.textSettingClearButton.Text = "設定クリア";
            // textPropertyLayoutControl
            this.textPropertyLayoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textPropertyLayoutControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.textPropertyLayoutControl.Controls.Add(this.fontItemPanel);
            this.textPropertyLayoutControl.Controls.Add(this.verticalSwitchButton);
            this.textPropertyLayoutControl.Controls.Add(this.alignItemPanel);
            this.textPropertyLayoutControl.Controls.Add(this.textTextBox);
            this.textPropertyLayoutControl.Controls.Add(this.characterSpacingPanel);
            this.textPropertyLayoutControl.Controls.Add(this.rowSpacingPanel);
            this.textPropertyLayoutControl.ForeColor = System.Drawing.Color.Black;
            this.textPropertyLayoutControl.Location = new System.Drawing.Point(2, 26);
            this.textPropertyLayoutControl.Name = "textPropertyLayoutControl";
            this.textPropertyLayoutControl.RootGroup.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.textLayoutGroup,
            this.fontLayoutGroup,
            this.textOtherLayoutGroup});
            this.textPropertyLayoutControl.Size = new System.Drawing.Size(296, 506);
            this.textPropertyLayoutControl.TabIndex = 0;
            // fontItemPanel
            this.fontItemPanel.BackgroundStyle.BorderColor = System.Drawing.Color.Transparent;
            this.fontItemPanel.BackgroundStyle.Class = "ItemPanel";
            this.fontItemPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.fontItemPanel.ContainerControlProcessDialogKey = true;
            this.fontItemPanel.DragDropSupport = true;
            this.fontItemPanel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fontItemPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.fontComboBoxItem,
            this.fontBoldButtonItem,
            this.fontItalicButtonItem});
            this.fontItemPanel.ItemSpacing = 2;
            this.fontItemPanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.fontItemPanel.Location = new System.Drawing.Point(8, 160);
            this.fontItemPanel.Margin = new System.Windows.Forms.Padding(0);
            this.fontItemPanel.Name = "fontItemPanel";
            this.fontItemPanel.ReserveLeftSpace = false;
            this.fontItemPanel.Size = new System.Drawing.Size(280, 28);
            this.fontItemPanel.TabIndex = 2;
            // fontComboBoxItem
            this.fontComboBoxItem.ComboWidth = 202;
            this.fontComboBoxItem.DropDownHeight = 400;
            this.fontComboBoxItem.ItemHeight = 18;
            this.fontComboBoxItem.Name = "fontComboBoxItem";
            // fontBoldButtonItem
            this.fontBoldButtonItem.AutoCheckOnClick = true;
            this.fontBoldButtonItem.ColorTable = DevComponents.DotNetBar.eButtonColor.OfficeAlwaysWhite;
            this.fontBoldButtonItem.FixedSize = new System.Drawing.Size(24, 24);
            this.fontBoldButtonItem.Image = global::TorraRa.Properties.Resources.fontBold;
            this.fontBoldButtonItem.Name = "fontBoldButtonItem";
            this.fontBoldButtonItem.Tooltip = "ボールド";
            // fontItalicButtonItem
            this.fontItalicButtonItem.AutoCheckOnClick = true;
            this.fontItalicButtonItem.ColorTable = DevComponents.DotNetBar.eButtonColor.OfficeAlwaysWhite;
            this.fontItalicButtonItem.FixedSize = new System.Drawing.Size(24, 24);
            this.fontItalicButtonItem.Image = global::TorraRa.Properties.Resources.fontItalic;
            this.fontItalicButtonItem.Name = "fontItalicButtonItem";
            this.fontItalicButtonItem.Tooltip = "イタリック";
            // verticalSwitchButton
            this.verticalSwitchButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.verticalSwitchButton.FocusCuesEnabled = false;
            this.verticalSwitchButton.Location = new System.Drawing.Point(54, 336);
            this.verticalSwitchButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.verticalSwitchButton.MaximumSize = new System.Drawing.Size(80, 0);
            this.verticalSwitchButton.Name = "verticalSwitchButton";
            this.verticalSwitchButton.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(125)))), ((int)(((byte)(202)))));
            this.verticalSwitchButton.Size = new System.Drawing.Size(80, 24);
            this.verticalSwitchButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.verticalSwitchButton.SwitchBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(105)))), ((int)(((byte)(182)))));
            this.verticalSwitchButton.TabIndex = 7;
            // alignItemPanel
            this.alignItemPanel.BackgroundStyle.BorderColor = System.Drawing.Color.Transparent;
            this.alignItemPanel.BackgroundStyle.Class = "ItemPanel";
            this.alignItemPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.alignItemPanel.ContainerControlProcessDialogKey = true;
            this.alignItemPanel.DragDropSupport = true;
            this.alignItemPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.alignLeftButtonItem,
            this.alignCenterButtonItem,
            this.alignRightButtonItem,
            this.alignJustifyButtonItem});
            this.alignItemPanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.alignItemPanel.Location = new System.Drawing.Point(54, 226);
            this.alignItemPanel.Margin = new System.Windows.Forms.Padding(0);
            this.alignItemPanel.Name = "alignItemPanel";
            this.alignItemPanel.ReserveLeftSpace = false;
            this.alignItemPanel.Size = new System.Drawing.Size(234, 28);
            this.alignItemPanel.TabIndex = 4;
            this.alignItemPanel.Text = "itemPanel2";
            // alignLeftButtonItem
            this.alignLeftButtonItem.AutoCheckOnClick = true;
            this.alignLeftButtonItem.ColorTable = DevComponents.DotNetBar.eButtonColor.OfficeAlwaysWhite;
            this.alignLeftButtonItem.FixedSize = new System.Drawing.Size(24, 24);
            this.alignLeftButtonItem.Image = global::TorraRa.Properties.Resources.alignLeft;
            this.alignLeftButtonItem.Name = "alignLeftButtonItem";
            // alignCenterButtonItem
            this.alignCenterButtonItem.AutoCheckOnClick = true;
            this.alignCenterButtonItem.ColorTable = DevComponents.DotNetBar.eButtonColor.OfficeAlwaysWhite;
            this.alignCenterButtonItem.FixedSize = new System.Drawing.Size(24, 24);
            this.alignCenterButtonItem.Image = global::TorraRa.Properties.Resources.alignCenter;
            this.alignCenterButtonItem.Name = "alignCenterButtonItem";
            // alignRightButtonItem
            this.alignRightButtonItem.AutoCheckOnClick = true;
            this.alignRightButtonItem.ColorTable = DevComponents.DotNetBar.eButtonColor.OfficeAlwaysWhite;
            this.alignRightButtonItem.FixedSize = new System.Drawing.Size(24, 24);
            this.alignRightButtonItem.Image = global::TorraRa.Properties.Resources.alignRight;
            this.alignRightButtonItem.Name = "alignRightButtonItem";
            // alignJustifyButtonItem
            this.alignJustifyButtonItem.AutoCheckOnClick = true;
            this.alignJustifyButtonItem.ColorTable = DevComponents.DotNetBar.eButtonColor.OfficeAlwaysWhite;
            this.alignJustifyButtonItem.FixedSize = new System.Drawing.Size(24, 24);
            this.alignJustifyButtonItem.Image = global::TorraRa.Properties.Resources.alignJustify;
            this.alignJustifyButtonItem.Name = "alignJustifyButtonItem";
            // textTextBox
            this.textTextBox.AcceptsReturn = true;
            this.textTextBox.BackColor = System.Drawing.Color.White;
            this.textTextBox.Border.Class = "TextBoxBorder";
            this.textTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textTextBox.DisabledBackColor = System.Drawing.Color.White;
            this.textTextBox.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textTextBox.ForeColor = System.Drawing.Color.Black;
            this.textTextBox.Location = new System.Drawing.Point(11, 33);
            this.textTextBox.Multiline = true;
            this.textTextBox.Name = "textTextBox";
            this.textTextBox.PreventEnterBeep = true;
            this.textTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textTextBox.Size = new System.Drawing.Size(274, 84);
            this.textTextBox.TabIndex = 0;
            this.textTextBox.WordWrap = false;
            // characterSpacingPanel
            this.characterSpacingPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.characterSpacingPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.characterSpacingPanel.Controls.Add(this.characterSpacingSlider);
            this.characterSpacingPanel.Controls.Add(this.characterSpacingDoubleInput);
            this.characterSpacingPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.characterSpacingPanel.Location = new System.Drawing.Point(54, 262);
            this.characterSpacingPanel.Margin = new System.Windows.Forms.Padding(0);
            this.characterSpacingPanel.Name = "characterSpacingPanel";
            this.characterSpacingPanel.Size = new System.Drawing.Size(234, 28);
            this.characterSpacingPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.characterSpacingPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.characterSpacingPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.characterSpacingPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.characterSpacingPanel.Style.GradientAngle = 90;
            this.characterSpacingPanel.TabIndex = 5;
            // characterSpacingSlider
            this.characterSpacingSlider.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.characterSpacingSlider.FocusCuesEnabled = false;
            this.characterSpacingSlider.LabelVisible = false;
            this.characterSpacingSlider.Location = new System.Drawing.Point(68, 3);
            this.characterSpacingSlider.Maximum = 20000;
            this.characterSpacingSlider.Minimum = -10000;
            this.characterSpacingSlider.Name = "characterSpacingSlider";
            this.characterSpacingSlider.Size = new System.Drawing.Size(163, 23);
            this.characterSpacingSlider.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.characterSpacingSlider.TabIndex = 2;
            this.characterSpacingSlider.Value = 0;
            // characterSpacingDoubleInput
            this.characterSpacingDoubleInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.characterSpacingDoubleInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.characterSpacingDoubleInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.characterSpacingDoubleInput.Increment = 1D;
            this.characterSpacingDoubleInput.Location = new System.Drawing.Point(3, 3);
            this.characterSpacingDoubleInput.MaxValue = 200D;
            this.characterSpacingDoubleInput.MinValue = -100D;
            this.characterSpacingDoubleInput.Name = "characterSpacingDoubleInput";
            this.characterSpacingDoubleInput.ShowUpDown = true;
            this.characterSpacingDoubleInput.Size = new System.Drawing.Size(61, 21);
            this.characterSpacingDoubleInput.TabIndex = 1;
            this.characterSpacingDoubleInput.Value = 1D;
            // rowSpacingPanel
            this.rowSpacingPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.rowSpacingPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.rowSpacingPanel.Controls.Add(this.rowSpacingSlider);
            this.rowSpacingPanel.Controls.Add(this.rowSpacingDoubleInput);
            this.rowSpacingPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.rowSpacingPanel.Location = new System.Drawing.Point(54, 298);
            this.rowSpacingPanel.Margin = new System.Windows.Forms.Padding(0);
            this.rowSpacingPanel.Name = "rowSpacingPanel";
            this.rowSpacingPanel.Size = new System.Drawing.Size(234, 28);
            this.rowSpacingPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.rowSpacingPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.rowSpacingPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.rowSpacingPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.rowSpacingPanel.Style.GradientAngle = 90;
            this.rowSpacingPanel.TabIndex = 6;
            // rowSpacingSlider
            this.rowSpacingSlider.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rowSpacingSlider.FocusCuesEnabled = false;
            this.rowSpacingSlider.LabelVisible = false;
            this.rowSpacingSlider.Location = new System.Drawing.Point(68, 3);
            this.rowSpacingSlider.Maximum = 20000;
            this.rowSpacingSlider.Minimum = -10000;
            this.rowSpacingSlider.Name = "rowSpacingSlider";
            this.rowSpacingSlider.Size = new System.Drawing.Size(163, 23);
            this.rowSpacingSlider.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.rowSpacingSlider.TabIndex = 2;
            this.rowSpacingSlider.Value = 0;
            // rowSpacingDoubleInput
            this.rowSpacingDoubleInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.rowSpacingDoubleInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rowSpacingDoubleInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.rowSpacingDoubleInput.Increment = 1D;
            this.rowSpacingDoubleInput.Location = new System.Drawing.Point(3, 3);
            this.rowSpacingDoubleInput.MaxValue = 200D;
            this.rowSpacingDoubleInput.MinValue = -100D;
            this.rowSpacingDoubleInput.Name = "rowSpacingDoubleInput";
            this.rowSpacingDoubleInput.ShowUpDown = true;
            this.rowSpacingDoubleInput.Size = new System.Drawing.Size(61, 21);
            this.rowSpacingDoubleInput.TabIndex = 1;
            this.rowSpacingDoubleInput.Value = 1D;
            // textLayoutGroup
            this.textLayoutGroup.CaptionHeight = 22;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
