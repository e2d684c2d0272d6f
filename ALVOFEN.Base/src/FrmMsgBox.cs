/*
 * Builds a small fixed-size message dialog on the FrmChild base. It shows an icon chosen from the
 * MessageBoxIcon value, a text label, and one to three right-aligned buttons. The
 * MessageBoxButtons choice sets their labels and DialogResult values. The first button is the
 * accept button, and callers may relabel the first two after construction.
 */
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base.UC;

namespace ALVOFEN.Base
{
    /// <summary>
    /// 消息框:第一个按钮返回OK,第二个返回No,第三个(取消)、ESC与关闭返回Cancel
    /// </summary>
    public class FrmMsgBox : FrmChild
    {
        private readonly SkinButtonEx[] _buttons = { new SkinButtonEx(), new SkinButtonEx(), new SkinButtonEx() };

        public string FirstButtonText { get { return _buttons[0].Text; } set { _buttons[0].Text = value; } }

        public string SecondButtonText { get { return _buttons[1].Text; } set { _buttons[1].Text = value; } }

        public FrmMsgBox(string caption, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Text = caption;
            ClientSize = new Size(380, 180);
            StartPosition = FormStartPosition.CenterParent;
            // Hand (also Error and Stop) maps to the error icon, and Exclamation (also Warning) to
            // the warning icon. None gives no image, and any other value gets the information
            // icon.
            Icon icoShow = icon == MessageBoxIcon.Hand ? SystemIcons.Error : icon == MessageBoxIcon.Question ? SystemIcons.Question
                : icon == MessageBoxIcon.Exclamation ? SystemIcons.Warning : icon == MessageBoxIcon.None ? null : SystemIcons.Information;
            Controls.Add(new PictureBox { Location = new Point(20, 55), Size = new Size(32, 32), BackColor = Color.Transparent, Image = icoShow == null ? null : icoShow.ToBitmap() });
            Controls.Add(new Label { Location = new Point(66, 50), Size = new Size(295, 75), BackColor = Color.Transparent, ForeColor = Color.FromArgb(68, 68, 68), Text = text });
            // Only OK and YesNoCancel get their own labels; any other choice, such as OKCancel,
            // falls back to two yes/no labels. Buttons beyond the label count are never added to
            // the form.
            string[] texts = buttons == MessageBoxButtons.OK ? new[] { "确定" } : buttons == MessageBoxButtons.YesNoCancel ? new[] { "是", "否", "取消" } : new[] { "是", "否" };
            // Results go by position, so the yes button returns OK rather than Yes.
            DialogResult[] results = { DialogResult.OK, DialogResult.No, DialogResult.Cancel };
            for (int i = 0; i < texts.Length; i++)
            {
                _buttons[i].Text = texts[i];
                _buttons[i].Size = new Size(80, 28);
                // Buttons are laid out from the client width in 90-pixel steps. With three
                // buttons, i=0..2 gives x=110, 200 and 290, and the last 80-pixel button ends at
                // 370.
                _buttons[i].Location = new Point(ClientSize.Width - (texts.Length - i) * 90, 140);
                _buttons[i].DialogResult = results[i];
                // Shown without ShowDialog (GFormHelper.ShowYesNo embeds it), a DialogResult alone does not close the form.
                _buttons[i].Click += delegate { if (!Modal) Close(); };
                Controls.Add(_buttons[i]);
            }
            AcceptButton = _buttons[0];
        }
    }
}
