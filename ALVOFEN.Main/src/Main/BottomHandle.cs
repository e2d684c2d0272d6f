/*
 * Rebuilds the main window's bottom function bar: Init clears its items, then runs the main
 * handler's Init followed by the other handler's Init. Dispose does nothing.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ALVOFEN.Main.User;

namespace ALVOFEN.Main.Main
{
    public class BottomHandle
    {
        private FrmMainQQ _Main;

        public BottomHandle(FrmMainQQ main)
        {
            this._Main = main;
        }

        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        [Description("初始化")]
        public void Init()
        {
            // Clearing first means a repeated Init starts from an empty bar.
            this._Main.BottomFunc.Items.Clear();

            BottomMainHandle bh = new BottomMainHandle(_Main);
            bh.Init();

            BottomOtherHandle boh = new BottomOtherHandle(_Main);
            boh.Init();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// 释放资源
        /// </summary>
        [Description("释放资源")]
        public void Dispose()
        {

        }
        #endregion
    }
}
