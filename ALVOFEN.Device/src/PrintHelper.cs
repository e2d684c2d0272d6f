/*
 * Manages named PortPrinterParam setting sets and sends lines of PrintString text to a printer.
 * The built-in list is rebuilt on every GetDefault call, while user entries live in a file that
 * GetUser reads into a list and SaveUser rewrites whole. Add, Update and Delete each run the same
 * cycle: read the file, refuse names found in the built-in list, change the list in memory, then
 * write all of it back, so the file is the only state these calls share. Printing either hands the
 * lines to DriverPrinter or opens a PortPrinter with one entry's settings and a port, writes each
 * line, then closes it.
 */
namespace ALVOFEN.Device
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Threading;
    using ALVOFEN.Utility;

    /// <summary>
    /// Every member is static and the class holds no fields, so each call works from a fresh read
    /// of the built-in list and the user file.
    /// </summary>
    public class PrintHelper
    {
        //通用参数
        public static List<PortPrinterParam> GetDefault()
        {
            // A new list of new objects is built on every call, so a caller may change returned
            // entries without affecting later calls or the name checks in Add, Update and Delete.
            List<PortPrinterParam> list = new List<PortPrinterParam>();
            // Command fields are comma-separated lists of numbers and may be empty; every
            // non-empty DoubleCommand also holds a single "d" element between two number groups.
            // Default is 0 in every entry, and every entry uses 9600 baud except one at 38400.
            list.Add(new PortPrinterParam() { PrinterName = "通用打印机", Default = 0, PortType = 1, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 1, Delay = 0, InitCommand = "27,64", PrintCommand = "10", DoubleCommand = "27,33,33,28,33,12,d,28,33,1,27,33,1", CutCommand = "" });
            list.Add(new PortPrinterParam() { PrinterName = "TP POS58热敏", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 0, Delay = 0, InitCommand = "", PrintCommand = "10", DoubleCommand = "27,14,d,27,20", CutCommand = string.Empty });
            list.Add(new PortPrinterParam() { PrinterName = "中崎系列", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 0, Delay = 0, InitCommand = "", PrintCommand = "10", DoubleCommand = "27,14,d,27,20", CutCommand = string.Empty });
            list.Add(new PortPrinterParam() { PrinterName = "Epson TM300兼容针打", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 1, Delay = 0, InitCommand = "", PrintCommand = "10", DoubleCommand = "27,33,33,28,33,12,d,28,33,1,27,33,1", CutCommand = "27,105" });
            list.Add(new PortPrinterParam() { PrinterName = "Epson TM88III", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 0, Delay = 0, InitCommand = "29,86,66", PrintCommand = "10", DoubleCommand = "27,33,33,28,33,12,d,28,33,1,27,33,1", CutCommand = "29,86,66" });
            list.Add(new PortPrinterParam() { PrinterName = "EPSON TM-U200", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 0, Delay = 0, InitCommand = "27,64", PrintCommand = "10", DoubleCommand = "27,33,33,28,33,12,d,28,33,1,27,33,1", CutCommand = "29,86,1" });
            list.Add(new PortPrinterParam() { PrinterName = "RP-POS58NS-P热敏并口", Default = 0, PortType = 1, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 0, Delay = 0, InitCommand = "", PrintCommand = "10", DoubleCommand = "27,14,d,27,20", CutCommand = string.Empty });
            list.Add(new PortPrinterParam() { PrinterName = "POS2000针打", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 1, Delay = 0, InitCommand = "", PrintCommand = "10", DoubleCommand = "27,33,33,28,33,12,d,28,33,1,27,33,1", CutCommand = string.Empty });
            list.Add(new PortPrinterParam() { PrinterName = "北洋BTP-2001CP热敏", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 0, Delay = 0, InitCommand = "", PrintCommand = "10", DoubleCommand = "27,14,d,27,20", CutCommand = "29,86,66" });
            list.Add(new PortPrinterParam() { PrinterName = "北洋BTP-2002CP热敏", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 0, Delay = 0, InitCommand = "", PrintCommand = "10", DoubleCommand = "27,14,d,27,20", CutCommand = "29,86,66" });
            list.Add(new PortPrinterParam() { PrinterName = "北洋BTP-R350", Default = 0, PortType = 0, Baudrate = 38400, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 0, Delay = 0, InitCommand = "", PrintCommand = "10", DoubleCommand = "28,87,1,d,28,87,0", CutCommand = string.Empty });
            list.Add(new PortPrinterParam() { PrinterName = "IBM 4614(SureOne)系列", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 1, Delay = 0, InitCommand = "27,64", PrintCommand = "10", DoubleCommand = "27,87,49,27,104,49,d,27,87,48,27,104,48", CutCommand = "27,100,49" });
            list.Add(new PortPrinterParam() { PrinterName = "思普瑞特SP-POS58热敏", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 0, Delay = 0, InitCommand = string.Empty, PrintCommand = "10", DoubleCommand = "27,14,d,27,20", CutCommand = string.Empty });
            list.Add(new PortPrinterParam() { PrinterName = "思普瑞特SP-POS76Ⅱ针打", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 1, Delay = 0, InitCommand = "", PrintCommand = "10", DoubleCommand = "27,33,33,28,33,12,d,28,33,1,27,33,1", CutCommand = "29,86,1" });
            list.Add(new PortPrinterParam() { PrinterName = "思普瑞特SP-POS88Ⅲ热敏", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 0, Delay = 0, InitCommand = "", PrintCommand = "10", DoubleCommand = "27,33,33,28,33,12,d,28,33,1,27,33,1", CutCommand = "27,105" });
            list.Add(new PortPrinterParam() { PrinterName = "DIGI-WEBPRIME-S+", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 0, Delay = 0, InitCommand = "27,64", PrintCommand = "10", DoubleCommand = "27,14,d,27,20", CutCommand = string.Empty });
            list.Add(new PortPrinterParam() { PrinterName = "GP-5890热敏打印", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 0, Delay = 0, InitCommand = "27,64", PrintCommand = "10", DoubleCommand = "27,14,d,27,20", CutCommand = string.Empty });
            list.Add(new PortPrinterParam() { PrinterName = "Posiflex PP3000", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 0, Delay = 0, InitCommand = "27,64", PrintCommand = "10", DoubleCommand = "", CutCommand = string.Empty });
            list.Add(new PortPrinterParam() { PrinterName = "Posiflex PP4000", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 0, Delay = 0, InitCommand = "28,116,1", PrintCommand = "10", DoubleCommand = "28,87,1,d,28,87,0", CutCommand = "29,86,49" });
            list.Add(new PortPrinterParam() { PrinterName = "博施-160K热敏并口", Default = 0, PortType = 1, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 0, Delay = 0, InitCommand = "", PrintCommand = "10", DoubleCommand = "27,14,d,27,10", CutCommand = "27,105" });
            list.Add(new PortPrinterParam() { PrinterName = "博施-300K并口针打", Default = 0, PortType = 1, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 1, Delay = 0, InitCommand = "", PrintCommand = "10", DoubleCommand = "10,d,10", CutCommand = "10,10,10,27,1" });
            list.Add(new PortPrinterParam() { PrinterName = "托利多ISMART -P/-EVO", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 0, Delay = 0, InitCommand = "", PrintCommand = "10", DoubleCommand = "", CutCommand = "27,105" });
            list.Add(new PortPrinterParam() { PrinterName = "托利多ISMART -S", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 0, Delay = 0, InitCommand = "", PrintCommand = "10", DoubleCommand = "", CutCommand = "27,105" });
            list.Add(new PortPrinterParam() { PrinterName = "亿利达POS9000针打", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 1, Delay = 0, InitCommand = "27,64", PrintCommand = "10", DoubleCommand = "", CutCommand = "" });
            list.Add(new PortPrinterParam() { PrinterName = "英泰WIN76PD针打", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 1, Delay = 0, InitCommand = "27,64", PrintCommand = "10", DoubleCommand = "27,33,33,28,33,12,d,28,33,1,27,33,1", CutCommand = "29,86,1" });
            list.Add(new PortPrinterParam() { PrinterName = "StarSP512MC针打", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 1, Delay = 0, InitCommand = "27,64", PrintCommand = "10", DoubleCommand = "27,87,49,27,104,49,d,27,87,48,27,104,48", CutCommand = "29,86,1" });
            list.Add(new PortPrinterParam() { PrinterName = "StarSP542MC针打", Default = 0, PortType = 0, Baudrate = 9600, Parity = "n", Databit = 8, Stopbit = 1, Flagdtr = 0, Flagrts = 1, PrinterType = 1, Delay = 0, InitCommand = "", PrintCommand = "10", DoubleCommand = "27,87,49,27,104,49,d,27,87,48,27,104,48", CutCommand = "27,100,48" });

            return list;
        }
        //用户参数
        public static List<PortPrinterParam> GetUser(string filePath)
        {
            // Starting with an empty list means a missing file, or a file whose table has no rows,
            // gives an empty list rather than null.
            List<PortPrinterParam> list = new List<PortPrinterParam>();
            if (File.Exists(filePath))
            {
                DataTable dtTable = DataTableToXml.DeserializeDataTable(filePath);
                // Conversion runs only when rows exist, so an empty table never reaches
                // DataTableToIList.
                if (dtTable.Rows.Count > 0)
                {
                    list = DataSetT.DataTableToIList<PortPrinterParam>(dtTable);
                }
            }
            return list;
        }
        //所有参数
        public static List<PortPrinterParam> GetList(string filePath)
        {
            //用户参数
            List<PortPrinterParam> listUser = GetUser(filePath);
            //通用参数
            List<PortPrinterParam> listDef = GetDefault();
            // User entries come first and built-ins follow. Duplicates are not removed, but Add
            // and Update refuse built-in names and repeated user names, so a file written only
            // through them adds no name twice.
            listUser.AddRange(listDef);

            return listUser;
        }
        public static PortPrinterParam GetModel(string filePath, string PrinterName)
        {
            //用户参数
            List<PortPrinterParam> listUser = GetUser(filePath);
            // Find returns the first entry whose name matches with ordinal, case-sensitive string
            // equality; "abc" does not match "ABC".
            PortPrinterParam modelUser = listUser.Find(new Predicate<PortPrinterParam>(m =>
            {
                return m.PrinterName == PrinterName;
            }));

            // A user entry wins over a built-in one of the same name, which can only happen if the
            // file was written by some other route, since Add and Update refuse built-in names.
            if (modelUser != null) return modelUser;

            //通用参数
            List<PortPrinterParam> listDef = GetDefault();
            PortPrinterParam modelDef = listDef.Find(new Predicate<PortPrinterParam>(m =>
            {
                return m.PrinterName == PrinterName;
            }));

            // Null when the name is in neither list, so callers must check before passing the
            // result to PortPrint.
            return modelDef;
        }

        public static void SaveUser(List<PortPrinterParam> listParm,string filePath)
        {
            // The whole list becomes the first table of a new DataSet; SaveUser has no notion of a
            // single entry.
            DataSet ds = DataSetT.ToDataSet<PortPrinterParam>(listParm);
            // The file is overwritten with exactly this list, so any entry left out of listParm is
            // gone from the file after the call.
            DataTableToXml.SerializerDataTable(ds.Tables[0], filePath);

            return;
        }

        public static void Add(PortPrinterParam model, string filePath)
        {
            // A null or empty name is refused before the file is read, so nothing is written on
            // this path.
            if (string.IsNullOrEmpty(model.PrinterName))
                throw (new Exception("打印机名称不能为空！"));

            //用户参数
            List<PortPrinterParam> listUser = GetUser(filePath);
            //通用参数判断
            List<PortPrinterParam> listDef = GetDefault();
            PortPrinterParam modelDef = listDef.Find(new Predicate<PortPrinterParam>(m =>
            {
                return m.PrinterName == model.PrinterName;
            }));
            // Built-in names are reserved: adding one throws even though built-ins are never
            // stored in the file.
            if (modelDef != null)
                throw (new Exception(string.Format("打印机[{0}]已存在默认打印机中!", model.PrinterName)));

            //用户参数判断
            PortPrinterParam modelUser = listUser.Find(new Predicate<PortPrinterParam>(m =>
            {
                return m.PrinterName == model.PrinterName;
            }));
            // A name already in the file throws instead of replacing the entry; Update is the call
            // that replaces.
            if (modelUser != null)
                throw (new Exception(string.Format("打印机[{0}]已存在自定义打印机中!", model.PrinterName)));

            //用户参数
            listUser.Add(model);
            //保存
            SaveUser(listUser, filePath);

            return;
        }

        public static void Update(PortPrinterParam model, string filePath)
        {
            // Same empty-name rule as Add.
            if (string.IsNullOrEmpty(model.PrinterName))
                throw (new Exception("打印机名称不能为空！"));

            //用户参数
            List<PortPrinterParam> listUser = GetUser(filePath);
            //通用参数判断
            List<PortPrinterParam> listDef = GetDefault();
            PortPrinterParam modelDef = listDef.Find(new Predicate<PortPrinterParam>(m =>
            {
                return m.PrinterName == model.PrinterName;
            }));
            // Built-in entries cannot be overridden through Update; the check runs before the user
            // list is searched, so a clashing name throws even if the file happens to hold it.
            if (modelDef != null)
                throw (new Exception(string.Format("打印机[{0}]已存在默认打印机中!", model.PrinterName)));

            //用户参数
            PortPrinterParam modelUser = listUser.Find(new Predicate<PortPrinterParam>(m =>
            {
                return m.PrinterName == model.PrinterName;
            }));
            // Update acts as an insert when the name is new, so it never fails for a missing
            // entry, unlike Delete.
            if (modelUser == null)
                listUser.Add(model);
            else
                EntityT.EntityToEntity<PortPrinterParam>(model, modelUser);
            //保存
            SaveUser(listUser, filePath);

            return;
        }

        public static void Delete(string PrinterName, string filePath)
        {
            // An empty name throws before any read or write.
            if (string.IsNullOrEmpty(PrinterName))
                throw (new Exception("打印机名称不能为空！"));

            //用户参数
            List<PortPrinterParam> listUser = GetUser(filePath);
            //通用参数判断
            List<PortPrinterParam> listDef = GetDefault();
            PortPrinterParam modelDef = listDef.Find(new Predicate<PortPrinterParam>(m =>
            {
                return m.PrinterName == PrinterName;
            }));
            // Built-in names throw here too, so a built-in entry can never be removed.
            if (modelDef != null)
                throw (new Exception(string.Format("打印机[{0}]已存在默认打印机中!", PrinterName)));

            //用户参数
            PortPrinterParam modelUser = listUser.Find(new Predicate<PortPrinterParam>(m =>
            {
                return m.PrinterName == PrinterName;
            }));
            // An unknown name throws rather than returning quietly, and the file is not rewritten.
            if (modelUser == null)
                throw (new Exception(string.Format("打印机[{0}]不存在!", PrinterName)));

            // Removal is by reference to the object Find returned, so only that first match goes
            // even if the file holds the name twice.
            listUser.Remove(modelUser);
            //保存
            SaveUser(listUser, filePath);

            return;
        }

        public static void DriverPrint(string PrintName, List<PrintString> listStr)
        {
            // Named-driver printing goes entirely through DriverPrinter; this call adds no pause,
            // encoding choice or big-text handling of its own.
            new DriverPrinter().PrintOut(PrintName, listStr);

            return;
        }

        public static void PortPrint(PortPrinterParam model, string port, List<PrintString> listStr)
        {
            // Starting at null lets the finally block skip Close when the constructor itself
            // throws.
            PortPrinter portPrint = null;
            try
            {
                portPrint = new PortPrinter();
                // If Open throws, the finally block still calls Close on the created object.
                portPrint.Open(model, port);
                foreach (PrintString str in listStr)
                {
                    // A 10 ms pause comes before every line, including the first, so 20 lines add
                    // at least 200 ms.
                    Thread.Sleep(10);
                    // NeedBigger picks PrintOutBig for that one line; both calls use
                    // Encoding.Default, the encoding PrintString measures byte widths with.
                    if (str.NeedBigger)
                        portPrint.PrintOutBig(str.Text, Encoding.Default);
                    else
                        portPrint.PrintOut(str.Text, Encoding.Default);
                }
            }
            finally
            {
                // Close runs whether the loop finished or threw, so a failure mid-job still closes
                // the port object before the exception propagates.
                if (portPrint!=null)
                    portPrint.Close();
            }
        }
    }
    #region 打印字符
    /// <summary>
    /// One line of output plus how it is drawn; Text is what PortPrint sends, while Font, ForeColor
    /// and the image fields are set here for other printing paths.
    /// </summary>
    public class PrintString
    {
        public Font Font { get; set; }

        public Color ForeColor { get; set; }

        public string Text { get; set; }

        public bool NeedBigger { get; set; }

        /// <summary>
        /// Set only by the constructor that takes an image; every other constructor leaves it null.
        /// </summary>
        public Image DispplayImage { get; set; }

        public Point ImagePoint { get; set; }
            
        public PrintString()
        {
            // Every constructor creates its own 9-point regular font of this face and sets black
            // text, so instances never share a Font object.
            this.Font = new Font("宋体", 9, FontStyle.Regular);
            this.ForeColor = Color.Black;
            this.Text = "";
        }
        public PrintString(string text)
        {
            this.Font = new Font("宋体", 9, FontStyle.Regular);
            this.ForeColor = Color.Black;
            this.Text = text;
        }
        public PrintString(string text,int len)
        {
            this.Font = new Font("宋体", 9, FontStyle.Regular);
            this.ForeColor = Color.Black;
            // Text is cut by StringEx.LeftB to len, the same cut the right-aligned branch applies
            // when text is over len bytes.
            this.Text = StringEx.LeftB(text, len);
        }
        public PrintString(string text, int len,TextAlignEx ta)
        {
            this.Font = new Font("宋体", 9, FontStyle.Regular);
            this.ForeColor = Color.Black;

            //对齐
            switch (ta)
            {
                case TextAlignEx.Left:
                    //保证长度
                    text = StringEx.LeftB(text, len);
                    break;
                case TextAlignEx.Right:
                    // Width is counted in Encoding.Default bytes, not characters, so a character
                    // that encodes to two bytes counts as two.
                    int sum = Encoding.Default.GetByteCount(text);
                    // Cutting happens only when text is longer than len; shorter or equal text
                    // goes straight to padding.
                    if (sum > len)
                    {
                        text = StringEx.LeftB(text, len);
                        // The count is taken again after the cut because the cut result can be
                        // shorter than len, and the padding loop needs the true width.
                        sum = Encoding.Default.GetByteCount(text);
                    }
                    // sum is measured again after the cut and after each space is added, so it
                    // always matches the text, and the loop stops when the text is exactly len
                    // bytes; a cut that ends a byte short of len gets one space.
                    // Example: "abc" with len 6 becomes "   abc".
                    // Text already len bytes or longer gets no padding.
                    while (sum < len)
                    {
                        text = " " + text;
                        sum = Encoding.Default.GetByteCount(text);
                    }
                    break;
            }
            // Text is assigned once, after alignment, so the Right branch's padding and the Left
            // branch's cut both end up here.
            this.Text = text;
        }
        public PrintString(string text, Image displayimage, Point imagepoint)
        {
            this.Font = new Font("宋体", 9, FontStyle.Regular);
            this.ForeColor = Color.Black;
            this.Text = text;
            this.DispplayImage = displayimage;
            // ImagePoint takes a new Point built from the given coordinates, and Text is stored as
            // given without cutting or padding.
            this.ImagePoint = new Point(imagepoint.X, imagepoint.Y);
        }
    }
    #endregion
}
