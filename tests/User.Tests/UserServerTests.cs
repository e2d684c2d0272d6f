using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALVOFEN.Base;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.SqliteDal;
using ALVOFEN.Main.Common;
using ALVOFEN.Main.Sys;
using ALVOFEN.Main.User;
using ALVOFEN.Main.User.UserService;
using ALVOFEN.Main.User.WebService;
using ALVOFEN.Utility;
using ALVOFEN.WinControl;
using Xunit;

namespace User.Tests
{
    /// <summary>007's service classes against a web-server stand-in of their own (Web.Tests.WebServerFixture).</summary>
    public class UserServerTests : IClassFixture<Web.Tests.WebServerFixture>
    {
        /// <summary>Registers a fresh account and signs it in, as the register wizard does.</summary>
        internal static string NewUser(string pwd)
        {
            // "t" plus the first 10 hex digits of a new GUID gives an 11-character name, so
            // repeated runs and tests do not collide on registration.
            string name = "t" + Guid.NewGuid().ToString("N").Substring(0, 10);
            SuccessReult<string> reg = WSProvider.Singleton.UserServer.Register(name, pwd, name, name + "@example.com");
            Assert.True(reg.IsSuccess, reg.Message);
            SuccessReult<Users> login = WSProvider.Singleton.UserServer.Login(name, pwd);
            Assert.True(login.IsSuccess, login.Message);
            // Every later call in a test that uses AppInfo.CurUser depends on this assignment.
            AppInfo.CurUser = new UserInfo { UserID = login.Entity.UserID, Token = login.Entity.Token, LoginName = name };
            return name;
        }

        [Fact]
        public void Register_refuses_a_used_name_and_an_empty_name()
        {
            string name = NewUser("123456");
            // Registering the same name a second time must fail and give a non-empty message.
            SuccessReult<string> again = WSProvider.Singleton.UserServer.Register(name, "123456", name, "x@example.com");
            Assert.False(again.IsSuccess);
            Assert.False(string.IsNullOrEmpty(again.Message));
            SuccessReult<string> empty = WSProvider.Singleton.UserServer.Register("", "123456", "", "x@example.com");
            Assert.False(empty.IsSuccess);
        }

        [Fact]
        public void ChangePwd_needs_the_old_password()
        {
            NewUser("123456");
            // ChangePwd takes MD5-encrypted passwords; a wrong old password comes back as an
            // exception, not as a failed result.
            Exception ex = Assert.ThrowsAny<Exception>(() => WSProvider.Singleton.UserServer.ChangePwd(AppInfo.CurUser.UserID, EncryptToMD5.Encrypt("wrong1"), EncryptToMD5.Encrypt("654321")));
            Assert.False(string.IsNullOrEmpty(ex.Message));
            Assert.True(WSProvider.Singleton.UserServer.ChangePwd(AppInfo.CurUser.UserID, EncryptToMD5.Encrypt("123456"), EncryptToMD5.Encrypt("654321")).IsSuccess);
            // Login takes the plain new password, which shows that the change was stored.
            Assert.True(WSProvider.Singleton.UserServer.Login(AppInfo.CurUser.LoginName, "654321").IsSuccess);
        }

        [Fact]
        public void A_new_user_creates_a_shop_in_a_chosen_area_and_type()
        {
            NewUser("123456");
            // Area 0 yields the top-level areas; the first one is taken as the province and its
            // children as cities.
            var provinces = WSProvider.Singleton.ParamServer.GetChildArea(0);
            Assert.True(provinces.IsSuccess, provinces.Message);
            var province = provinces.Entity[0];
            var cities = WSProvider.Singleton.ParamServer.GetChildArea(province.AreaID);
            Assert.NotEmpty(cities.Entity);
            var types = WSProvider.Singleton.ParamServer.GetEnumList("YhHelper+EnumStoreType");
            Assert.NotEmpty(types.Entity);

            // The shop's ID is the user's ID and its number is the login name.
            var shop = new Shop { ShopID = AppInfo.CurUser.UserID, ShopNo = AppInfo.CurUser.LoginName, ShopName = "测试店", Address = "示例路1号" };
            var store = new ShopStore { ShopID = shop.ShopID, StoreType = types.Entity[0].ID, Address = shop.Address, OpenTime = DateTime.Today, CloseTime = DateTime.Today };
            var area = new StoreArea { ProvinceID = province.AreaID, CityID = cities.Entity[0].AreaID, DetailAddress = shop.Address, CreateDate = DateTime.Now };
            SuccessReult<int> created = WSProvider.Singleton.UserServer.CreateShop(shop, store, area);
            Assert.True(created.IsSuccess, created.Message);
        }

        [Fact]
        public void The_shop_form_shows_its_opening_hours_as_hours_and_minutes()
        {
            AppInfo.BaiduMapFile = Path.GetTempFileName();
            using (FrmShopRegister frm = new FrmShopRegister(new Shop()))
            {
                // A new, empty Shop must show its opening hours as 00:00 to 23:59.
                Assert.Equal("00:00", frm.Controls.Find("OpenTime", true)[0].Text);
                Assert.Equal("23:59", frm.Controls.Find("CloseTime", true)[0].Text);
            }
        }

        /// <summary>FrmPerson's picture -> FrmImage crop and upload -> UpdateImgPath; then the picture at its sizes.</summary>
        [Fact]
        public void An_uploaded_avatar_is_stored_with_the_user_and_shown()
        {
            NewUser("123456");
            // A unique temporary folder keeps this run's settings, database and Head pictures
            // apart from other runs.
            string dir = Path.Combine(Path.GetTempPath(), "user-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            GAppInfo.TempDir = dir;
            GAppInfo.ParamConfigFilePath = Path.Combine(dir, "ParamConfig.xml");
            // The config must exist before InitCommTable, which gets its SQLite database path from
            // this connection string.
            File.WriteAllText(GAppInfo.ParamConfigFilePath, "<ApplicationSettings><ConnectionStrings><add name=\"ReadSqliteDb\" connectionString=\"Data Source=" + Path.Combine(dir, "setting.db") + "\" /></ConnectionStrings></ApplicationSettings>");
            SqliteProvider.Singleton.Connect.InitCommTable();
            var person = new FrmPerson();
            person.Show();
            // plImage is private and is read by reflection; before keeps the first image so that a
            // change can be detected.
            var picture = (HeadImage)typeof(FrmPerson).GetField("plImage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(person);
            Image before = picture.DisplayImage;
            // This Timer is the Windows Forms one, so Tick runs on the UI thread every 200 ms
            // until a visible FrmImage shows up.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                FrmImage frm = Application.OpenForms.OfType<FrmImage>().FirstOrDefault();
                if (frm == null || !frm.Visible) return;
                timer.Stop();
                // A blank 300x200 bitmap is set, cut and then uploaded, in the order a user would
                // do it.
                Call(frm, "SetImage", new Bitmap(300, 200));
                Call(frm, "btnCut_Click", null, null);
                Call(frm, "btnUpload_Click", null, null);
                // Pumps until the picture is shown and the success tip has closed itself: the tip's pool thread
                // invokes on this thread, and a blocked invoke keeps the runner from ending.
                for (DateTime end = DateTime.Now.AddSeconds(10); (picture.DisplayImage == before || !Application.OpenForms.OfType<FrmTips>().Any()) && DateTime.Now < end; ) Application.DoEvents();
                // A second wait of up to 10 seconds lets the success tip close before the crop
                // form is closed.
                for (DateTime end = DateTime.Now.AddSeconds(10); Application.OpenForms.OfType<FrmTips>().Any() && DateTime.Now < end; ) Application.DoEvents();
                frm.Close();
            };
            timer.Start();
            // Tick was armed before this call, so it can work the crop form that the click opens;
            // the assertions below run after the call returns.
            Call(person, "plImage_Click", null, EventArgs.Empty);

            string url = AppInfo.CurUser.ImgPath;
            Assert.Equal(url, WSProvider.Singleton.UserServer.GetBaseInfo(AppInfo.CurUser.UserID).Entity.ImgPath);
            Assert.NotSame(before, picture.DisplayImage);
            // The uploaded picture is also kept locally under Head/<UserID>.jpg in the temporary
            // folder.
            Assert.True(File.Exists(Path.Combine(dir, "Head", AppInfo.CurUser.UserID + ".jpg")));
            Assert.Equal(new Size(80, 80), GImageHelper.GetNormalImage(EnumImageSize.W80H80, url).Size);
            Assert.NotNull(GImageHelper.GetNormalImage(EnumImageSize.Middle, url));
            person.Close();
        }

        static void Call(object o, string name, params object[] args)
        {
            // Only non-public instance methods are looked up; args are passed in order.
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }
    }
}
