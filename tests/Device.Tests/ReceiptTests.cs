/*
 * Tests the receipt path from layout to bytes. PaperPrint turns a PaperSetting and PaperContent
 * into PrintString rows for header, detail, footer, image and blank lines, and Format pads them to
 * the paper width inside the margins. PrintHelper.PortPrint then writes them, with the chosen
 * printer model's control codes, to a file path used as the port. Model finds a model by name in
 * PrintHelper's default list. Other tests cover wrapping, empty templates, the double-size command
 * around big rows, and the errors raised when a port or driver printer cannot be used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ALVOFEN.Device;
using Xunit;

namespace Device.Tests
{
    public class ReceiptTests
    {
        private static PaperPrint Paper(PaperSetting set)
        {
            // Fixed content, so header and footer text can be matched exactly.
            return new PaperPrint(set, new PaperContent { SheetNo = "S001", OperName = "op", SumQty = 3, SumAmt = 12.5m, OperDate = new DateTime(2026, 1, 2, 3, 4, 5) });
        }

        private static PortPrinterParam Model(string name)
        {
            // List.Find gives null when no default model has that name.
            return PrintHelper.GetDefault().Find(m => m.PrinterName == name);
        }

        /// <summary>
        /// The receipt as GPrintHelper.PrintFormat builds it, sent to a file standing for the port.
        /// </summary>
        [Fact]
        public void Receipt_LaidOutByPaperPrint_IsWrittenThroughPortPrinter()
        {
            var paper = Paper(new PaperSetting());
            var list = new List<PrintString>();
            list.AddRange(paper.GetHeader());
            list.AddRange(paper.GetDetail(new List<DetailItem> { new DetailItem { ItemName = "Cola", Qty = 2, Price = 3.5m } }));
            list.AddRange(paper.GetFooter(new List<PrintString>()));
            list.AddRange(paper.GetImage());
            list.AddRange(paper.GetEmptyRows(true));
            var file = Path.GetTempFileName();

            PrintHelper.PortPrint(Model("EPSON TM-U200"), file, paper.Format(list));

            var bytes = File.ReadAllBytes(file);
            // Decoded with Encoding.Default, so the Chinese labels match only if PortPrint wrote
            // them in that same encoding.
            var text = Encoding.Default.GetString(bytes);
            // ESC/POS framing: the output opens with ESC @ (27 64), the printer reset, and closes
            // with GS V 1 (29 86 1), the paper cut.
            Assert.Equal(new byte[] { 27, 64 }, bytes.Take(2));
            Assert.Contains("单号:S001", text);
            Assert.Contains("时间:2026-01-02 03:04:05", text);
            Assert.Contains("Cola", text);
            // SumQty 3 prints with one decimal and SumAmt 12.5 with two, on one line with fixed
            // spacing.
            Assert.Contains("数量:3.0      总计:12.50", text);
            Assert.Equal(new byte[] { 29, 86, 1 }, bytes.Skip(bytes.Length - 3));
        }

        [Fact]
        public void Format_WrapsToTotalLenInsideMargins_AndLongNameGetsOwnLine()
        {
            // Margin 2 adds two spaces on each side, and ItemNameFullDisplay puts a long name on a
            // row of its own.
            var set = new PaperSetting { Margin = 2, ItemNameFullDisplay = true };
            var paper = Paper(set);
            var rows = paper.GetDetail(new List<DetailItem> { new DetailItem { ItemName = "Sparkling mineral water", Qty = 1, Price = 2 } });

            Assert.Equal("Sparkling mineral water", rows[0].Text);
            // The next row starts with ItemNameLen spaces, so quantity and price line up after the
            // name column.
            Assert.StartsWith(new string(' ', set.ItemNameLen), rows[1].Text);

            var lines = paper.Format(rows).Select(r => r.Text).ToList();
            // Worked example: 2 margin spaces, the 23-character name, 7 spaces of padding and 2
            // margin spaces make 34 characters. This is TotalLen + 2 × Margin, so the default
            // TotalLen here is 30.
            Assert.Equal("  Sparkling mineral water         ", lines[0]);
            Assert.All(lines, l => Assert.Equal(set.TotalLen + 2 * set.Margin, l.Length));
        }

        [Fact]
        public void Templates_MissingContentEmptiesPlaceholders_EmptyTemplatesGiveNoRow_DotEndsBlankRows()
        {
            // Head2 is empty and so gives no row. With empty PaperContent, the sheet number and
            // time come out as labels without values.
            var set = new PaperSetting { Head1 = "@FN@", Head2 = string.Empty };
            var paper = new PaperPrint(set, new PaperContent());

            var header = paper.GetHeader().Select(r => r.Text).ToList();
            Assert.Equal(4, header.Count);
            Assert.Equal("单号:", header[0]);
            Assert.Equal("时间: ", header[1]);
            // With true, GetEmptyRows gives three line breaks followed by a closing "." row.
            Assert.Equal(new[] { "\r\n", "\r\n", "\r\n", "." }, paper.GetEmptyRows(true).Select(r => r.Text));
        }

        [Fact]
        public void BigRow_IsWrappedInDoubleCommand()
        {
            var file = Path.GetTempFileName();
            PrintHelper.PortPrint(Model("TP POS58热敏"), file, new List<PrintString> { new PrintString("AB") { NeedBigger = true } });
            // 27 14 turns double size on before the bytes of AB (65 66), 27 20 turns it off, and
            // 10 ends the line.
            Assert.Equal(new byte[] { 27, 14, 65, 66, 27, 20, 10 }, File.ReadAllBytes(file));
        }

        [Fact]
        public void PortThatCannotOpen_Throws()
        {
            var rows = new List<PrintString> { new PrintString("x") };
            // A path in a missing folder fails with DirectoryNotFoundException, and a COM port
            // that cannot be opened fails with some IOException. An empty driver printer name
            // throws a plain Exception with its own message.
            Assert.Throws<DirectoryNotFoundException>(() => PrintHelper.PortPrint(Model("EPSON TM-U200"), "/nonexistent/lpt1", rows));
            Assert.ThrowsAny<IOException>(() => PrintHelper.PortPrint(Model("EPSON TM-U200"), "COM99", rows));
            Assert.Equal("打印机未设置！", Assert.Throws<Exception>(() => PrintHelper.DriverPrint(string.Empty, rows)).Message);
        }
    }
}
