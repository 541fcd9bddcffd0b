/*
 * Code behind the image-save dialog. It fills the image-format list and keeps the size inputs and
 * the transparency box enabled only when they apply. Settings go in through SetParam and come back
 * out through GetParam.
 */
using System;
using System.Windows.Forms;

namespace TorraRa
{
    public partial class ImageSaveForm : Form
    {
        //============================================================
        //        Constructor
        //============================================================
        public ImageSaveForm()
        {
            // InitializeComponent must run first because it creates the controls that the lines
            // below use.
            InitializeComponent();

            imageTypeComboBox.Items.Add("png");
            imageTypeComboBox.Items.Add("jpg");
            imageTypeComboBox.Items.Add("bmp");
            imageTypeComboBox.Items.Add("gif");
            imageTypeComboBox.Items.Add("tif");
            imageTypeComboBox.Items.Add("emf");
            imageTypeComboBox.Items.Add("wmf");

            // The three handlers below share this action. The constructor also runs it once, so
            // the starting state matches the designer defaults: the current-view option is
            // checked, so the size inputs start disabled.
            Action updateControls = () =>
            {
                widthIntegerInput.Enabled = heightIntegerInput.Enabled = fitViewCheckBox.Enabled = sizeSaveRadioButton.Checked;
                // JPEG has no transparency, so the transparency box is disabled while "jpg" is
                // selected.
                backgroundTransparentCheckBox.Enabled = imageTypeComboBox.Text != "jpg";
            };

            currentViewSaveRadioButton.CheckedChanged += (o, e) => updateControls();
            sizeSaveRadioButton.CheckedChanged += (o, e) => updateControls();
            imageTypeComboBox.TextChanged += (o, e) => updateControls();

            updateControls();
        }

        //============================================================
        //        Public
        //============================================================
        public void SetParam(
            bool currentViewSave,
            bool backgroundTransparent,
            int width = 1024,
            int height = 960,
            bool fit = true,
            string imageType = "png")
        {
            currentViewSaveRadioButton.Checked = currentViewSave;
            backgroundTransparentCheckBox.Checked = backgroundTransparent;
            // The defaults 1024 and 960 fall inside the inputs' designer range of 64 to 4096.
            widthIntegerInput.Value = width;
            heightIntegerInput.Value = height;
            fitViewCheckBox.Checked = fit;
            // Setting Text raises TextChanged, which reruns updateControls so the transparency box
            // follows the chosen format.
            imageTypeComboBox.Text = imageType;
        }

        public void GetParam(
            out bool currentViewSave,
            out bool backgroundTransparent,
            out int width,
            out int height,
            out bool fit,
            out string imageType)
        {
            currentViewSave = currentViewSaveRadioButton.Checked;
            // A disabled box keeps its Checked value. So for "jpg" with the box left checked, this
            // still reports false.
            backgroundTransparent = imageTypeComboBox.Text != "jpg" && backgroundTransparentCheckBox.Checked;
            width = widthIntegerInput.Value;
            height = heightIntegerInput.Value;
            fit = fitViewCheckBox.Checked;
            imageType = imageTypeComboBox.Text;
        }
    }
}
