/*
 * A WinForms control for registering a shop. It fills its fields from a Shop and a default
 * ShopStore, and shows a local map page in an embedded browser. Init stores the Shop, fills the
 * controls, rewrites the map file's placeholder coordinates and address, and points WebMap at that
 * file. While the user types, four fields are marked success or error on each key release.
 * btnNext_Click validates the form, reads the marker position from the page script, builds new
 * Shop and ShopStore objects and calls CreateShop on a pool thread. Init must run before the
 * button is clicked because _shop.ShopID is read there; success raises FinishEvent on the UI
 * thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ALVOFEN.Base;
using ALVOFEN.Base.UC;
using ALVOFEN.Main.Common;
using ALVOFEN.Main.User.UserService;
using ALVOFEN.Main.User.WebService;
using ALVOFEN.Utility;
using ALVOFEN.Main.User.Comm;


namespace ALVOFEN.Main.User
{
    public partial class RegShop : UserControlBase
    {
        /// <summary>
        /// Raised through Finish, on the UI thread, only after CreateShop reports success; nothing
        /// is raised when no handler is attached.
        /// </summary>
        public EventHandler FinishEvent;
        
        /// <summary>
        /// Set by Init; btnNext_Click reads its ShopID for both records it sends.
        /// </summary>
        Shop _shop = null;
        ShopStore _store = null;

        /// <summary>
        /// InitializeComponent must come first, since InitEvent and InitData use the controls it
        /// creates.
        /// </summary>
        public RegShop()
        {
            this.InitializeComponent();
            InitEvent();
            InitData();
        }
        private void InitEvent()
        {
            // Only these four fields get live checks; the others are checked only on submit, or
            // not at all.
            ShopNo.KeyUp += new KeyEventHandler(Text_KeyUp);
            ShopName.KeyUp += new KeyEventHandler(Text_KeyUp);
            OpenTime.KeyUp += new KeyEventHandler(Text_KeyUp);
            CloseTime.KeyUp += new KeyEventHandler(Text_KeyUp);
            WebMap.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(WebMap_DocumentCompleted);
        }
        private void InitData()
        { 
            // The combo must hold its entries before InitControlValue sets SelectedValue.
            StoreType.SetEnumEntity(EnumUtil.GetEnumList(typeof(EnumStoreType)));
        }
        private delegate void InitHandler(Shop shop);
        /// <summary>
        /// When called off the UI thread, Invoke re-enters this method on the UI thread and the
        /// original call returns.
        /// </summary>
        public void Init(Shop shop)
        {
            if (InvokeRequired)
            { 
                Invoke(new InitHandler(Init),new object[]{shop});
                return;
            }
            _shop = shop;
            // Under HH:mm, 00:00:01 shows as "00:00" and 23:59:59 as "23:59". The coordinates and
            // address equal the text InitBaiduMap searches for.
            _store = new ShopStore()
            {
                Address = "示例市示例区示例路1号", 
                lat = 22.549021,
                lon =  114.114426, 
                OpenTime = new DateTime(1900,1,1,0,0,1),
                CloseTime = new DateTime(1900, 1, 1, 23,59,59)
            };
            InitControlValue(shop, _store);
            InitBaiduMap(_store);
        }
        /// <summary>
        /// The Address box takes shop.Address, not store.Address; amounts use "0.00", so 5 shows as
        /// "5.00".
        /// </summary>
        private void InitControlValue(Shop shop,ShopStore store)
        { 
            ShopNo.Text = shop.ShopNo;
            ShopName.Text = shop.ShopName;
            LinkMan.Text = shop.Linkman;
            PhoneNo.Text = shop.PhoneNo;
            OpenTime.Text = store.OpenTime.ToString("HH:mm");
            CloseTime.Text = store.CloseTime.ToString("HH:mm");
            DeliveryAmount.Text = store.DeliveryAmount.ToString("0.00");
            DeliverAddress.Text = store.DeliverAddress;
            DeliveryCosts.Text = store.DeliveryCosts.ToString("0.00");
            Address.Text = shop.Address;

            StoreType.SelectedValue = store.StoreType.TryStr();
            // If the store type matches no entry and SelectedValue reads back null, the first
            // entry is selected instead.
            if (StoreType.SelectedValue == null)
            {
                StoreType.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Returns false when the file is missing or any step throws. The finally block points
        /// WebMap at the file in every case, including after a failure.
        /// </summary>
        private bool InitBaiduMap(ShopStore store)
        {
            try
            {
                if (!File.Exists(AppInfo.BaiduMapFile))
                {
                    ShowErr("未发现地图文件" + AppInfo.BaiduMapFile);
                    return false;
                }

                string content = FileUtil.Read(AppInfo.BaiduMapFile);
                if (content != null)
                {
                    // The rewrite is skipped only when both lat and lon are zero.
                    if (store.lat != 0 || store.lon !=0)
                    {
                        // The literal "lon, lat" becomes "lon,lat"; for example, lon 114.114426
                        // and lat 22.549021 give "114.114426,22.549021".
                        content = content.Replace("114.114426, 22.549021", 
                            string.Format("{0},{1}", store.lon, store.lat));
                        content = content.Replace("示例市示例区示例路1号", store.Address);
                    }

                }

                // The file is overwritten in place as UTF-8, so the next load sees the substituted
                // text.
                FileUtil.Write(AppInfo.BaiduMapFile, content, Encoding.UTF8);
                return true;
            }
            catch (Exception ex)
            {
                LogMange.WriteException("地图构建失败:" + ex.Message);
                return false;
            }
            finally
            {
                WebMap.Url = new Uri(AppInfo.BaiduMapFile);
            }
        }
        void WebMap_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Navigation is asynchronous, so the handler goes on each document once it has loaded;
            // removing before adding keeps exactly one Window_Error handler on it.
            WebMap.Document.Window.Error -= new HtmlElementErrorEventHandler(Window_Error);
            WebMap.Document.Window.Error += new HtmlElementErrorEventHandler(Window_Error);
        }
        void Window_Error(object sender, HtmlElementErrorEventArgs e)
        {
            //不允许 错误处理 弹出窗口
            e.Handled = true;
        }

        #region 界面事件


        /// <summary>
        /// Every key release removes all spaces from the text. The remaining text is counted in
        /// bytes of the system default encoding, so under a double-byte code page a CJK character
        /// counts as 2.
        /// </summary>
        void Text_KeyUp(object sender, KeyEventArgs e)
        {
            SkinWaterTextEx txt = sender as SkinWaterTextEx;
            int len = 0;
            if (txt != null)
            {
                txt.Text = txt.Text.Replace(" ", string.Empty);
                len = Encoding.Default.GetByteCount(txt.Text);
            }

            if (sender == ShopNo)
            {
                // Needs at least 6 bytes; for example, "ab c" becomes "abc", which is 3 bytes and
                // is marked as an error.
                if (len < 6) { ShopNo.SetError(); return; }
                ShopNo.SetSuccess();
                return;
            }

            if (sender == ShopName)
            {
                if (len < 2) { ShopName.SetError(); return;}
                ShopName.SetSuccess();
                return;
            }

            if (sender == OpenTime)
            {
                if (CheckTime(OpenTime.Text)) { OpenTime.SetSuccess(); return; }
                OpenTime.SetError();
                return;
            }

            if (sender == CloseTime)
            {
                if (CheckTime(CloseTime.Text)) { CloseTime.SetSuccess(); return; }
                CloseTime.SetError();
                return;
            }

        }

        /// <summary>
        /// Requires exactly 5 characters that DateTime.TryParse accepts: "09:00" passes, "9:00"
        /// fails on length and "99:99" fails on parsing.
        /// </summary>
        private bool CheckTime(string strTime)
        {
            
            if (strTime.Length != 5) return false;
            DateTime time = new DateTime(1900, 01, 01);
            if (DateTime.TryParse(strTime, out time)) { return true; }
            return false;
        }
        /// <summary>
        /// When parsing succeeds, a time-only string such as "08:30" gets the current date. When it
        /// fails, TryParse leaves DateTime.MinValue, so the 1900 initial value is never returned.
        /// </summary>
        private DateTime GetTime(string strTime)
        {
            DateTime time = new DateTime(1900, 01, 01);
            if (DateTime.TryParse(strTime, out time)) { return time; }
            return time;
        }
        private delegate void ShwoTipsHandler(Control child, string tips);
        /// <summary>
        /// Called from the worker thread in btnNext_Click, hence the Invoke. The balloon shows for
        /// 3000 ms, placed one control-height above the control's top-left corner.
        /// </summary>
        private void ShwoTips(Control child,string tips)
        {
            if (InvokeRequired)
            {
                Invoke(new ShwoTipsHandler(ShwoTips), new object[] { child, tips });
                return;
            }
            toolShow.Show(tips, child, new Point(0, -child.Height), 3000);
            if (child is SkinWaterTextEx)
            {
                (child as SkinWaterTextEx).SetError();
            }
            child.Focus();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // The checks run in order and stop at the first failure, so only one tip shows at a
            // time.
            if (ShopNo.Text.Trim() == "")
            {
                ShwoTips(ShopNo, "商家编码不能为空！");
                return;
            }
            if (ShopName.Text.Trim() == "")
            {
                ShwoTips(ShopName, "店铺名称不能为空！");
                return;
            }
            if (!CheckTime(OpenTime.Text.Trim()))
            {
                ShwoTips(OpenTime, "营业开始时间输入格式不正确,应该输入格式[00:00]！");
                return;
            }
            if (!CheckTime(CloseTime.Text.Trim()))
            {
                ShwoTips(CloseTime, "营业结束时间输入格式不正确,应该输入格式[00:00]！");
                return;
            }

            Shop lastShop = new Shop();
            ShopStore lastShopStore = new ShopStore();
            // The coordinates are read from the page's currentPoint through eval. If this throws,
            // an error is shown but submission goes on with whatever lon and lat the new ShopStore
            // already holds.
            try
            {
                lastShopStore.lon = WebMap.Document.InvokeScript("eval", new string[] { "currentPoint.lng" }).TryDouble();
                lastShopStore.lat = WebMap.Document.InvokeScript("eval", new string[] { "currentPoint.lat" }).TryDouble();
            }
            catch { ShowErr("获取位置失败！"); }
            lastShop.ShopNo = ShopNo.Text.Trim();
            lastShop.ShopName = ShopName.Text.Trim();
            lastShop.Linkman = LinkMan.Text.Trim();
            lastShop.PhoneNo = PhoneNo.Text.Trim();
            // The single phone box fills PhoneNo, MobileNo and the store's Mobile.
            lastShop.MobileNo = PhoneNo.Text.Trim();
            lastShop.FaxNo = string.Empty;
            lastShop.Email = string.Empty;
            lastShop.ShopID = _shop.ShopID;
            lastShop.Address = Address.Text.Trim();
            lastShop.ZipNo = string.Empty;

            lastShopStore.OpenTime = GetTime(OpenTime.Text);
            lastShopStore.CloseTime = GetTime(CloseTime.Text);
            lastShopStore.DeliveryAmount = DeliveryAmount.Text.TryDec();
            lastShopStore.DeliveryCosts = DeliveryCosts.Text.TryDec();
            lastShopStore.DeliverAddress = DeliverAddress.Text;
            lastShopStore.DeliverTime = 0;
            lastShopStore.ShopID = _shop.ShopID;
            lastShopStore.Address = Address.Text.Trim();
            lastShopStore.Mobile = PhoneNo.Text.Trim();
            lastShopStore.StoreType = StoreType.SelectedValue.TryInt();

            // Both records are built on the UI thread before the work item starts, and the closure
            // only reads them. The StoreArea coordinates are converted to decimal with TryDec.
            ThreadPool.QueueUserWorkItem(d =>
            {
                RefreshLoading(true, this);
                SuccessReult<int> rs = WSProvider.Singleton.UserServer.CreateShop(lastShop,lastShopStore, new StoreArea { DetailAddress = lastShopStore.Address, lon = lastShopStore.lon.TryDec(), lat = lastShopStore.lat.TryDec(), CreateDate = DateTime.Now });
                RefreshLoading(false, this);
                if (!rs.IsSuccess)
                {
                    // On failure the server's message is shown as a tip anchored on btnNext.
                    ShwoTips(btnNext, rs.Message);
                    return;
                }
                Finish();
            });
        }


        /// <summary>
        /// Passes the trimmed address to the page's setarrea script function; any script or
        /// document error is shown to the user.
        /// </summary>
        private void Address_IconClick(object sender, EventArgs e)
        {
            try
            {
                WebMap.Document.InvokeScript("setarrea", new string[] {Address.Text.Trim() });
            }
            catch(Exception ex)
            {ShowErr("定位异常:"+ex.Message);}
        }
        #endregion

        #region Event
        private delegate void FinishHandler();
        /// <summary>
        /// Marshals to the UI thread so FinishEvent handlers can touch controls even though Finish
        /// is called from the worker.
        /// </summary>
        private void Finish()
        {
            if (InvokeRequired)
            {
                Invoke(new FinishHandler(Finish));
                return;
            }

            if (FinishEvent != null)
            {
                FinishEvent(this, new EventArgs());
            }
        }
        #endregion
    }
}
