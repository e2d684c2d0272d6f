/*
 * Calls the program's SOAP clients and HTTP helpers against the stub server, which all tests in
 * the class share. The stub comes with an admin account (password 123456, user ID U0001), a queued
 * "欢迎使用" message, a version answer and file storage, and the tests check both answers and files in
 * DataDir. Tests that need a session call Login first. That puts a fresh token into
 * AppInfo.CurUser, which the clients read, as the stale-token test shows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.Entity;
using ALVOFEN.Main.Common;
using ALVOFEN.Main.InitService;
using ALVOFEN.Main.Print.WebService;
using ALVOFEN.Main.WebService;
using Xunit;
using UserServer = ALVOFEN.Main.User.WebService.WSProvider;

namespace Web.Tests
{
    /// <summary>The program's SOAP clients and HTTP calls against the running web-server stand-in.</summary>
    public class WebTests : IClassFixture<WebServerFixture>
    {
        readonly WebServerFixture web;

        /// <summary>
        /// xUnit hands every test of this class the same fixture instance.
        /// </summary>
        public WebTests(WebServerFixture web) { this.web = web; }

        /// <summary>Signs in through InitService and keeps the issued token as the current user's.</summary>
        static void Login()
        {
            var r = WSProvider.Singleton.InitServer.UserLogin("admin", "123456");
            Assert.True(r.IsSuccess, r.Message);
            // Replaces the whole current user, so a token left stale by another test is discarded.
            AppInfo.CurUser = new UserInfo { UserID = r.Entity.UserID, Token = r.Entity.Token, LoginName = r.Entity.LoginName };
        }

        [Fact]
        public void UserService_Login_IssuesToken_AndWrongPasswordIsRefused()
        {
            var ok = UserServer.Singleton.UserServer.Login("admin", "123456");
            Assert.True(ok.IsSuccess);
            Assert.Equal("U0001", ok.Entity.UserID);
            // The stub appends each issued token to tokens.txt as the user ID, a tab and the
            // token; the newest line must hold this one.
            Assert.EndsWith("U0001\t" + ok.Entity.Token, File.ReadAllLines(Path.Combine(web.DataDir, "tokens.txt")).Last());

            var bad = UserServer.Singleton.UserServer.Login("admin", "654321");
            Assert.False(bad.IsSuccess);
            Assert.Equal("用户不存在或密码有误！", bad.Message);
        }

        [Fact]
        public void ParamService_SetValue_ThenGetValue_AndAStaleTokenIsRefused()
        {
            Login();
            // A random value, so a value left by an earlier run cannot make the read-back pass.
            string value = Guid.NewGuid().ToString("N");
            Assert.True(WSProvider.Singleton.ParamServer.SetValue(1, ParamEnum.Param.CommonMainShowUpdateLogVersion.ToString(), value).IsSuccess);
            Assert.Equal(value, WSProvider.Singleton.ParamServer.GetValue(1, ParamEnum.Param.CommonMainShowUpdateLogVersion.ToString()).Entity);

            // This leaves CurUser with a stale token; later tests do not depend on it because each
            // calls Login first.
            AppInfo.CurUser.Token = "stale";
            var refused = WSProvider.Singleton.ParamServer.GetValue(1, ParamEnum.Param.CommonMainShowUpdateLogVersion.ToString());
            Assert.False(refused.IsSuccess);
            Assert.Null(refused.Entity);
        }

        [Fact]
        public void InitService_QueuedMessages_AreListed_ThenGoneAfterDeleteSocketBatch()
        {
            Login();
            // Page 0 with 200 rows is enough to list every queued message at once.
            var listed = WSProvider.Singleton.InitServer.GetSocketList("U0001", new PageEntity { PageIndex = 0, PageSize = 200 });
            Assert.True(listed.IsSuccess);
            Assert.Contains(listed.Entity, m => m.Title == "欢迎使用");

            // Deletes every listed message by FlowID; after that the list must be empty.
            Assert.True(WSProvider.Singleton.InitServer.DeleteSocketBatch("U0001", listed.Entity.Select(m => m.FlowID).ToList()).Entity);
            Assert.Empty(WSProvider.Singleton.InitServer.GetSocketList("U0001", new PageEntity { PageIndex = 0, PageSize = 200 }).Entity);
        }

        [Fact]
        public void InitService_SaveUserSuggestion_IsStored()
        {
            Login();
            string remark = "建议" + Guid.NewGuid().ToString("N");
            var saved = WSProvider.Singleton.InitServer.SaveUserSuggestion(new Suggestion { UserID = "U0001", Remark = remark, CreateDate = DateTime.Now });
            Assert.True(saved.IsSuccess);
            Assert.Contains(remark, File.ReadAllText(Path.Combine(web.DataDir, "suggestions.xml")));
        }

        [Fact]
        public void DistributeService_PrintTemplate_SavedThenReadBack()
        {
            Login();
            // A random template type, so each run saves a new template instead of reading an old
            // one.
            string type = "T" + Guid.NewGuid().ToString("N");
            var server = new DistributeServer();
            Assert.True(server.SavePrintTemlate(new ALVOFEN.Main.Print.DistributeService.PrintTemplate { StoreId = "1", TType = type, TName = "采购单", TContent = new byte[] { 1, 2, 3 } }).Entity);

            var back = server.GetPrintTemplate(1, type, DateTime.MinValue);
            Assert.True(back.IsSuccess);
            Assert.Equal(new byte[] { 1, 2, 3 }, back.Entity.TContent);
            // An unknown type is answered with a failure, not with an empty template.
            Assert.False(server.GetPrintTemplate(1, "T-none", DateTime.MinValue).IsSuccess);
        }

        [Fact]
        public void VersionCheck_AnswersTheVersion_OnlyForTheRightSignature()
        {
            Assert.Equal("1.0.0.0", GUpdateAppHelper.GetVerion(WebProvider.GetUrl(WebType.ApiMain), "10001", string.Empty, "123456").VersionID);
            Assert.Null(GUpdateAppHelper.GetVerion(WebProvider.GetUrl(WebType.ApiMain), "10001", string.Empty, "wrong"));
        }

        [Fact]
        public void Upload_AnswersTheUrlOfTheStoredFile()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".jpg");
            File.WriteAllBytes(file, new byte[] { 7, 8, 9 });
            string url = GImageHelper.UploadImage(WebProvider.GetWeb(WEB.file), file);
            Assert.StartsWith(WebServerFixture.Base + "Files/", url);
            Assert.True(ALVOFEN.Utility.UrlUtil.FileExist(url));
            // The download must return the same bytes that were uploaded.
            Assert.Equal(new byte[] { 7, 8, 9 }, new WebClient().DownloadData(url));
        }
    }
}
