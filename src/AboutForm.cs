/*
 * Builds a fixed-size dialog that shows the logo, the application title taken from
 * MainForm.AppTitle and the product version, with one OK button that closes it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TorraRa
{
    /// <summary>
    /// バージョン情報
    /// </summary>
    public class AboutForm : Form
    {
        public AboutForm()
        {
            Text = "バージョン情報";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(320, 130);

            var logo = new PictureBox { Image = Properties.Resources.logomini, SizeMode = PictureBoxSizeMode.Zoom, Bounds = new Rectangle(12, 12, 48, 48) };
            var title = new Label { Text = MainForm.AppTitle, Font = new Font(Font.FontFamily, 12f, FontStyle.Bold), AutoSize = true, Location = new Point(72, 14) };
            var version = new Label { Text = "Version " + Application.ProductVersion, AutoSize = true, Location = new Point(72, 42) };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(232, 92, 76, 26) };
            Controls.AddRange(new Control[] { logo, title, version, ok });
            // Both Enter and Escape press the OK button, so the dialog always closes with
            // DialogResult.OK.
            AcceptButton = CancelButton = ok;
        }
    }
}
