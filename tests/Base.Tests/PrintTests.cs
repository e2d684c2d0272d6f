/*
 * Tests of GPrintHelper's receipt queue, which prints in the background to the port named in the
 * common settings, here a file inside the fixture's temp folder. Every print attempt is logged in
 * TransLogDal and successful ones are counted by sheet number, which sets the printed status. The
 * constructor points the printer and paper files at the temp folder and switches to single-printer
 * port mode before each test; each test then sets PrintPort itself. Because printing runs
 * asynchronously, results are polled through WaitFor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.Entity;
using ALVOFEN.Base.SqliteDal;
using ALVOFEN.Device;
using Xunit;

namespace Base.Tests
{
    [Collection("store")]
    public class PrintTests
    {
        private readonly Store _store;

        public PrintTests(Store store)
        {
            _store = store;
            GAppInfo.PrinterPath = Path.Combine(store.Dir, "Printer.xml");
            GAppInfo.PaperSetPath = Path.Combine(store.Dir, "PaperSetting.xml");
            // Single-printer mode with port printing; the list-mode test turns list mode on and
            // off itself.
            GParamHelper.UpdateCommParmByEnum(EnumCommParam.IsListPrint, "0");
            GParamHelper.UpdateCommParmByEnum(EnumCommParam.IsPortPrint, "1");
            GParamHelper.UpdateCommParmByEnum(EnumCommParam.PortPrintName, "EPSON TM-U200");
        }

        /// <summary>
        /// Builds a receipt with one detail line (2 × 3.5 = 7) and queues it; the sheet number is
        /// the keyword used for counting and for status.
        /// </summary>
        private static void Print(string sheetNo)
        {
            var content = new PaperContent { SheetNo = sheetNo, OperName = "店员", SumQty = 2, SumAmt = 7m, OperDate = DateTime.Now };
            GPrintHelper.Singleton.PrintFormat(new PrinterQueue { Title = "销售小票", KeyWord = sheetNo }, content, new List<PrintString>(),
                new List<DetailItem> { new DetailItem { ItemName = "可乐", Qty = 2, Price = 3.5m } }, new List<PrintString>());
        }

        private static bool WaitFor(Func<bool> done)
        {
            // Polls up to 100 times at 100 ms, about 10 seconds, and returns a final check, so a
            // timeout yields false.
            for (int i = 0; i < 100 && !done(); i++) Thread.Sleep(100);
            return done();
        }

        [Fact]
        public void Receipt_GoesThroughQueueToPortFile_AndIsLoggedAndCounted()
        {
            // The port is an ordinary file, so the printed bytes can be read back afterwards.
            var port = Path.Combine(_store.Dir, "lpt1.out");
            GParamHelper.UpdateCommParmByEnum(EnumCommParam.PrintPort, port);
            Assert.True(GPrintHelper.Singleton.CheckPrinter().IsSuccess);
            // Starting one second earlier keeps log rows written within the same second inside the
            // GetList range.
            var start = DateTime.Now.AddSeconds(-1);

            Print("XS0001");

            Assert.True(WaitFor(() => GPrintHelper.Singleton.GetPrintNum("XS0001") == 1));
            // Read with Encoding.Default, the encoding the test expects the printed text to be
            // written in.
            var text = Encoding.Default.GetString(File.ReadAllBytes(port));
            Assert.Contains("XS0001", text);
            Assert.Contains("可乐", text);
            Assert.Equal("已打印", GPrintHelper.Singleton.GetPrintStatus("XS0001"));
            Assert.Contains(SqliteProvider.Singleton.TransLogDal.GetList(start, DateTime.Now), l => l.IsSuccess == 1 && l.TypeName == "打印机");
        }

        [Fact]
        public void PortThatCannotOpen_IsLoggedAsFailure_AndNotCounted()
        {
            // The folder does not exist, so the port file cannot be opened.
            GParamHelper.UpdateCommParmByEnum(EnumCommParam.PrintPort, Path.Combine(_store.Dir, "no-such-dir", "lpt2.out"));
            var start = DateTime.Now.AddSeconds(-1);

            Print("XS0002");

            // Once the failure is logged, the receipt is expected to stay uncounted and marked
            // 未打印.
            Assert.True(WaitFor(() => SqliteProvider.Singleton.TransLogDal.GetList(start, DateTime.Now).Any(l => l.IsSuccess == 0)));
            Assert.Equal("未打印", GPrintHelper.Singleton.GetPrintStatus("XS0002"));
        }

        [Fact]
        public void ListMode_EveryPrinterFailing_IsNotCounted()
        {
            // Adds a printer row whose port cannot be opened, so in list mode every printer fails.
            SqliteProvider.Singleton.PrinterInfoSettingDal.Create(new PrinterInfoSetting { IsPortPrint = 1, IsUser = 1, PortPrintName = "EPSON TM-U200",
                PrintPort = Path.Combine(_store.Dir, "no-such-dir", "lpt3.out"), DrivePrintName = string.Empty, Remark = string.Empty, ModifyDate = DateTime.Now });
            GParamHelper.UpdateCommParmByEnum(EnumCommParam.IsListPrint, "1");
            var start = DateTime.Now.AddSeconds(-1);

            Print("XS0003");
            // The failure in list mode is logged with a remark starting 多打印机模式.
            Assert.True(WaitFor(() => SqliteProvider.Singleton.TransLogDal.GetList(start, DateTime.Now).Any(l => l.IsSuccess == 0 && l.Remark.StartsWith("多打印机模式"))));
            // The queue prints one item at a time, so once the next receipt is counted the failed one is done.
            GParamHelper.UpdateCommParmByEnum(EnumCommParam.IsListPrint, "0");
            GParamHelper.UpdateCommParmByEnum(EnumCommParam.PrintPort, Path.Combine(_store.Dir, "lpt1.out"));
            Print("XS0004");

            Assert.True(WaitFor(() => GPrintHelper.Singleton.GetPrintNum("XS0004") == 1));
            // The failed list-mode receipt must remain marked 未打印.
            Assert.Equal("未打印", GPrintHelper.Singleton.GetPrintStatus("XS0003"));
        }

        [Fact]
        public void CheckPrinter_PortNotSet_SaysSo()
        {
            // "NONE" is expected to count as no port set, so CheckPrinter fails with the message
            // asserted below.
            GParamHelper.UpdateCommParmByEnum(EnumCommParam.PrintPort, "NONE");
            var result = GPrintHelper.Singleton.CheckPrinter();
            Assert.False(result.IsSuccess);
            Assert.Equal("打印端口还未设置,请先设置好再打印！", result.Message);
        }
    }
}
