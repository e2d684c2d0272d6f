/*
 * Tests Pager through its buttons and its lblInfo label. NewPager sets the size and total, then
 * hooks a paging handler that records the requested page index and returns the count. The page
 * index is 0-based while the label counts pages from 1, and the count the handler returns becomes
 * TotalCount.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ALVOFEN.WinControl;
using Xunit;

// WinForms under Mono crashes when controls are made on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PagerTests
{
    private static Pager NewPager(int total, int size, List<int> asked)
    {
        Pager pager = new Pager { PageSize = size, TotalCount = total };
        // Returns the same total, so paging never changes the count in these tests.
        pager.EventPaging += e => { asked.Add(e.PageIndex); return total; };
        pager.RefreshUI();
        return pager;
    }

    private static Control Find(Pager pager, string name)
    {
        // Searches nested controls too; [0] throws if no control has that name.
        return pager.Controls.Find(name, true)[0];
    }

    [Theory]
    [InlineData(45, 20, "共45条记录 第1/3页")]
    [InlineData(40, 20, "共40条记录 第1/2页")]
    [InlineData(0, 20, "共0条记录 第0/0页")]
    public void PageCountIsTotalOverSizeRoundedUp(int total, int size, string shown)
    {
        // 45/20 = 2.25 rounds up to 3 pages and 40/20 gives exactly 2; with 0 records both numbers
        // show 0.
        Assert.Equal(shown, Find(NewPager(total, size, new List<int>()), "lblInfo").Text);
    }

    [Fact]
    public void NextAndLastRaisePagingForTheirPageUntilTheEnd()
    {
        List<int> asked = new List<int>();
        Pager pager = NewPager(45, 20, asked);
        Assert.False(Find(pager, "btnPrev").Enabled);

        ((Button)Find(pager, "btnNext")).PerformClick();
        ((Button)Find(pager, "btnLast")).PerformClick();

        // Next from index 0 asks for 1; Last asks for 2, the final index of 3 pages.
        Assert.Equal(new[] { 1, 2 }, asked);
        Assert.Equal(2, pager.PageCurrent);
        Assert.False(Find(pager, "btnNext").Enabled);
        Assert.Equal("共45条记录 第3/3页", Find(pager, "lblInfo").Text);
    }

    [Fact]
    public void PagingTakesTheCountTheHandlerReturns()
    {
        Pager pager = new Pager { PageSize = 20, TotalCount = 45 };
        pager.EventPaging += e => 65;
        pager.RefreshUI();

        ((Button)Find(pager, "btnNext")).PerformClick();

        Assert.Equal(65, pager.TotalCount);
        // 65/20 rounds up to 4 pages, and index 1 is shown as page 2.
        Assert.Equal("共65条记录 第2/4页", Find(pager, "lblInfo").Text);
    }
}
