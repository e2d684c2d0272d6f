/*
 * Runs a WinForms shop-registration form. It starts from a passed Shop, fills the store-type combo
 * box from the parameter service, and shows a local HTML map page whose placeholder address and
 * coordinates are first rewritten from a default store. Key releases on the name and hours fields
 * mark them valid or invalid as the user types. The submit button checks those rules again, reads
 * the chosen point back from the page's script and merges the zone picker's four levels into a
 * StoreArea. It then sends shop, store and area in one CreateShop call on a pool thread. Workers
 * reach the UI only through InvokeMethod or Invoke, and on success FinishEvent subscribers run
 * before the form is flagged finished and closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ALVOFEN.Base;
using ALVOFEN.Main.User.Comm;
using ALVOFEN.Main.Common;
using ALVOFEN.Main.User.ParamService;
using ALVOFEN.Main.User.UserService;
using ALVOFEN.Main.User.WebService;
using ALVOFEN.Main.User.UC;
using ALVOFEN.Utility;
using ALVOFEN.Main.User.Properties;
using ALVOFEN.WinControl;
using ALVOFEN.Base.UC;

namespace ALVOFEN.Main.User
{

    /// <summary>
    /// Collects shop and store details plus the chosen region and map point, then submits them in
    /// one CreateShop call.
    /// </summary>
    public class FrmShopRegister : FrmChild
    {
        /// <summary>
        /// The Shop given to the constructor; on submit only its Email and ShopID are read back
        /// from here, every other shop field comes from the controls.
        /// </summary>
        Shop _shop;
        /// <summary>
        /// Default store built in InitData; it seeds the time fields and the map text, while
        /// submission builds a fresh ShopStore instead of reusing this one.
        /// </summary>
        ShopStore _store;
        /// <summary>
        /// Raised through Finish on the UI thread after CreateShop succeeds, before IsFinish is set
        /// and the form closes.
        /// </summary>
        public EventHandler FinishEvent;

        #region InitForm

        /// <summary>
        /// Controls must exist before events are wired, and InitData loads the map into them.
        /// </summary>
        public FrmShopRegister(Shop shop)
        {
            InitializeComponent();
            InitEvent();
            InitData(shop);
        }

        /// <summary>
        /// Runs after the constructor, so StoreType already holds the local enum list when the
        /// service list arrives and replaces it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The enum list is fetched off the UI thread, and the combo box is filled back on it
            // through InvokeMethod.
            ThreadPool.QueueUserWorkItem(new WaitCallback((d) =>
             {
                 //加载行业类型
                 List<EnumEntity> liststoretype = new List<EnumEntity>();
                 // On failure the list stays empty and only the placeholder is added below.
                 SuccessReult<List<EnumEntity>> resType = WSProvider.Singleton.ParamServer.GetEnumList("YhHelper+EnumStoreType");
                 if (resType.IsSuccess)
                 {
                     liststoretype = resType.Entity;
                     var enumStore = liststoretype.Find(m => m.ID == 0);
                     if (enumStore != null)
                     {
                         // The entry with ID 0 is dropped from the selectable types.
                         liststoretype.Remove(enumStore);
                     }
                 }
                 else
                 {
                     // The message is raised from the pool thread, and the code carries on so the
                     // combo box is still filled.
                     ShowMessage("获取门店类型失败：" + resType.Message);
                 }
                 // Index 0 is always the -1 placeholder, which btnNext_Click rejects. If loading
                 // failed, it is the only entry, so the form cannot be submitted until it is
                 // reopened.
                 liststoretype.Insert(0, new EnumEntity
                 {
                     ID = -1,
                     Name = "请选择行业类型"
                 });

                 InvokeMethod(() =>
                 {
                     // Binds Name as the display member and ID as the value member, so
                     // SelectedValue below and in btnNext_Click compares against ID.
                     StoreType.SetEntity(liststoretype, "Name", "ID");
                     // The current store type from AppInfo overrides the value InitControlValue
                     // picked from the default store during construction.
                     StoreType.SelectedValue = AppInfo.CurStore.StoreType;
                     // Null means the current store type is not in the list, so the placeholder is
                     // selected.
                     if (StoreType.SelectedValue == null)
                     {
                         StoreType.SelectedIndex = 0;
                     }
                     // The zone picker is set to 0 at all four levels only after the combo box is
                     // filled; btnNext_Click reads its four levels back when submitting.
                     ucZone.InitValue(0, 0, 0, 0);
                 });
             }));
        }

        /// <summary>
        /// Only these three fields get live validation. Address is checked only on submit, and
        /// LinkMan and PhoneNo are not checked at all.
        /// </summary>
        private void InitEvent()
        {
            ShopName.KeyUp += new KeyEventHandler(Text_KeyUp);
            OpenTime.KeyUp += new KeyEventHandler(Text_KeyUp);
            CloseTime.KeyUp += new KeyEventHandler(Text_KeyUp);
            // DocumentCompleted fires after each navigation, including the one started in
            // InitBaiduMap's finally block.
            WebMap.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(WebMap_DocumentCompleted);
        }

        private void InitData(Shop shop)
        {
            // Filled at once from the local enum. OnLoad replaces this list with the one from the
            // service.
            StoreType.SetEnumEntity(EnumUtil.GetEnumList(typeof(EnumStoreType)));
            _shop = shop;
            // These defaults match the placeholder address and coordinates in the map file, so the
            // first substitution leaves the shown location unchanged.
            _store = new ShopStore
            {
                Address = "示例市示例区示例路100号",
                lat = 22.549021,
                lon = 114.114426,
                OpenTime = new DateTime(1900, 1, 1, 0, 0, 1),
                CloseTime = new DateTime(1900, 1, 1, 23, 59, 59)
            };
            // The default times 00:00:01 and 23:59:59 format with HH:mm as 00:00 and 23:59, which
            // pass CheckTime.
            InitControlValue(shop, _store);

            // Must come after InitializeComponent, because its finally block sets WebMap.Url.
            InitBaiduMap(_store);
        }

        /// <summary>
        /// Copies shop identity and store defaults into the controls. The money fields use the 0.00
        /// format, so a default of 0 shows as 0.00.
        /// </summary>
        private void InitControlValue(Shop shop, ShopStore store)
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
            // At this point the combo box holds the local enum list from InitData, so the match is
            // against that list and not the service list.
            StoreType.SelectedValue = store.StoreType.TryStr();
            if (StoreType.SelectedValue == null)
            {
                StoreType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Returns false when the file is missing or building the page throws. In every case, the
        /// missing-file return included, the finally block still points WebMap at the file.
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
                string strContent = FileUtil.Read(AppInfo.BaiduMapFile);
                if (strContent != null)
                {
                    if (store.lat != 0.00 || store.lon != 0.00)
                    {
                        // The map page must contain the placeholder exactly as "114.114426,
                        // 22.549021", longitude first with a comma and space, or nothing is
                        // substituted; the new text is written as "lon,lat". Substitution runs
                        // only when at least one coordinate is non-zero.
                        strContent = strContent.Replace("114.114426, 22.549021", string.Format("{0},{1}", store.lon, store.lat));
                        strContent = strContent.Replace("示例市示例区示例路100号", store.Address);
                    }
                }
                // The template file is overwritten in place, so the page loaded below is the
                // substituted copy.
                FileUtil.Write(AppInfo.BaiduMapFile, strContent, Encoding.UTF8);
                return true;
            }
            catch (Exception ex)
            {
                // The exception is only logged; the caller learns of the failure through the false
                // return.
                LogMange.WriteException("地图构建失败:" + ex.Message);
                return false;
            }
            finally
            {
                WebMap.Url = new Uri(AppInfo.BaiduMapFile);
            }
        }

        #endregion

        void WebMap_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Navigation is asynchronous, so the handler goes on each document once it has loaded;
            // removing before adding keeps exactly one Window_Error handler on it.
            WebMap.Document.Window.Error -= new HtmlElementErrorEventHandler(Window_Error);
            WebMap.Document.Window.Error += new HtmlElementErrorEventHandler(Window_Error);
        }

        /// <summary>
        /// 屏蔽百度地图javascript的错误关闭地图
        /// </summary>
        void Window_Error(object sender, HtmlElementErrorEventArgs e)
        {
            // Marking the error handled keeps a script error from interrupting the map.
            e.Handled = true;
        }

        /// <summary>
        /// Shared by ShopName, OpenTime and CloseTime; the branch is chosen by comparing the sender
        /// with each field.
        /// </summary>
        private void Text_KeyUp(object sender, KeyEventArgs e)
        {
            SkinWaterTextEx obj = sender as SkinWaterTextEx;
            int bytelength = 0;

            if (obj != null)
            {
                // Spaces are stripped on every key release, so these three fields can never hold a
                // space.
                obj.Text = obj.Text.Replace(" ", string.Empty);
                // The Encoding.Default byte count counts multi-byte characters as more than one,
                // but it is only tested for being greater than zero.
                bytelength = Encoding.Default.GetByteCount(obj.Text);
            }

            if (sender == this.ShopName)
            {
                // A name typed as only spaces is empty after stripping, giving 0 bytes and the
                // error state.
                if (bytelength <= 0)
                {
                    ShopName.SetError();
                }
                else
                {
                    ShopName.SetSuccess();
                }
            }
            else
                if (sender == this.OpenTime)
                {
                    // Hours are checked on the text already stripped of spaces, so "08 :30"
                    // becomes "08:30" and passes.
                    if (this.CheckTime(OpenTime.Text))
                    {
                        OpenTime.SetSuccess();
                    }
                    else
                    {
                        OpenTime.SetError();
                    }
                }
                else
                    if (sender == this.CloseTime)
                    {
                        if (this.CheckTime(CloseTime.Text))
                        {
                            CloseTime.SetSuccess();
                        }
                        else
                        {
                            CloseTime.SetError();
                        }
                    }
        }

        #region 辅助方法

        private bool CheckTime(string strTime)
        {
            // Input must be exactly five characters, so "08:30" passes but "8:30" is rejected even
            // though it would parse. "24:00" fails the parse.
            if (strTime.Length != 5)
            {
                return false;
            }
            // The starting value is discarded because TryParse always assigns the out value; for
            // example "12:3a" is five characters but fails to parse.
            DateTime dtime = new DateTime(1900, 1, 1);
            if (DateTime.TryParse(strTime, out dtime))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Both branches return dtime. A failed parse leaves it as DateTime.MinValue, because
        /// TryParse assigns the out value either way. For a time-only string the date part is
        /// today's date.
        /// </summary>
        private DateTime GetTime(string strTime)
        {
            DateTime dtime = new DateTime(1900, 1, 1);
            if (DateTime.TryParse(strTime, out dtime))
            {
                return dtime;
            }
            return dtime;
        }

        private delegate void ShwoTipsHandler(Control child, string tips);
        /// <summary>
        /// Called both for field errors on the UI thread and for service failures from the submit
        /// worker.
        /// </summary>
        private void ShowTips(Control child, string tips)
        {
            if (InvokeRequired)
            {
                // Invoke is needed because the submit worker calls this from a pool thread.
                Invoke(new ShwoTipsHandler(ShowTips), child, tips);
            }
            else
            {
                // Point(0, -child.Height) places the tip one control height above the control's
                // top-left corner. The tip stays for 3000 ms, and only SkinWaterTextEx fields get
                // the red state.
                toolShow.Show(tips, child, new Point(0, -child.Height), 3000);
                if (child is SkinWaterTextEx)
                {
                    (child as SkinWaterTextEx).SetError();
                }
                child.Focus();
            }
        }

        #endregion

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, so only one tip shows at a
        /// time: store type, name, open time, close time, address.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // -1 is the "please choose" placeholder inserted in OnLoad.
            if ((StoreType.SelectedValue == null) || (StoreType.SelectedValue.TryInt() == -1))
            {
                ShowMessage(string.Format("请选择行业类型,如果为空,请重新打开本页加载！"));
                return;
            }
            if (ShopName.Text.Trim() == "")
            {
                ShowTips(ShopName, "店铺名称不能为空！");
                return;
            }
            // Unlike the KeyUp path, the text is trimmed here before CheckTime, so " 08:30" with a
            // leading space passes.
            if (!CheckTime(OpenTime.Text.Trim()))
            {
                ShowTips(OpenTime, "营业开始时间输入格式不正确,应该输入格式[00:00]！");
                return;
            }
            if (!CheckTime(CloseTime.Text.Trim()))
            {
                ShowTips(CloseTime, "营业结束时间输入格式不正确,应该输入格式[00:00]！");
                return;
            }
            if (Address.Text.Trim() == "")
            {
                ShowTips(Address, "店铺地址不能为空！");
                return;
            }
            Shop shop = new Shop();
            ShopStore store = new ShopStore();
            try
            {
                // Reads the point last set by the map page's script. If this fails, lon and lat
                // stay 0 and submission still goes ahead after the error is shown.
                store.lon = WebMap.Document.InvokeScript("eval", new string[] { "currentPoint.lng" }).TryDouble();
                store.lat = WebMap.Document.InvokeScript("eval", new string[] { "currentPoint.lat" }).TryDouble();
            }
            catch
            {
                ShowErr("获取位置失败！");
            }
            // ShopNo is hidden in the designer, so its value is the one InitControlValue copied
            // from the passed Shop.
            shop.ShopNo = ShopNo.Text.Trim();
            shop.ShopName = ShopName.Text.Trim();
            shop.Linkman = LinkMan.Text.Trim();
            shop.PhoneNo = PhoneNo.Text.Trim();
            // One phone field feeds both the phone and the mobile number.
            shop.MobileNo = PhoneNo.Text.Trim();
            shop.FaxNo = string.Empty;//fax不使用
            // Email and ShopID are not editable here. They come from the Shop passed to the
            // constructor.
            shop.Email = _shop.Email;
            shop.ShopID = _shop.ShopID;
            shop.Address = Address.Text.Trim();
            shop.ZipNo = "";//区号，不使用

            store.OpenTime = GetTime(OpenTime.Text);
            store.CloseTime = GetTime(CloseTime.Text);
            // Both delivery fields are hidden, so the values sent come from the text
            // InitControlValue wrote into them.
            store.DeliveryAmount = DeliveryAmount.Text.TryInt();
            store.DeliveryCosts = DeliveryCosts.Text.TryDec();
            store.DeliverAddress = DeliverAddress.Text;
            store.DeliverTime = 0;
            store.ShopID = _shop.ShopID;
            store.Address = Address.Text.Trim();
            store.Mobile = PhoneNo.Text.Trim();
            // The first check has already rejected -1 and null, so this is one of the bound IDs.
            store.StoreType = StoreType.SelectedValue.TryInt();


            // Each level's result is used for both AreaID and AreaName without a null check, so
            // the zone control must return an Area for all four levels.
            Area pro = ucZone.GetProvinceValue();
            Area cit = ucZone.GetCityValue();
            Area dis = ucZone.GetDistValue();
            Area zon = ucZone.GetZoneValue();
            // CompleteAddress joins the four area names and the detail address with no separator,
            // so names A, B, C, D and address X give "ABCDX". Coordinates are converted to decimal
            // from the store's doubles, and the area's StoreType is 0 while the store carries the
            // chosen type.
            StoreArea area = new StoreArea
            {
                Companyid = 0,
                ProvinceID = pro.AreaID,
                CityID = cit.AreaID,
                AreaID = dis.AreaID,
                CentreID = zon.AreaID,
                lon = store.lon.TryDec(),
                lat = store.lat.TryDec(),
                DetailAddress = Address.Text.Trim(),
                StoreType = 0,
                CompleteAddress = pro.AreaName + cit.AreaName + dis.AreaName + zon.AreaName + Address.Text.Trim(),
                CreateDate = System.DateTime.Now,
                ZipCode = string.Empty,
                Remark = string.Empty,
            };

            // The service call runs off the UI thread. On failure the tip appears on the button
            // and the form stays open. On success FinishEvent runs before the form closes.
            ThreadPool.QueueUserWorkItem(new WaitCallback(
              (d) =>
              {
                  // The loading indicator is toggled from the pool thread around the blocking
                  // service call. When the call fails, the message goes through ShowTips, which
                  // marshals itself.
                  RefreshLoading(true, this);
                  SuccessReult<int> res = WSProvider.Singleton.UserServer.CreateShop(shop, store, area);
                  RefreshLoading(false, this);

                  if (!res.IsSuccess)
                  {
                      ShowTips(btnNext, res.Message);
                      return;
                  }

                  // Finish blocks on Invoke, so subscribers run before IsFinish is set and the
                  // form closes.
                  Finish();

                  InvokeMethod(() =>
                  {
                      // IsFinish is set before Close, so it is already true when closing begins.
                      IsFinish = true;
                      Close();
                  });
              }));
        }

        /// <summary>
        /// Clicking the Address field's icon moves the map to the typed address. The click only
        /// arrives because the designer sets IconIsButton and wires IconClick.
        /// </summary>
        private void Address_IconClick(object sender, EventArgs e)
        {
            try
            {
                // "setarrea" must match a function defined in the map page.
                WebMap.Document.InvokeScript("setarrea", new string[] { Address.Text.Trim() });
            }
            catch (Exception ex)
            {
                // Script failures are shown instead of thrown, including a call made before the
                // document exists.
                ShowErr("定位异常:" + ex.Message);
            }
        }

        delegate void FinishHandler();
        /// <summary>
        /// Re-enters itself through Invoke when called off the UI thread, so FinishEvent handlers
        /// always run on the UI thread. Invoke blocks the calling worker until they return.
        /// </summary>
        private void Finish()
        {
            if (InvokeRequired)
            {
                Invoke(new FinishHandler(Finish));
            }
            else
            {
                if (FinishEvent != null)
                {
                    FinishEvent(this, new EventArgs());
                }
            }
        }

        #region Designer

        /// <summary>
        /// plMap and toolShow are constructed with this container, so Dispose releases them along
        /// with it.
        /// </summary>
        private IContainer components;
        private SkinComboBoxEx StoreType;
        private ButtonEx btnNext;
        private SkinWaterTextEx DeliveryAmount;
        private Label label10;
        private SkinWaterTextEx DeliveryCosts;
        private Label label11;
        private PictureBox pictureBox1;
        private PanelEx plMap;
        private WebBrowser WebMap;
        private SkinWaterTextEx Address;
        private Label label9;
        private Label label8;
        private SkinWaterTextEx DeliverAddress;
        private Label label7;
        private SkinWaterTextEx CloseTime;
        private Label label6;
        private SkinWaterTextEx OpenTime;
        private Label label5;
        private SkinWaterTextEx PhoneNo;
        private Label label4;
        private SkinWaterTextEx LinkMan;
        private Label label3;
        private SkinWaterTextEx ShopName;
        private Label label2;
        private SkinWaterTextEx ShopNo;
        private Label label1;
        private ToolTipEx toolShow;
        private Label label12;
        private Label label14;
        private Label label15;
        private Label label16;
        private UCZone ucZone;
        private Label label13;
        private Label label17;

        /// <summary>
        /// Disposes the container's components first, then lets the base form dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ShopNo, DeliveryAmount, DeliveryCosts and their labels are hidden, but they still
        /// receive values and are read on submit. OpenTime and CloseTime have MaxLen 5, the same
        /// length CheckTime requires. WebMap fills plMap, and the only handlers wired here are
        /// btnNext.Click and Address.IconClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShopRegister));
            this.StoreType = new ALVOFEN.Base.UC.SkinComboBoxEx();
            this.btnNext = new ALVOFEN.WinControl.ButtonEx();
            this.DeliveryAmount = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.label10 = new System.Windows.Forms.Label();
            this.DeliveryCosts = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.label11 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.plMap = new ALVOFEN.WinControl.PanelEx(this.components);
            this.WebMap = new System.Windows.Forms.WebBrowser();
            this.Address = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.DeliverAddress = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.label7 = new System.Windows.Forms.Label();
            this.CloseTime = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.label6 = new System.Windows.Forms.Label();
            this.OpenTime = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.label5 = new System.Windows.Forms.Label();
            this.PhoneNo = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.label4 = new System.Windows.Forms.Label();
            this.LinkMan = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.label3 = new System.Windows.Forms.Label();
            this.ShopName = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.label2 = new System.Windows.Forms.Label();
            this.ShopNo = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.label1 = new System.Windows.Forms.Label();
            this.toolShow = new ALVOFEN.WinControl.ToolTipEx(this.components);
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.ucZone = new ALVOFEN.Main.User.UC.UCZone();
            this.label13 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.plMap.SuspendLayout();
            this.SuspendLayout();
            // 
            // StoreType
            // 
            this.StoreType.BackColor = System.Drawing.Color.Transparent;
            this.StoreType.DataSource = null;
            this.StoreType.DisplayText = "";
            this.StoreType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StoreType.Font = new System.Drawing.Font("宋体", 10F);
            this.StoreType.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.StoreType.Location = new System.Drawing.Point(97, 100);
            this.StoreType.Margin = new System.Windows.Forms.Padding(0);
            this.StoreType.MouseBack = null;
            this.StoreType.Name = "StoreType";
            this.StoreType.NormlBack = null;
            this.StoreType.Padding = new System.Windows.Forms.Padding(8, 8, 8, 10);
            this.StoreType.ReadOnly = false;
            this.StoreType.Size = new System.Drawing.Size(249, 40);
            this.StoreType.TabIndex = 1;
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.btnNext.BaseColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnNext.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.btnNext.Create = false;
            this.btnNext.DownBack = Resources.btn_blue_click;
            this.btnNext.DrawType = ALVOFEN.WinControl.DrawStyle.Img;
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.ImageWidth = 18;
            this.btnNext.Location = new System.Drawing.Point(100, 429);
            this.btnNext.MouseBack = Resources.btn_blue_hover;
            this.btnNext.Name = "btnNext";
            this.btnNext.NormlBack = Resources.btn_blue_normal;
            this.btnNext.Palace = true;
            this.btnNext.Radius = 4;
            this.btnNext.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.btnNext.Size = new System.Drawing.Size(244, 40);
            this.btnNext.TabIndex = 9;
            this.btnNext.Text = "我要开店";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // DeliveryAmount
            // 
            this.DeliveryAmount.AllowCharacter = true;
            this.DeliveryAmount.AllowChina = true;
            this.DeliveryAmount.AllowMoreByte = true;
            this.DeliveryAmount.AllowNumber = true;
            this.DeliveryAmount.AllowSpecial = true;
            this.DeliveryAmount.AllowSpecialString = "";
            this.DeliveryAmount.BackColor = System.Drawing.Color.Transparent;
            this.DeliveryAmount.Font = new System.Drawing.Font("宋体", 10F);
            this.DeliveryAmount.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.DeliveryAmount.Icon = null;
            this.DeliveryAmount.IconIsButton = false;
            this.DeliveryAmount.IconSize = new System.Drawing.Size(20, 20);
            this.DeliveryAmount.IsDisplayBorderImage = true;
            this.DeliveryAmount.IsPasswordChat = '\0';
            this.DeliveryAmount.IsSystemPasswordChar = false;
            this.DeliveryAmount.Lines = new string[] { "0.00" };
            this.DeliveryAmount.Location = new System.Drawing.Point(36, 534);
            this.DeliveryAmount.Margin = new System.Windows.Forms.Padding(0);
            this.DeliveryAmount.MaxLen = 1000;
            this.DeliveryAmount.MaxLength = 32767;
            this.DeliveryAmount.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("DeliveryAmount.MouseBack")));
            this.DeliveryAmount.Multiline = false;
            this.DeliveryAmount.Name = "DeliveryAmount";
            this.DeliveryAmount.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("DeliveryAmount.NormlBack")));
            this.DeliveryAmount.Padding = new System.Windows.Forms.Padding(8, 12, 28, 5);
            this.DeliveryAmount.ReadOnly = false;
            this.DeliveryAmount.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.DeliveryAmount.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.DeliveryAmount.Size = new System.Drawing.Size(85, 40);
            this.DeliveryAmount.TabIndex = 164;
            this.DeliveryAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.DeliveryAmount.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.Decimal;
            this.DeliveryAmount.Visible = false;
            this.DeliveryAmount.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.DeliveryAmount.WaterText = "";
            this.DeliveryAmount.WordWrap = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(55, 55, 55);
            this.label10.Location = new System.Drawing.Point(-6, 547);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 12);
            this.label10.TabIndex = 163;
            this.label10.Text = "最低配送:";
            this.label10.Visible = false;
            // 
            // DeliveryCosts
            // 
            this.DeliveryCosts.AllowCharacter = true;
            this.DeliveryCosts.AllowChina = true;
            this.DeliveryCosts.AllowMoreByte = true;
            this.DeliveryCosts.AllowNumber = true;
            this.DeliveryCosts.AllowSpecial = true;
            this.DeliveryCosts.AllowSpecialString = "";
            this.DeliveryCosts.BackColor = System.Drawing.Color.Transparent;
            this.DeliveryCosts.Font = new System.Drawing.Font("宋体", 10F);
            this.DeliveryCosts.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.DeliveryCosts.Icon = null;
            this.DeliveryCosts.IconIsButton = false;
            this.DeliveryCosts.IconSize = new System.Drawing.Size(20, 20);
            this.DeliveryCosts.IsDisplayBorderImage = true;
            this.DeliveryCosts.IsPasswordChat = '\0';
            this.DeliveryCosts.IsSystemPasswordChar = false;
            this.DeliveryCosts.Lines = new string[] { "0.00" };
            this.DeliveryCosts.Location = new System.Drawing.Point(390, 534);
            this.DeliveryCosts.Margin = new System.Windows.Forms.Padding(0);
            this.DeliveryCosts.MaxLen = 1000;
            this.DeliveryCosts.MaxLength = 32767;
            this.DeliveryCosts.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("DeliveryCosts.MouseBack")));
            this.DeliveryCosts.Multiline = false;
            this.DeliveryCosts.Name = "DeliveryCosts";
            this.DeliveryCosts.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("DeliveryCosts.NormlBack")));
            this.DeliveryCosts.Padding = new System.Windows.Forms.Padding(8, 12, 28, 5);
            this.DeliveryCosts.ReadOnly = false;
            this.DeliveryCosts.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.DeliveryCosts.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.DeliveryCosts.Size = new System.Drawing.Size(85, 40);
            this.DeliveryCosts.TabIndex = 162;
            this.DeliveryCosts.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.DeliveryCosts.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.Decimal;
            this.DeliveryCosts.Visible = false;
            this.DeliveryCosts.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.DeliveryCosts.WaterText = "";
            this.DeliveryCosts.WordWrap = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(55, 55, 55);
            this.label11.Location = new System.Drawing.Point(328, 553);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 12);
            this.label11.TabIndex = 161;
            this.label11.Text = "运    费:";
            this.label11.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(369, 477);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(358, 45);
            this.pictureBox1.TabIndex = 160;
            this.pictureBox1.TabStop = false;
            // 
            // plMap
            // 
            this.plMap.BackColor = System.Drawing.Color.White;
            this.plMap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plMap.Controls.Add(this.WebMap);
            this.plMap.IsSizeEnabled = false;
            this.plMap.LineStyle = ALVOFEN.WinControl.LineBorderStyle.None;
            this.plMap.Location = new System.Drawing.Point(370, 140);
            this.plMap.Name = "plMap";
            this.plMap.Size = new System.Drawing.Size(355, 330);
            this.plMap.TabIndex = 159;
            // 
            // WebMap
            // 
            this.WebMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebMap.Location = new System.Drawing.Point(0, 0);
            this.WebMap.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebMap.Name = "WebMap";
            this.WebMap.ScrollBarsEnabled = false;
            this.WebMap.Size = new System.Drawing.Size(353, 328);
            this.WebMap.TabIndex = 15;
            // 
            // Address
            // 
            this.Address.AllowCharacter = true;
            this.Address.AllowChina = true;
            this.Address.AllowMoreByte = true;
            this.Address.AllowNumber = true;
            this.Address.AllowSpecial = true;
            this.Address.AllowSpecialString = "";
            this.Address.BackColor = System.Drawing.Color.Transparent;
            this.Address.Font = new System.Drawing.Font("宋体", 10F);
            this.Address.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Address.Icon = ((System.Drawing.Image)(resources.GetObject("Address.Icon")));
            this.Address.IconIsButton = true;
            this.Address.IconSize = new System.Drawing.Size(38, 32);
            this.Address.IsDisplayBorderImage = true;
            this.Address.IsPasswordChat = '\0';
            this.Address.IsSystemPasswordChar = false;
            this.Address.Lines = new string[0];
            this.Address.Location = new System.Drawing.Point(440, 99);
            this.Address.Margin = new System.Windows.Forms.Padding(0);
            this.Address.MaxLen = 200;
            this.Address.MaxLength = 32767;
            this.Address.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("Address.MouseBack")));
            this.Address.Multiline = false;
            this.Address.Name = "Address";
            this.Address.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("Address.NormlBack")));
            this.Address.Padding = new System.Windows.Forms.Padding(8, 12, 40, 5);
            this.Address.ReadOnly = false;
            this.Address.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.Address.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Address.Size = new System.Drawing.Size(289, 40);
            this.Address.TabIndex = 2;
            this.Address.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Address.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.All;
            this.Address.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.Address.WaterText = "";
            this.Address.WordWrap = true;
            this.Address.IconClick += new System.EventHandler(this.Address_IconClick);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label9.Location = new System.Drawing.Point(366, 113);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 157;
            this.label9.Text = "地    址:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label8.Location = new System.Drawing.Point(34, 114);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 156;
            this.label8.Text = "行业类型:";
            // 
            // DeliverAddress
            // 
            this.DeliverAddress.AllowCharacter = true;
            this.DeliverAddress.AllowChina = true;
            this.DeliverAddress.AllowMoreByte = true;
            this.DeliverAddress.AllowNumber = true;
            this.DeliverAddress.AllowSpecial = true;
            this.DeliverAddress.AllowSpecialString = "";
            this.DeliverAddress.BackColor = System.Drawing.Color.Transparent;
            this.DeliverAddress.Font = new System.Drawing.Font("宋体", 10F);
            this.DeliverAddress.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.DeliverAddress.Icon = null;
            this.DeliverAddress.IconIsButton = false;
            this.DeliverAddress.IconSize = new System.Drawing.Size(20, 20);
            this.DeliverAddress.IsDisplayBorderImage = true;
            this.DeliverAddress.IsPasswordChat = '\0';
            this.DeliverAddress.IsSystemPasswordChar = false;
            this.DeliverAddress.Lines = new string[0];
            this.DeliverAddress.Location = new System.Drawing.Point(97, 350);
            this.DeliverAddress.Margin = new System.Windows.Forms.Padding(0);
            this.DeliverAddress.MaxLen = 200;
            this.DeliverAddress.MaxLength = 32767;
            this.DeliverAddress.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("DeliverAddress.MouseBack")));
            this.DeliverAddress.Multiline = true;
            this.DeliverAddress.Name = "DeliverAddress";
            this.DeliverAddress.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("DeliverAddress.NormlBack")));
            this.DeliverAddress.Padding = new System.Windows.Forms.Padding(8, 8, 10, 10);
            this.DeliverAddress.ReadOnly = false;
            this.DeliverAddress.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.DeliverAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DeliverAddress.Size = new System.Drawing.Size(249, 78);
            this.DeliverAddress.TabIndex = 8;
            this.DeliverAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.DeliverAddress.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.All;
            this.DeliverAddress.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.DeliverAddress.WaterText = "";
            this.DeliverAddress.WordWrap = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label7.Location = new System.Drawing.Point(34, 361);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 154;
            this.label7.Text = "店铺说明:";
            // 
            // CloseTime
            // 
            this.CloseTime.AllowCharacter = true;
            this.CloseTime.AllowChina = true;
            this.CloseTime.AllowMoreByte = true;
            this.CloseTime.AllowNumber = true;
            this.CloseTime.AllowSpecial = true;
            this.CloseTime.AllowSpecialString = "";
            this.CloseTime.BackColor = System.Drawing.Color.Transparent;
            this.CloseTime.Font = new System.Drawing.Font("宋体", 10F);
            this.CloseTime.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.CloseTime.Icon = null;
            this.CloseTime.IconIsButton = false;
            this.CloseTime.IconSize = new System.Drawing.Size(20, 20);
            this.CloseTime.IsDisplayBorderImage = true;
            this.CloseTime.IsPasswordChat = '\0';
            this.CloseTime.IsSystemPasswordChar = false;
            this.CloseTime.Lines = new string[] { "23:59" };
            this.CloseTime.Location = new System.Drawing.Point(97, 311);
            this.CloseTime.Margin = new System.Windows.Forms.Padding(0);
            this.CloseTime.MaxLen = 5;
            this.CloseTime.MaxLength = 32767;
            this.CloseTime.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("CloseTime.MouseBack")));
            this.CloseTime.Multiline = false;
            this.CloseTime.Name = "CloseTime";
            this.CloseTime.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("CloseTime.NormlBack")));
            this.CloseTime.Padding = new System.Windows.Forms.Padding(8, 12, 28, 5);
            this.CloseTime.ReadOnly = false;
            this.CloseTime.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.CloseTime.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.CloseTime.Size = new System.Drawing.Size(249, 40);
            this.CloseTime.TabIndex = 7;
            this.CloseTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.CloseTime.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.All;
            this.CloseTime.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.CloseTime.WaterText = "时分格式";
            this.CloseTime.WordWrap = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label6.Location = new System.Drawing.Point(34, 322);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 152;
            this.label6.Text = "营业结束:";
            // 
            // OpenTime
            // 
            this.OpenTime.AllowCharacter = true;
            this.OpenTime.AllowChina = true;
            this.OpenTime.AllowMoreByte = true;
            this.OpenTime.AllowNumber = true;
            this.OpenTime.AllowSpecial = true;
            this.OpenTime.AllowSpecialString = "";
            this.OpenTime.BackColor = System.Drawing.Color.Transparent;
            this.OpenTime.Font = new System.Drawing.Font("宋体", 10F);
            this.OpenTime.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.OpenTime.Icon = null;
            this.OpenTime.IconIsButton = false;
            this.OpenTime.IconSize = new System.Drawing.Size(20, 20);
            this.OpenTime.IsDisplayBorderImage = true;
            this.OpenTime.IsPasswordChat = '\0';
            this.OpenTime.IsSystemPasswordChar = false;
            this.OpenTime.Lines = new string[] { "00:00" };
            this.OpenTime.Location = new System.Drawing.Point(97, 269);
            this.OpenTime.Margin = new System.Windows.Forms.Padding(0);
            this.OpenTime.MaxLen = 5;
            this.OpenTime.MaxLength = 32767;
            this.OpenTime.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("OpenTime.MouseBack")));
            this.OpenTime.Multiline = false;
            this.OpenTime.Name = "OpenTime";
            this.OpenTime.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("OpenTime.NormlBack")));
            this.OpenTime.Padding = new System.Windows.Forms.Padding(8, 12, 28, 5);
            this.OpenTime.ReadOnly = false;
            this.OpenTime.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.OpenTime.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.OpenTime.Size = new System.Drawing.Size(249, 40);
            this.OpenTime.TabIndex = 6;
            this.OpenTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.OpenTime.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.All;
            this.OpenTime.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.OpenTime.WaterText = "时分格式";
            this.OpenTime.WordWrap = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label5.Location = new System.Drawing.Point(34, 281);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 150;
            this.label5.Text = "营业开始:";
            // 
            // PhoneNo
            // 
            this.PhoneNo.AllowCharacter = true;
            this.PhoneNo.AllowChina = true;
            this.PhoneNo.AllowMoreByte = true;
            this.PhoneNo.AllowNumber = true;
            this.PhoneNo.AllowSpecial = true;
            this.PhoneNo.AllowSpecialString = "";
            this.PhoneNo.BackColor = System.Drawing.Color.Transparent;
            this.PhoneNo.Font = new System.Drawing.Font("宋体", 10F);
            this.PhoneNo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PhoneNo.Icon = null;
            this.PhoneNo.IconIsButton = false;
            this.PhoneNo.IconSize = new System.Drawing.Size(20, 20);
            this.PhoneNo.IsDisplayBorderImage = true;
            this.PhoneNo.IsPasswordChat = '\0';
            this.PhoneNo.IsSystemPasswordChar = false;
            this.PhoneNo.Lines = new string[0];
            this.PhoneNo.Location = new System.Drawing.Point(97, 227);
            this.PhoneNo.Margin = new System.Windows.Forms.Padding(0);
            this.PhoneNo.MaxLen = 50;
            this.PhoneNo.MaxLength = 32767;
            this.PhoneNo.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("PhoneNo.MouseBack")));
            this.PhoneNo.Multiline = false;
            this.PhoneNo.Name = "PhoneNo";
            this.PhoneNo.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("PhoneNo.NormlBack")));
            this.PhoneNo.Padding = new System.Windows.Forms.Padding(8, 12, 28, 5);
            this.PhoneNo.ReadOnly = false;
            this.PhoneNo.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.PhoneNo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.PhoneNo.Size = new System.Drawing.Size(249, 40);
            this.PhoneNo.TabIndex = 5;
            this.PhoneNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.PhoneNo.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.All;
            this.PhoneNo.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.PhoneNo.WaterText = "";
            this.PhoneNo.WordWrap = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label4.Location = new System.Drawing.Point(34, 241);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 148;
            this.label4.Text = "联系电话:";
            // 
            // LinkMan
            // 
            this.LinkMan.AllowCharacter = true;
            this.LinkMan.AllowChina = true;
            this.LinkMan.AllowMoreByte = true;
            this.LinkMan.AllowNumber = true;
            this.LinkMan.AllowSpecial = true;
            this.LinkMan.AllowSpecialString = "";
            this.LinkMan.BackColor = System.Drawing.Color.Transparent;
            this.LinkMan.Font = new System.Drawing.Font("宋体", 10F);
            this.LinkMan.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.LinkMan.Icon = null;
            this.LinkMan.IconIsButton = false;
            this.LinkMan.IconSize = new System.Drawing.Size(20, 20);
            this.LinkMan.IsDisplayBorderImage = true;
            this.LinkMan.IsPasswordChat = '\0';
            this.LinkMan.IsSystemPasswordChar = false;
            this.LinkMan.Lines = new string[0];
            this.LinkMan.Location = new System.Drawing.Point(97, 185);
            this.LinkMan.Margin = new System.Windows.Forms.Padding(0);
            this.LinkMan.MaxLen = 50;
            this.LinkMan.MaxLength = 32767;
            this.LinkMan.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("LinkMan.MouseBack")));
            this.LinkMan.Multiline = false;
            this.LinkMan.Name = "LinkMan";
            this.LinkMan.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("LinkMan.NormlBack")));
            this.LinkMan.Padding = new System.Windows.Forms.Padding(8, 12, 28, 5);
            this.LinkMan.ReadOnly = false;
            this.LinkMan.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.LinkMan.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.LinkMan.Size = new System.Drawing.Size(249, 40);
            this.LinkMan.TabIndex = 4;
            this.LinkMan.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.LinkMan.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.All;
            this.LinkMan.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.LinkMan.WaterText = "";
            this.LinkMan.WordWrap = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label3.Location = new System.Drawing.Point(34, 199);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 146;
            this.label3.Text = "联 系 人:";
            // 
            // ShopName
            // 
            this.ShopName.AllowCharacter = true;
            this.ShopName.AllowChina = true;
            this.ShopName.AllowMoreByte = true;
            this.ShopName.AllowNumber = true;
            this.ShopName.AllowSpecial = true;
            this.ShopName.AllowSpecialString = "";
            this.ShopName.BackColor = System.Drawing.Color.Transparent;
            this.ShopName.Font = new System.Drawing.Font("宋体", 10F);
            this.ShopName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ShopName.Icon = null;
            this.ShopName.IconIsButton = false;
            this.ShopName.IconSize = new System.Drawing.Size(20, 20);
            this.ShopName.IsDisplayBorderImage = true;
            this.ShopName.IsPasswordChat = '\0';
            this.ShopName.IsSystemPasswordChar = false;
            this.ShopName.Lines = new string[0];
            this.ShopName.Location = new System.Drawing.Point(97, 143);
            this.ShopName.Margin = new System.Windows.Forms.Padding(0);
            this.ShopName.MaxLen = 40;
            this.ShopName.MaxLength = 32767;
            this.ShopName.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("ShopName.MouseBack")));
            this.ShopName.Multiline = false;
            this.ShopName.Name = "ShopName";
            this.ShopName.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("ShopName.NormlBack")));
            this.ShopName.Padding = new System.Windows.Forms.Padding(8, 12, 28, 5);
            this.ShopName.ReadOnly = false;
            this.ShopName.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.ShopName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ShopName.Size = new System.Drawing.Size(249, 40);
            this.ShopName.TabIndex = 3;
            this.ShopName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ShopName.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.All;
            this.ShopName.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.ShopName.WaterText = "请输入店铺名称";
            this.ShopName.WordWrap = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label2.Location = new System.Drawing.Point(34, 156);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 144;
            this.label2.Text = "店铺名称:";
            // 
            // ShopNo
            // 
            this.ShopNo.AllowCharacter = true;
            this.ShopNo.AllowChina = true;
            this.ShopNo.AllowMoreByte = true;
            this.ShopNo.AllowNumber = true;
            this.ShopNo.AllowSpecial = true;
            this.ShopNo.AllowSpecialString = "";
            this.ShopNo.BackColor = System.Drawing.Color.Transparent;
            this.ShopNo.Font = new System.Drawing.Font("宋体", 10F);
            this.ShopNo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ShopNo.Icon = null;
            this.ShopNo.IconIsButton = false;
            this.ShopNo.IconSize = new System.Drawing.Size(20, 20);
            this.ShopNo.IsDisplayBorderImage = true;
            this.ShopNo.IsPasswordChat = '\0';
            this.ShopNo.IsSystemPasswordChar = false;
            this.ShopNo.Lines = new string[0];
            this.ShopNo.Location = new System.Drawing.Point(181, 534);
            this.ShopNo.Margin = new System.Windows.Forms.Padding(0);
            this.ShopNo.MaxLen = 40;
            this.ShopNo.MaxLength = 32767;
            this.ShopNo.MouseBack = null;
            this.ShopNo.Multiline = false;
            this.ShopNo.Name = "ShopNo";
            this.ShopNo.NormlBack = null;
            this.ShopNo.Padding = new System.Windows.Forms.Padding(8, 12, 28, 5);
            this.ShopNo.ReadOnly = false;
            this.ShopNo.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.ShopNo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ShopNo.Size = new System.Drawing.Size(100, 40);
            this.ShopNo.TabIndex = 143;
            this.ShopNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ShopNo.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.All;
            this.ShopNo.Visible = false;
            this.ShopNo.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.ShopNo.WaterText = "编码长度在3-20个字符";
            this.ShopNo.WordWrap = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(55, 55, 55);
            this.label1.Location = new System.Drawing.Point(119, 553);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 142;
            this.label1.Text = "商家编码:";
            this.label1.Visible = false;
            // 
            // toolShow
            // 
            this.toolShow.AutoPopDelay = 5000;
            this.toolShow.InitialDelay = 500;
            this.toolShow.OwnerDraw = true;
            this.toolShow.ReshowDelay = 800;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(347, 113);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(11, 12);
            this.label12.TabIndex = 167;
            this.label12.Text = "*";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(347, 157);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(11, 12);
            this.label14.TabIndex = 169;
            this.label14.Text = "*";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.White;
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(347, 284);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(11, 12);
            this.label15.TabIndex = 170;
            this.label15.Text = "*";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.White;
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(347, 326);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(11, 12);
            this.label16.TabIndex = 171;
            this.label16.Text = "*";
            // 
            // ucZone
            // 
            this.ucZone.BackColor = System.Drawing.Color.White;
            this.ucZone.IsDoubleBuffer = false;
            this.ucZone.LanguageID = null;
            this.ucZone.Location = new System.Drawing.Point(98, 54);
            this.ucZone.Margin = new System.Windows.Forms.Padding(0);
            this.ucZone.Name = "ucZone";
            this.ucZone.Size = new System.Drawing.Size(636, 40);
            this.ucZone.SkinID = null;
            this.ucZone.TabIndex = 172;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label13.Location = new System.Drawing.Point(34, 68);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(59, 12);
            this.label13.TabIndex = 173;
            this.label13.Text = "店铺区域:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.White;
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(731, 113);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(11, 12);
            this.label17.TabIndex = 174;
            this.label17.Text = "*";
            // 
            // FrmShopRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(759, 517);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.ucZone);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.StoreType);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.DeliveryAmount);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.DeliveryCosts);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.plMap);
            this.Controls.Add(this.Address);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.DeliverAddress);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.CloseTime);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.OpenTime);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.PhoneNo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.LinkMan);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ShopName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ShopNo);
            this.Controls.Add(this.label1);
            this.Name = "FrmShopRegister";
            this.Text = "我要开店";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.plMap.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
