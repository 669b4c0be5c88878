// Stand-in for Microsoft.VisualBasic.Interaction.InputBox, which Debian's mono does not ship:
// a small WinForms dialog with a prompt, a text box, OK and Cancel. Cancel answers "".
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    public static class Interaction
    {
        public static string InputBox(string Prompt, string Title = "", string DefaultResponse = "", int XPos = -1, int YPos = -1)
        {
            using (var form = new Form { Text = Title, FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new Size(360, 110), MinimizeBox = false, MaximizeBox = false })
            {
                var label = new Label { Text = Prompt, Location = new Point(10, 10), Size = new Size(340, 20) };
                var box = new TextBox { Name = "InputText", Text = DefaultResponse, Location = new Point(10, 35), Size = new Size(340, 20) };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(194, 75) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(275, 75) };
                form.Controls.AddRange(new Control[] { label, box, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (XPos >= 0 && YPos >= 0)
                {
                    form.StartPosition = FormStartPosition.Manual;
                    // XPos and YPos are used as screen pixels in this stub, unlike the Visual
                    // Basic InputBox, which measures them in twips.
                    form.Location = new Point(XPos, YPos);
                }
                else
                {
                    form.StartPosition = FormStartPosition.CenterScreen;
                }
                return form.ShowDialog() == DialogResult.OK ? box.Text : "";
            }
        }
    }
}
