using System.Drawing;
using System.Windows.Forms;

namespace ALVOFEN.WinControl.PassKey
{
    /// <summary>
    /// 软键盘: a small window at (x, y) whose keys type into the text box; Shift switches case, ← deletes, 关闭 or leaving
    /// the window closes it.
    /// </summary>
    public class PassKey : Form
    {
        private static readonly string[] Rows = { "1234567890", "qwertyuiop", "asdfghjkl", "zxcvbnm" };
        private readonly TextBox _txt;
        private bool _upper;

        public PassKey(int x, int y, TextBox txt)
        {
            _txt = txt;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.FromArgb(230, 236, 242);
            Location = new Point(x, y);
            ClientSize = new Size(10 * 26 + 14, 5 * 26 + 6);
            for (int row = 0; row < Rows.Length; row++)
                for (int i = 0; i < Rows[row].Length; i++)
                    AddKey(Rows[row][i].ToString(), 3 + i * 26 + row * 8, 3 + row * 26, 25);
            AddKey("Shift", 3, 3 + 4 * 26, 77);
            AddKey("←", 81, 3 + 4 * 26, 77);
            AddKey("关闭", 159, 3 + 4 * 26, 103);
            Deactivate += delegate { Close(); };
        }

        private void AddKey(string key, int x, int y, int width)
        {
            Button b = new Button { Text = key, Bounds = new Rectangle(x, y, width, 25), FlatStyle = FlatStyle.Flat, BackColor = Color.White, TabStop = false };
            b.Click += delegate { Press(b); };
            Controls.Add(b);
        }

        private void Press(Button b)
        {
            if (b.Text == "关闭")
                Close();
            else if (b.Text == "Shift")
            {
                _upper = !_upper;
                foreach (Control c in Controls)
                    if (c.Text.Length == 1 && char.IsLetter(c.Text[0]))
                        c.Text = _upper ? c.Text.ToUpper() : c.Text.ToLower();
            }
            else if (b.Text == "←")
            {
                if (_txt.Text.Length > 0)
                    _txt.Text = _txt.Text.Substring(0, _txt.Text.Length - 1);
            }
            else
                _txt.Text += b.Text;
        }
    }
}
