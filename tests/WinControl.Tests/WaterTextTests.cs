/*
 * Checks the watermark by showing a real form at the screen origin, copying the box's area from
 * the screen and counting pure-red pixels, so a visible desktop is needed. The TextBoxEx tests
 * call the protected OnKeyPress of the inner SkinTxt through reflection. They read Handled, where
 * true means the key is refused.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ALVOFEN.WinControl;
using Xunit;

public class WaterTextTests
{
    /// <summary>
    /// Shows the box on a form and counts the screen pixels in pure red (the water colour) over it.
    /// </summary>
    private static int RedPixels(WaterTextBox box)
    {
        // Pumps messages 20 times with 25 ms pauses (about 0.5 s) so the form has painted before
        // the screen copy.
        for (int i = 0; i < 20; i++)
        {
            Application.DoEvents();
            Thread.Sleep(25);
        }
        // The box's client area in screen coordinates; whatever is on screen there is what gets
        // counted.
        Rectangle r = box.RectangleToScreen(box.ClientRectangle);
        using (Bitmap shot = new Bitmap(r.Width, r.Height))
        {
            using (Graphics g = Graphics.FromImage(shot))
                g.CopyFromScreen(r.Location, Point.Empty, r.Size);
            int red = 0;
            for (int x = 0; x < shot.Width; x++)
                for (int y = 0; y < shot.Height; y++)
                    if (shot.GetPixel(x, y).ToArgb() == Color.Red.ToArgb())
                        red++;
            return red;
        }
    }

    [Fact]
    public void WaterTextShowsWhileEmptyAndClearsOnTyping()
    {
        using (Form form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), Size = new Size(300, 100) })
        {
            // Bold 12 pt text gives enough solid red pixels to count.
            WaterTextBox box = new WaterTextBox { Location = new Point(10, 10), Size = new Size(250, 24), WaterText = "请输入账号", WaterColor = Color.Red, Font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold) };
            form.Controls.Add(box);
            form.Show();

            Assert.True(RedPixels(box) > 0);
            // Setting Text alone must hide the watermark, and clearing it must bring it back.
            box.Text = "a";
            Assert.Equal(0, RedPixels(box));
            box.Text = string.Empty;
            Assert.True(RedPixels(box) > 0);
        }
    }

    [Theory]
    [InlineData(TextBoxEx.TextType.Number, "12", '3', true)]
    [InlineData(TextBoxEx.TextType.Number, "12", 'a', false)]
    [InlineData(TextBoxEx.TextType.Decimal, "1.2", '.', false)]
    [InlineData(TextBoxEx.TextType.Decimal, "12", '.', true)]
    public void TypedCharactersFollowTheValueType(TextBoxEx.TextType type, string text, char typed, bool accepted)
    {
        TextBoxEx box = new TextBoxEx { ValueType = type, Text = text };
        // Puts the caret at the end, so the key counts as typed after the existing text.
        box.SkinTxt.SelectionStart = text.Length;
        KeyPressEventArgs e = new KeyPressEventArgs(typed);
        // OnKeyPress is protected, so it is invoked by reflection on SkinTxt; it raises KeyPress
        // for the box's handlers without inserting the character.
        typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box.SkinTxt, new object[] { e });
        Assert.Equal(accepted, !e.Handled);
    }

    [Fact]
    public void MaxLenCountsDoubleByteCharactersTwice()
    {
        // "店a" counts 2 + 1 = 3 toward MaxLen 4; the text stays unchanged between the two presses.
        TextBoxEx box = new TextBoxEx { MaxLen = 4, Text = "店a" };
        box.SkinTxt.SelectionStart = 2;
        KeyPressEventArgs ascii = new KeyPressEventArgs('b'), wide = new KeyPressEventArgs('铺');
        var press = typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        press.Invoke(box.SkinTxt, new object[] { ascii });
        press.Invoke(box.SkinTxt, new object[] { wide });
        // 'b' brings the count to 4, which is allowed, while '铺' would bring it to 5 and is
        // refused.
        Assert.False(ascii.Handled);
        Assert.True(wide.Handled);
    }
}
