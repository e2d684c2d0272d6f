using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    /// <summary>
    /// 日期控件: a DateTimePicker that also gives its day's first and last second.
    /// </summary>
    public class DateTimePickerEx : DateTimePicker
    {
        public DateTimePickerEx(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// 日期 开始（00:00:00）
        /// </summary>
        [Browsable(false)]
        public DateTime ValueToBegin
        {
            get { return Value.Date; }
        }

        /// <summary>
        /// 日期 结束（23:59:59）
        /// </summary>
        [Browsable(false)]
        public DateTime ValueToEnd
        {
            get { return Value.Date.AddDays(1).AddSeconds(-1); }
        }
    }
}
