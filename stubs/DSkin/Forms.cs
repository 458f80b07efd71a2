// Stand-in for the DSkin UI library, which no registry serves: a small replacement on Windows Forms
// with only the types and members this program calls. Styling-only settings are kept, not drawn.
using System.Drawing;
using System.Windows.Forms;

namespace DSkin.Forms
{
    public class ControlBoxColors
    {
        public Color BorderHoverColor { get; set; }
        public Color BorderNormalColor { get; set; }
        public Color BorderPressColor { get; set; }
        public Color HoverBackColor { get; set; }
        public Color NormalColor { get; set; }
        public Color PressBackColor { get; set; }
    }

    public class DSkinForm : Form
    {
        public ControlBoxColors CloseBox { get; } = new ControlBoxColors();
        public ControlBoxColors MaxBox { get; } = new ControlBoxColors();
        public ControlBoxColors MinBox { get; } = new ControlBoxColors();
        public ControlBoxColors NormalBox { get; } = new ControlBoxColors();
        public bool EnableAnimation { get; set; }
    }

    /// <summary>
    /// A small question box, shown on the calling thread.
    /// </summary>
    public class DSMessageBox : DSkinForm
    {
        private DSMessageBox(string text, string caption)
        {
            Text = caption;
            ClientSize = new Size(300, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(120, 72) };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(205, 72) };
            Controls.Add(new Label { Text = text, Location = new Point(20, 24), AutoSize = true });
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public static DialogResult ShowOKCancel(string text, string caption)
        {
            using (DSMessageBox box = new DSMessageBox(text, caption))
            {
                return box.ShowDialog();
            }
        }
    }
}
