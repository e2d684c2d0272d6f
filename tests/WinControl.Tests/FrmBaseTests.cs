/*
 * Checks that Aanhor names the screen edge a 200x150 form touches at a given location. A second
 * test checks that ChatListVScroll keeps Value between 0 and the hidden height.
 */
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.WinControl;
using ALVOFEN.WinControl.BaseForm;
using Xunit;

public class FrmBaseTests
{
    [Theory]
    [InlineData(100, 0, AnchorStyles.Top)]
    [InlineData(0, 100, AnchorStyles.Left)]
    [InlineData(100, 100, AnchorStyles.None)]
    public void AanhorIsTheScreenEdgeTheFormTouches(int x, int y, AnchorStyles edge)
    {
        // Manual start position keeps the Location set below from being replaced when the form is
        // placed.
        using (FrmBase form = new FrmBase { StartPosition = FormStartPosition.Manual, Size = new Size(200, 150) })
        {
            form.Location = new Point(x, y);
            Assert.Equal(edge, form.Aanhor);
        }
    }

    [Fact]
    public void ChatListScrollValueStaysWithinTheHiddenContent()
    {
        Panel owner = new Panel { Size = new Size(100, 200) };
        ChatListVScroll scroll = new ChatListVScroll(owner) { VirtualHeight = 500 };

        scroll.Value = 1000;
        Assert.True(scroll.ShouldBeDraw);
        // The hidden height is 500 − 200 = 300, so 1000 is clamped to 300, and below it −5 is
        // clamped to 0.
        Assert.Equal(300, scroll.Value);
        scroll.Value = -5;
        Assert.Equal(0, scroll.Value);
    }
}
