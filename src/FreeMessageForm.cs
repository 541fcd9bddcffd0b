using System.Drawing;
using System.Windows.Forms;

namespace TorraRa
{
    /// <summary>
    /// 体験版であることの案内
    /// </summary>
    public class FreeMessageForm : Form
    {
        public FreeMessageForm()
        {
            Text = MainForm.AppTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(320, 100);

            var message = new Label { Text = MainForm.AppTitle + " 体験版", AutoSize = true, Location = new Point(16, 20) };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(232, 62, 76, 26) };
            Controls.AddRange(new Control[] { message, ok });
            // OK is both the accept and the cancel button, so Enter and Esc close the notice with
            // DialogResult.OK.
            AcceptButton = CancelButton = ok;
        }
    }
}
