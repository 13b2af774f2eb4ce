// Stand-in for the maker's message library MITEZA_MSG_001, which no registry serves: the one message
// the program asks for and a plain modal box whose buttons give the DialogResult.
using System.Windows.Forms;

namespace MITEZA_MSG_001
{
    public static class MSG_ID
    {
        public const int ID_MSG_CLOSE_ACTIVE_SESSION_QUESTION = 1;

        public static string getMessage(int id)
        {
            return id == ID_MSG_CLOSE_ACTIVE_SESSION_QUESTION ? "A session is still active. Close it and exit?" : string.Empty;
        }
    }

    public class FormMessageBox : Form
    {
        public FormMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var results = buttons == MessageBoxButtons.YesNo ? new[] { DialogResult.No, DialogResult.Yes } : new[] { DialogResult.OK };
            foreach (var result in results)
                panel.Controls.Add(new Button { Text = result.ToString(), DialogResult = result });
            Controls.Add(new Label { Text = text, Dock = DockStyle.Fill });
            Controls.Add(panel);
            Text = icon.ToString();
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
