/*
 * Sends receipt text straight to a printer port using control bytes taken from a PortPrinterParam.
 * Open must come first: it stores the parameters, opens a serial port for names starting with COM
 * or a write file stream for any other path, and sends the init command. PrintOut and PrintOutBig
 * then write text plus the print command, and Close sends the cut command and releases the port.
 * Every write goes through Write, which flushes and then pauses for the configured delay.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace ALVOFEN.Device
{
    /// <summary>
    /// 端口打印:COM口用串口,LPT口或其它路径(文件、伪终端)用文件流
    /// </summary>
    public class PortPrinter
    {
        /// <summary>
        /// Open fills these three fields; the print methods, Write and the cut step in Close rely
        /// on them being set.
        /// </summary>
        private PortPrinterParam _param;
        private Stream _stream;
        private SerialPort _serial;

        /// <summary>
        /// 打开端口并发送初始化指令
        /// </summary>
        public void Open(PortPrinterParam param, string port)
        {
            _param = param;
            // The comparison ignores case, so "com3" also takes the serial path, while LPT names
            // and other paths fall to the file branch.
            if (port.StartsWith("COM", StringComparison.OrdinalIgnoreCase))
            {
                // Stopbit 2 selects two stop bits and any other value one; the parity letter is
                // mapped by GetParity.
                _serial = new SerialPort(port, param.Baudrate, GetParity(param.Parity), param.Databit, param.Stopbit == 2 ? StopBits.Two : StopBits.One);
                _serial.DtrEnable = param.Flagdtr == 1;
                _serial.RtsEnable = param.Flagrts == 1;
                _serial.Open();
                _stream = _serial.BaseStream;
            }
            else
            {
                // FileMode.Create makes a new file or truncates an existing one at that path.
                _stream = new FileStream(port, FileMode.Create, FileAccess.Write);
            }
            Write(GetCommand(param.InitCommand));
        }

        /// <summary>
        /// 打印一行
        /// </summary>
        public void PrintOut(string text, Encoding encoding)
        {
            Write(encoding.GetBytes(text));
            Write(GetCommand(_param.PrintCommand));
        }

        /// <summary>
        /// 放大打印一行(DoubleCommand中d为文本位置)
        /// </summary>
        public void PrintOutBig(string text, Encoding encoding)
        {
            // DoubleCommand is split at its first 'd'. For example, "27,33,48d27,33,0" sends
            // 27,33,48, then the text, then 27,33,0, then PrintCommand. Without a 'd', the whole
            // string is sent before the text, and a null value sends nothing extra.
            string[] cmd = (_param.DoubleCommand ?? string.Empty).Split(new string[] { "d" }, 2, StringSplitOptions.None);
            Write(GetCommand(cmd[0]));
            Write(encoding.GetBytes(text));
            if (cmd.Length > 1)
            {
                Write(GetCommand(cmd[1]));
            }
            Write(GetCommand(_param.PrintCommand));
        }

        /// <summary>
        /// 发送切纸指令并关闭端口
        /// </summary>
        public void Close()
        {
            try
            {
                if (_stream != null)
                {
                    Write(GetCommand(_param.CutCommand));
                }
            }
            finally
            {
                // The finally block releases the stream and serial port even if sending the cut
                // command throws, and nulls them so a second Close sends nothing.
                if (_stream != null)
                {
                    _stream.Close();
                }
                if (_serial != null)
                {
                    _serial.Close();
                }
                _stream = null;
                _serial = null;
            }
        }

        private void Write(byte[] data)
        {
            // An empty command string yields zero bytes, so unset commands are skipped without
            // touching the stream or sleeping.
            if (data.Length == 0)
            {
                return;
            }
            _stream.Write(data, 0, data.Length);
            _stream.Flush();
            // Pauses Delay milliseconds after every non-empty send, so one PrintOut line costs up
            // to two pauses, one after the text and one after PrintCommand.
            if (_param.Delay > 0)
            {
                Thread.Sleep(_param.Delay);
            }
        }

        /// <summary>
        /// 指令为逗号分隔的十进制字节,如"27,64"
        /// </summary>
        private static byte[] GetCommand(string command)
        {
            List<byte> list = new List<byte>();
            foreach (string s in (command ?? string.Empty).Split(','))
            {
                if (s.Trim() != string.Empty)
                {
                    // Each comma-separated part must be a decimal from 0 to 255. "27, 64" gives
                    // {27, 64}, blank parts as in "27,,64" are skipped, and "300" or "1B" throws
                    // from byte.Parse.
                    list.Add(byte.Parse(s.Trim()));
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Only the single letters e, o, m and s, in either case, pick a parity; anything else,
        /// including null or "n", means none.
        /// </summary>
        private static Parity GetParity(string parity)
        {
            switch ((parity ?? string.Empty).ToLower())
            {
                case "e":
                    return Parity.Even;
                case "o":
                    return Parity.Odd;
                case "m":
                    return Parity.Mark;
                case "s":
                    return Parity.Space;
                default:
                    return Parity.None;
            }
        }
    }

    /// <summary>
    /// 端口打印机参数
    /// </summary>
    public class PortPrinterParam
    {
        public string PrinterName { get; set; }
        public int Default { get; set; }
        /// <summary>
        /// 0:串口 1:并口(DevPortType)
        /// </summary>
        public int PortType { get; set; }
        public int Baudrate { get; set; }
        /// <summary>
        /// n/e/o/m/s
        /// </summary>
        public string Parity { get; set; }
        public int Databit { get; set; }
        public int Stopbit { get; set; }
        public int Flagdtr { get; set; }
        public int Flagrts { get; set; }
        /// <summary>
        /// 0:热敏 1:针打(DevPrinterType)
        /// </summary>
        public int PrinterType { get; set; }
        /// <summary>
        /// 每次发送后的等待(毫秒)
        /// </summary>
        public int Delay { get; set; }
        public string InitCommand { get; set; }
        public string PrintCommand { get; set; }
        public string DoubleCommand { get; set; }
        public string CutCommand { get; set; }
    }

    /// <summary>
    /// 打印明细行
    /// </summary>
    public class DetailItem
    {
        public string ItemBarcode { get; set; }
        public string ItemName { get; set; }
        public decimal Qty { get; set; }
        public decimal Price { get; set; }
        public string ItemReark { get; set; }
    }

    /// <summary>
    /// 设备公共变量
    /// </summary>
    public class DeviceVar
    {
        /// <summary>
        /// 提示框标题
        /// </summary>
        public static string AppName { get; set; }
    }
}
