/*
 * Declares the main window's fields and the static helpers the rest of the program reads. The
 * fields cover menus, a toolbar and commands, a view panel with camera buttons, and four property
 * tabs: text, geometry, effect and material. The static Form and Document properties hold one
 * window and one document per process, reachable without an instance. The remaining static members
 * compute values on every access: a temp folder path, the assembly title and the screen DPI scale
 * relative to 96.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace TorraRa
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Component container kept beside the control fields; it is declared here so non-visual
        /// components can be grouped with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.StyleManager styleManager1;
        private DevComponents.DotNetBar.ButtonItem fileMenuButtonItem;
        /// <summary>
        /// Menu bar hosting the file, edit and help items; the toolbar below holds a parallel set
        /// of buttons for the same document actions.
        /// </summary>
        private DevComponents.DotNetBar.Bar mainMenuBar;
        private DevComponents.DotNetBar.ButtonItem editMenuButtonItem;
        private DevComponents.DotNetBar.ButtonItem helpMenuButtonItem;
        private DevComponents.DotNetBar.Bar mainToolBar;
        private DevComponents.DotNetBar.ButtonItem newDocButtonItem;
        private DevComponents.DotNetBar.ButtonItem loadDocButtonItem;
        private DevComponents.DotNetBar.ButtonItem saveDocButtonItem;
        private DevComponents.DotNetBar.ButtonItem saveImageButtonItem;
        private DevComponents.DotNetBar.ButtonItem undoButtonItem;
        private DevComponents.DotNetBar.ButtonItem redoButtonItem;
        private DevComponents.DotNetBar.PanelEx viewPanel;
        private DevComponents.DotNetBar.ButtonItem newDocMenuButtonItem;
        private DevComponents.DotNetBar.ButtonItem openDocMenuButtonItem;
        private DevComponents.DotNetBar.ButtonItem saveDocMenuButtonItem;
        private DevComponents.DotNetBar.ButtonItem saveDocAsMenuButtonItem;
        private DevComponents.DotNetBar.ButtonItem saveImageMenuButtonItem;
        private DevComponents.DotNetBar.ButtonItem exitMenuButtonItem;
        /// <summary>
        /// Command objects for new, open, save, save-as, exit, redo, undo and image saving; each
        /// action appears both as a menu item and, for most, as a toolbar button.
        /// </summary>
        private DevComponents.DotNetBar.Command newDocumentCommand;
        private DevComponents.DotNetBar.Command openDocumentCommand;
        private DevComponents.DotNetBar.Command saveDocumentCommand;
        private DevComponents.DotNetBar.Command saveDocumentAsCommand;
        private DevComponents.DotNetBar.Command exitCommand;
        private DevComponents.DotNetBar.Command redoCommand;
        private DevComponents.DotNetBar.Command undoCommand;
        private DevComponents.DotNetBar.Command saveImageCommand;
        private DevComponents.DotNetBar.ButtonItem undoMenuButtonItem;
        private DevComponents.DotNetBar.ButtonItem redoMenuButtonItem;
        private DevComponents.DotNetBar.ButtonItem aboutButtonItem;
        private DevComponents.DotNetBar.ButtonItem showHelpButtonItem;
        private DevComponents.DotNetBar.ButtonItem showHelpMenuButtonItem;
        private DevComponents.DotNetBar.Command showHelpCommand;
        private DevComponents.DotNetBar.ButtonItem aboutMenuButtonItem;
        private DevComponents.DotNetBar.Command aboutCommand;
        /// <summary>
        /// Panel for the 3D view, with translate, rotate, zoom, reset and fit buttons plus a
        /// background colour picker declared next to it.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx glViewPanel;
        private DevComponents.DotNetBar.ButtonX translateButton;
        private DevComponents.DotNetBar.ButtonX rotateButton;
        private DevComponents.DotNetBar.ButtonX zoomButton;
        private DevComponents.DotNetBar.ButtonX resetViewButton;
        /// <summary>
        /// MyColorPickerButton is used for every colour setting in this form: background, four
        /// lights, ambient, diffuse, specular and shadow.
        /// </summary>
        private MyColorPickerButton bgColorPickerButton;
        private DevComponents.DotNetBar.LabelX bgColorLabel;
        private DevComponents.DotNetBar.ButtonX fitViewButton;
        /// <summary>
        /// Tab control whose four panels each carry their own LayoutControl, so controls are
        /// arranged per tab rather than on one shared surface.
        /// </summary>
        private DevComponents.DotNetBar.SuperTabControl propertySuperTabControl;
        private DevComponents.DotNetBar.SuperTabControlPanel textPropertySuperTabControlPanel;
        private DevComponents.DotNetBar.SuperTabItem textPropertySuperTabItem;
        private DevComponents.DotNetBar.SuperTabControlPanel geometryPropertySuperTabControlPanel;
        private DevComponents.DotNetBar.SuperTabItem geometryPropertySuperTabItem;
        private DevComponents.DotNetBar.SuperTabControlPanel effectPropertySuperTabControlPanel;
        private DevComponents.DotNetBar.SuperTabItem effectPropertySuperTabItem;
        private DevComponents.DotNetBar.SuperTabControlPanel materialPropertySuperTabControlPanel;
        private DevComponents.DotNetBar.SuperTabItem materialPropertySuperTabItem;
        private DevComponents.DotNetBar.Layout.LayoutControl textPropertyLayoutControl;
        private DevComponents.DotNetBar.Controls.TextBoxX textTextBox;
        private DevComponents.DotNetBar.Layout.LayoutControlItem textLayoutControlItem;
        private DevComponents.DotNetBar.ItemPanel alignItemPanel;
        private DevComponents.DotNetBar.Layout.LayoutControlItem alignLayoutControlItem;
        /// <summary>
        /// Four alignment buttons (left, centre, right, justify) in one ItemPanel.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem alignLeftButtonItem;
        private DevComponents.DotNetBar.ButtonItem alignCenterButtonItem;
        private DevComponents.DotNetBar.ButtonItem alignRightButtonItem;
        private DevComponents.DotNetBar.ButtonItem alignJustifyButtonItem;
        /// <summary>
        /// Switch for vertical text; its value is a two-state toggle, unlike the slider settings
        /// below.
        /// </summary>
        private DevComponents.DotNetBar.Controls.SwitchButton verticalSwitchButton;
        private DevComponents.DotNetBar.Layout.LayoutControlItem verticalLayoutControlItem;
        private DevComponents.DotNetBar.Layout.LayoutControl geometryPropertyLayoutControl;
        private DevComponents.DotNetBar.Layout.LayoutGroup textLayoutGroup;
        private DevComponents.DotNetBar.Layout.LayoutGroup fontLayoutGroup;
        private DevComponents.DotNetBar.ItemPanel fontItemPanel;
        /// <summary>
        /// Font name combo box, hosted inside an ItemPanel together with the bold and italic
        /// buttons.
        /// </summary>
        private DevComponents.DotNetBar.ComboBoxItem fontComboBoxItem;
        private DevComponents.DotNetBar.Layout.LayoutControlItem fontLayoutControlItem;
        private DevComponents.DotNetBar.ButtonItem fontBoldButtonItem;
        private DevComponents.DotNetBar.ButtonItem fontItalicButtonItem;
        private DevComponents.DotNetBar.Layout.LayoutGroup textOtherLayoutGroup;
        private DevComponents.DotNetBar.LabelItem logoLabelItem;
        private DevComponents.DotNetBar.Layout.LayoutGroup geometryBevelLayoutGroup;
        private DevComponents.DotNetBar.Layout.LayoutGroup geometryOtherLayoutGroup;
        private DevComponents.DotNetBar.Controls.SwitchButton useBevelSwitchButton;
        private DevComponents.DotNetBar.Layout.LayoutControlItem useBevelLayoutControlItem;
        private DevComponents.DotNetBar.PanelEx bevelTypePanel;
        private DevComponents.DotNetBar.Layout.LayoutControlItem bevelTypeLayoutControlItem;
        /// <summary>
        /// These three bevel choices are CheckBoxX controls despite their RadioButton names,
        /// sitting together in bevelTypePanel.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX bevelTypeSunkenBezierRadioButton;
        private DevComponents.DotNetBar.Controls.CheckBoxX bevelTypeConvexBezierRadioButton;
        private DevComponents.DotNetBar.Controls.CheckBoxX bevelTypeLinearRadioButton;
        private DevComponents.DotNetBar.PanelEx bevelOffsetPanel;
        private DevComponents.DotNetBar.Layout.LayoutControlItem bevelOffsetLayoutControlItem;
        /// <summary>
        /// Each numeric setting pairs a Slider with an input box inside its own PanelEx; the editor
        /// type fixes the value kind, IntegerInput for whole numbers here (bevel offset, bevel
        /// distance, thickness, fineness).
        /// </summary>
        private DevComponents.DotNetBar.Controls.Slider bevelOffsetSlider;
        private DevComponents.Editors.IntegerInput bevelOffsetIntegerInput;
        private DevComponents.DotNetBar.PanelEx bevelDistancePanel;
        private DevComponents.DotNetBar.Layout.LayoutControlItem bevelDistanceLayoutControlItem;
        private DevComponents.DotNetBar.Controls.Slider bevelDistanceSlider;
        private DevComponents.Editors.IntegerInput bevelDistanceIntegerInput;
        private DevComponents.DotNetBar.PanelEx thicknessPanel;
        private DevComponents.DotNetBar.Controls.Slider thicknessSlider;
        private DevComponents.Editors.IntegerInput thicknessIntegerInput;
        private DevComponents.DotNetBar.PanelEx finenessPanel;
        private DevComponents.DotNetBar.Controls.Slider finenessSlider;
        private DevComponents.Editors.IntegerInput finenessIntegerInput;
        private DevComponents.DotNetBar.PanelEx smoothDegreePanel;
        private DevComponents.DotNetBar.Controls.Slider smoothDegreeSlider;
        /// <summary>
        /// Smooth degree uses DoubleInput, so unlike the neighbouring thickness and fineness
        /// settings it holds fractional values.
        /// </summary>
        private DevComponents.Editors.DoubleInput smoothDegreeDoubleInput;
        private DevComponents.DotNetBar.Layout.LayoutControlItem thicknessLayoutControlItem;
        private DevComponents.DotNetBar.Layout.LayoutControlItem finenessLayoutControlItem;
        private DevComponents.DotNetBar.Layout.LayoutControlItem smoothDegreeLayoutControlItem;
        private DevComponents.DotNetBar.Layout.LayoutControlItem smoothLayoutControlItem;
        private DevComponents.DotNetBar.PanelEx characterSpacingPanel;
        private DevComponents.DotNetBar.Controls.Slider characterSpacingSlider;
        /// <summary>
        /// Character spacing and row spacing also use DoubleInput and so take fractional values.
        /// </summary>
        private DevComponents.Editors.DoubleInput characterSpacingDoubleInput;
        private DevComponents.DotNetBar.Layout.LayoutControlItem characterSpacingLayoutControlItem;
        private DevComponents.DotNetBar.PanelEx rowSpacingPanel;
        private DevComponents.DotNetBar.Controls.Slider rowSpacingSlider;
        private DevComponents.Editors.DoubleInput rowSpacingDoubleInput;
        private DevComponents.DotNetBar.Layout.LayoutControlItem rowSpacingLayoutControlItem;
        private DevComponents.DotNetBar.Layout.LayoutControl effectPropertyLayoutControl;
        private DevComponents.DotNetBar.Layout.LayoutControl materialPropertyLayoutControl;
        /// <summary>
        /// Four lights, numbered 0 to 3, each with a panel, a COCircleAreaControl, a colour picker
        /// and an on/off switch; the same four-field pattern repeats for light1 to light3.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx light0Panel;
        private DalvaNo.VelteTia.COCircleAreaControl light0CircleArea;
        private MyColorPickerButton light0ColorPickerButton;
        private DevComponents.DotNetBar.Controls.SwitchButton light0SwitchButton;
        private DevComponents.DotNetBar.PanelEx light1Panel;
        private DalvaNo.VelteTia.COCircleAreaControl light1CircleArea;
        private MyColorPickerButton light1ColorPickerButton;
        private DevComponents.DotNetBar.Controls.SwitchButton light1SwitchButton;
        private DevComponents.DotNetBar.PanelEx light2Panel;
        private DalvaNo.VelteTia.COCircleAreaControl light2CircleArea;
        private MyColorPickerButton light2ColorPickerButton;
        private DevComponents.DotNetBar.Controls.SwitchButton light2SwitchButton;
        private DevComponents.DotNetBar.PanelEx light3Panel;
        private DalvaNo.VelteTia.COCircleAreaControl light3CircleArea;
        private MyColorPickerButton light3ColorPickerButton;
        private DevComponents.DotNetBar.Controls.SwitchButton light3SwitchButton;
        private DevComponents.DotNetBar.Layout.LayoutGroup lightLayoutGroup;
        private DevComponents.DotNetBar.Layout.LayoutControlItem light0LayoutControlItem;
        private DevComponents.DotNetBar.Layout.LayoutControlItem light1LayoutControlItem;
        private DevComponents.DotNetBar.Layout.LayoutControlItem light2LayoutControlItem;
        private DevComponents.DotNetBar.Layout.LayoutControlItem light3LayoutControlItem;
        private DevComponents.DotNetBar.Layout.LayoutGroup surfaceLayoutGroup;
        /// <summary>
        /// Surface colour pickers for specular, diffuse and ambient, followed by shininess as an
        /// integer slider pair.
        /// </summary>
        private MyColorPickerButton specularColorPickerButton;
        private MyColorPickerButton diffuseColorPickerButton;
        private MyColorPickerButton ambientColorPickerButton;
        private DevComponents.DotNetBar.Layout.LayoutControlItem ambientLayoutControlItem;
        private DevComponents.DotNetBar.Layout.LayoutControlItem diffuseLayoutControlItem;
        private DevComponents.DotNetBar.Layout.LayoutControlItem specularLayoutControlItem;
        private DevComponents.DotNetBar.PanelEx shininessPanel;
        private DevComponents.DotNetBar.Controls.Slider shininessSlider;
        private DevComponents.Editors.IntegerInput shininessIntegerInput;
        private DevComponents.DotNetBar.Layout.LayoutControlItem shininessLayoutControlItem;
        private DevComponents.DotNetBar.Layout.LayoutGroup textureLayoutGroup;
        private DevComponents.DotNetBar.PanelEx texturePanel;
        private DevComponents.DotNetBar.PanelEx textureInnerPanel;
        private DevComponents.DotNetBar.Layout.LayoutControlItem textureLayoutControlItem;
        /// <summary>
        /// Texture placement uses three separate editors: a COCircleAreaControl for rotation, a
        /// COSquareAreaControl for translation, and a DoubleInput slider pair for scale.
        /// </summary>
        private DalvaNo.VelteTia.COCircleAreaControl textureRotateCircleArea;
        private DevComponents.DotNetBar.Layout.LayoutControlItem textureRotateControlItem;
        private DalvaNo.VelteTia.COSquareAreaControl textureTranslationSquareArea;
        private DevComponents.DotNetBar.Layout.LayoutControlItem textureTranslationLayoutControl;
        private DevComponents.DotNetBar.PanelEx textureScalePanel;
        private DevComponents.DotNetBar.Controls.Slider textureScaleSlider;
        private DevComponents.Editors.DoubleInput textureScaleDoubleInput;
        private DevComponents.DotNetBar.Layout.LayoutControlItem textureScaleLayoutControlItem;
        private DevComponents.DotNetBar.Layout.LayoutGroup shadowLayoutGroup;
        private DevComponents.DotNetBar.Layout.LayoutGroup effectOtherLayoutGroup;
        /// <summary>
        /// Shadow settings: an enable switch, integer blur, a colour picker and a
        /// COCircleAreaControl for direction.
        /// </summary>
        private DevComponents.DotNetBar.Controls.SwitchButton useShadowSwitchButton;
        private DevComponents.DotNetBar.Layout.LayoutControlItem useShadowLayoutControlItem;
        private DevComponents.DotNetBar.PanelEx shadowBlurPanel;
        private DevComponents.DotNetBar.Controls.Slider shadowBlurSlider;
        private DevComponents.Editors.IntegerInput shadowBlurIntegerInput;
        private DevComponents.DotNetBar.Layout.LayoutControlItem shadowBlurLayoutControlItem;
        private MyColorPickerButton shadowColorPickerButton;
        private DevComponents.DotNetBar.Layout.LayoutControlItem shadowColorLayoutControlItem;
        private DalvaNo.VelteTia.COCircleAreaControl shadowDirectionCircleArea;
        private DevComponents.DotNetBar.Layout.LayoutControlItem shadowPositionLayoutControlItem;
        private DevComponents.DotNetBar.PanelEx alphaPanel;
        private DevComponents.DotNetBar.Controls.Slider alphaSlider;
        /// <summary>
        /// Alpha is an integer input paired with its slider.
        /// </summary>
        private DevComponents.Editors.IntegerInput alphaIntegerInput;
        private DevComponents.DotNetBar.Layout.LayoutControlItem alphaLayoutControlItem;
        private DevComponents.DotNetBar.ButtonX presetMaterialButton;
        /// <summary>
        /// Texture source controls: a drop-message label plus preset, clear and browse buttons.
        /// </summary>
        private DevComponents.DotNetBar.LabelX textureFileDropMessageLabel;
        private DevComponents.DotNetBar.ButtonX texturePresetButton;
        private DevComponents.DotNetBar.ButtonX textureClearButton;
        private DevComponents.DotNetBar.ButtonX textureFileBrowseButton;
        private DevComponents.DotNetBar.PanelEx boldnessPanel;
        private DevComponents.DotNetBar.Controls.Slider boldnessSlider;
        private DevComponents.Editors.IntegerInput boldnessIntegerInput;
        private DevComponents.DotNetBar.Layout.LayoutControlItem boldnessLayoutControlItem;
        /// <summary>
        /// Field-of-view setting; unlike the other slider pairs it has a label and is not wrapped
        /// in its own panel field.
        /// </summary>
        private DevComponents.Editors.IntegerInput fovyIntegerInput;
        private DevComponents.DotNetBar.LabelX fovyLabel;
        private DevComponents.DotNetBar.Controls.Slider fovySlider;
        private DevComponents.DotNetBar.Controls.SwitchButton flatShadingSwitchButton;
        private DevComponents.DotNetBar.Layout.LayoutControlItem flatShadingLayoutControlItem;
        /// <summary>
        /// One clear button per property tab: geometry, effect, material and text.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX geometrySettingClearButton;
        private DevComponents.DotNetBar.ButtonX effectSetttingClearButton;
        private DevComponents.DotNetBar.ButtonX materialSettingClearButton;
        private DevComponents.DotNetBar.ButtonX textSettingClearButton;
        private DevComponents.DotNetBar.ButtonX saveMaterialButton;

        /// <summary>
        /// Static, so it holds a single window per process; it stays null until something assigns
        /// it, and any code can replace it through the public setter.
        /// </summary>
        public static MainForm Form { get; set; }

        /// <summary>
        /// Shared current document, also static and null until assigned, so all readers see
        /// whichever document was set last.
        /// </summary>
        public static Logo3DDocument Document { get; set; }

        /// <summary>
        /// Recomputed on every read rather than cached, so the result follows the current temp
        /// directory and application names.
        /// </summary>
        public static string TEMP_FOLDER_PATH
        {
            get
            {
                // Path.GetTempPath gives the user's temp directory and Path.Combine appends one
                // folder named company, underscore, product; for company "X" and product "Y" the
                // result ends in "X_Y". The folder itself is not created here.
                return Path.Combine(Path.GetTempPath(), Application.CompanyName + "_" + Application.ProductName);
            }
        }

        /// <summary>
        /// Reads the title from assembly metadata on each access.
        /// </summary>
        public static string AppTitle
        {
            get
            {
                // Looks up AssemblyTitleAttribute on the assembly containing this code, not
                // necessarily the entry assembly; the attribute must be present, because the
                // lookup result is cast and dereferenced without a check.
                return ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute))).Title;
            }
        }

        /// <summary>
        /// Returns the control's horizontal and vertical DPI as multiples of 96, the Windows
        /// baseline for 100% scaling, so callers can scale pixel sizes.
        /// </summary>
        public static void GetDPIRatio(Control ctrl, out float ratioX, out float ratioY)
        {
            // CreateGraphics needs the control's window handle and creates it if absent; the using
            // block disposes the Graphics once both ratios are read.
            using (Graphics g = ctrl.CreateGraphics())
            {
                // DpiX is a float, so the division keeps fractions: 120 DPI gives 1.25 and 144 DPI
                // gives 1.5.
                ratioX = g.DpiX / 96;
                ratioY = g.DpiY / 96;
            }
        }

        /// <summary>
        /// Instance flag that starts false; it has no backing logic, so its meaning lies entirely
        /// in the code that sets and reads it.
        /// </summary>
        public bool ControlBlock { get; set; }
    }
}
