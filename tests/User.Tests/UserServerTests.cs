using System;
using System.IO;
using ALVOFEN.Main.Common;
using ALVOFEN.Main.User.UserService;
using ALVOFEN.Main.User.WebService;
using ALVOFEN.Utility;
using Xunit;

namespace User.Tests
{
    /// <summary>007's service classes against a web-server stand-in of their own (Web.Tests.WebServerFixture).</summary>
    public class UserServerTests : IClassFixture<Web.Tests.WebServerFixture>
    {
        /// <summary>Registers a fresh account and signs it in, as the register wizard does.</summary>
        internal static string NewUser(string pwd)
        {
            string name = "t" + Guid.NewGuid().ToString("N").Substring(0, 10);
            SuccessReult<string> reg = WSProvider.Singleton.UserServer.Register(name, pwd, name, name + "@example.com");
            Assert.True(reg.IsSuccess, reg.Message);
            SuccessReult<Users> login = WSProvider.Singleton.UserServer.Login(name, pwd);
            Assert.True(login.IsSuccess, login.Message);
            AppInfo.CurUser = new UserInfo { UserID = login.Entity.UserID, Token = login.Entity.Token, LoginName = name };
            return name;
        }

        [Fact]
        public void Register_refuses_a_used_name_and_an_empty_name()
        {
            string name = NewUser("123456");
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
            Exception ex = Assert.ThrowsAny<Exception>(() => WSProvider.Singleton.UserServer.ChangePwd(AppInfo.CurUser.UserID, EncryptToMD5.Encrypt("wrong1"), EncryptToMD5.Encrypt("654321")));
            Assert.False(string.IsNullOrEmpty(ex.Message));
            Assert.True(WSProvider.Singleton.UserServer.ChangePwd(AppInfo.CurUser.UserID, EncryptToMD5.Encrypt("123456"), EncryptToMD5.Encrypt("654321")).IsSuccess);
            Assert.True(WSProvider.Singleton.UserServer.Login(AppInfo.CurUser.LoginName, "654321").IsSuccess);
        }

        [Fact]
        public void A_new_user_creates_a_shop_in_a_chosen_area_and_type()
        {
            NewUser("123456");
            var provinces = WSProvider.Singleton.ParamServer.GetChildArea(0);
            Assert.True(provinces.IsSuccess, provinces.Message);
            var province = provinces.Entity[0];
            var cities = WSProvider.Singleton.ParamServer.GetChildArea(province.AreaID);
            Assert.NotEmpty(cities.Entity);
            var types = WSProvider.Singleton.ParamServer.GetEnumList("YhHelper+EnumStoreType");
            Assert.NotEmpty(types.Entity);

            var shop = new Shop { ShopID = AppInfo.CurUser.UserID, ShopNo = AppInfo.CurUser.LoginName, ShopName = "测试店", Address = "示例路1号" };
            var store = new ShopStore { ShopID = shop.ShopID, StoreType = types.Entity[0].ID, Address = shop.Address, OpenTime = DateTime.Today, CloseTime = DateTime.Today };
            var area = new StoreArea { ProvinceID = province.AreaID, CityID = cities.Entity[0].AreaID, DetailAddress = shop.Address, CreateDate = DateTime.Now };
            SuccessReult<int> created = WSProvider.Singleton.UserServer.CreateShop(shop, store, area);
            Assert.True(created.IsSuccess, created.Message);
        }

        [Fact]
        public void An_uploaded_avatar_path_is_stored_with_the_user()
        {
            NewUser("123456");
            string file = Path.Combine(Path.GetTempPath(), "avatar-" + Guid.NewGuid().ToString("N") + ".jpg");
            new System.Drawing.Bitmap(100, 100).Save(file, System.Drawing.Imaging.ImageFormat.Jpeg);
            string url = ALVOFEN.Base.Comm.GImageHelper.UploadImage(WebProvider.GetWeb(WEB.file), file);
            Assert.StartsWith(Web.Tests.WebServerFixture.Base, url);
            Assert.True(WSProvider.Singleton.UserServer.UpdateImgPath(url).IsSuccess);
            Assert.Equal(url, WSProvider.Singleton.UserServer.GetBaseInfo(AppInfo.CurUser.UserID).Entity.ImgPath);
        }
    }
}
