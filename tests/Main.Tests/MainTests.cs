/*
 * Runs the main program's login and follow-on services in-process against the web server fixture.
 * The static constructor repeats the program's start-up through its private ResetAppInfo and
 * ResetParamConfig methods, moves user settings and the SQLite database into a fresh folder, and
 * creates the common tables once for the whole class. Login wires InitDataManage's callbacks and
 * reads the result as soon as ThreadLogin returns; later tests rely on the AppInfo session it
 * fills. The remaining tests check that messages, menus, and close and tray choices end up in
 * SQLite or in the common parameters under the names the windows read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.Entity;
using ALVOFEN.Base.SqliteDal;
using ALVOFEN.Main;
using ALVOFEN.Main.Bll;
using ALVOFEN.Main.Common;
using ALVOFEN.Main.Entity;
using ALVOFEN.Main.InitService;
using ALVOFEN.Main.Prow.Login;
using ALVOFEN.Utility;
using Xunit;

// The login tests run against the fixture's own web stand-in.
public class MainTests : IClassFixture<Web.Tests.WebServerFixture>
{
    static MainTests()
    {
        // The program's own start-up: AppConfig.xml beside the exe, then ParamConfig.xml and setting.db, in a scratch folder.
        // WebProvider keeps reading the fixture's ParamConfig.xml, which points at the fixture's own stand-in.
        string webConfig = AppInfo.ParamConfigFilePath;
        // Calls the program's private start-up step by reflection; Call asserts that it returns
        // true.
        Call("ResetAppInfo");
        AppInfo.ParamConfigFilePath = webConfig;
        string dir = Path.Combine(Path.GetTempPath(), "Main.Tests." + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // A fresh folder per run keeps saved accounts and settings from earlier runs out of these
        // tests.
        GAppInfo.UserDir = dir;
        GAppInfo.ParamConfigFilePath = Path.Combine(dir, "ParamConfig.xml");
        Call("ResetParamConfig");
        // The SQLite connection has to be set before InitCommTable creates the common tables in
        // it.
        SqliteProvider.Singleton.Connect.SetSqliteConn(Path.Combine(dir, "setting.db"), "ReadSqliteDb");
        SqliteProvider.Singleton.Connect.InitCommTable();
    }

    static void Call(string name)
    {
        // Looks the method up by name on the Program type in the assembly that holds LoginEntity.
        // A renamed or non-static method makes GetMethod return null and the line throw.
        Assert.True((bool)typeof(LoginEntity).Assembly.GetType("ALVOFEN.Main.Program").GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
    }

    static bool Login(string name, string pwd, List<string> messages, Func<bool> regedit = null)
    {
        // Only ReportResult sets this, so it stays false if the login never reports a result.
        bool result = false;
        InitDataManage.Singleton.ReportMessage = messages.Add;
        InitDataManage.Singleton.ReportProgress = s => { };
        // By default the registration callback answers false, declining shop registration.
        InitDataManage.Singleton.RegeditStore = regedit ?? (() => false);
        InitDataManage.Singleton.ReportResult = r => result = r;
        // KeepPwd and AutoLogin are both off, which is the case in which the first test expects
        // the password to be stored anyway.
        InitDataManage.Singleton.ThreadLogin(new LoginEntity() { LoginName = name, PWD = pwd, KeepPwd = false, AutoLogin = false });
        return result;
    }

    [Fact]
    public void GoodLoginFillsTheSessionAndRemembersTheAccount()
    {
        var messages = new List<string>();
        // The collected messages become the failure text, so a refused login shows why.
        Assert.True(Login("admin", "123456", messages), string.Join(";", messages));
        Assert.Equal("admin", AppInfo.CurUser.LoginName);
        Assert.False(string.IsNullOrEmpty(AppInfo.CurShop.ShopID));
        Assert.True(AppInfo.CurStore.StoreID > 0);
        Assert.NotEmpty(MyPluginsManage.Singleton.ListPlugins);
        // The first saved account must be the user who just logged in.
        UserData saved = UserDataManage.GetUserList()[0];
        Assert.Equal(AppInfo.CurUser.UserID, saved.UserID);
        // Kept without 记住密码 as well: the login form logs in with it after a main-window mode switch.
        Assert.NotEqual("123456", saved.UserPwd);
        // Stored DES-encrypted: the value differs from the plain text, yet decrypting it gives the
        // plain text back.
        Assert.Equal("123456", EncryptToDES.Decrypt(saved.UserPwd));
        // The login also records the user id among the common parameters.
        Assert.Equal(AppInfo.CurUser.UserID, GParamHelper.GetCommParmByEnum(EnumCommParam.UserLoginId));
    }

    [Fact]
    public void WrongPasswordIsRefusedWithAMessage()
    {
        var messages = new List<string>();
        Assert.False(Login("admin", "wrong", messages));
        Assert.NotEmpty(messages);
    }

    [Fact]
    public void UserWithoutAShopIsSentToShopRegistration()
    {
        // FrmShopRegister reads the current store's type while the shop is registered.
        AppInfo.CurStore = null;
        bool asked = false;
        // CurStore was cleared just before, so a store with StoreType 0 seen inside the callback
        // shows that the login filled it before asking for registration.
        Assert.False(Login("newuser", "123456", new List<string>(), () => { asked = AppInfo.CurStore.StoreType == 0; return false; }));
        Assert.True(asked);
    }

    [Fact]
    public void QueuedMessageIsStoredOnceAndDeletedFromTheServer()
    {
        // The socket provider and the server's message queue need a logged-in session.
        Assert.True(Login("admin", "123456", new List<string>()));
        var queued = new ALVOFEN.Message.Business.Notification() { FlowID = 2, Title = "系统通知", MsgType = 1, SenderID = "SYS", SenderName = "系统", CreateDate = new DateTime(2020, 1, 2, 9, 0, 0) };
        // UnReadMsgEvent is a private handler. Invoking it with a null sender feeds the
        // notification in as though it had arrived on the socket.
        MethodInfo handle = typeof(SocketProvider).GetMethod("UnReadMsgEvent", BindingFlags.NonPublic | BindingFlags.Instance);
        // Fetched from the server (no client) at one login, then again at the next: one MessageInfo row.
        for (int i = 0; i < 2; i++)
        {
            handle.Invoke(SocketProvider.Singleton, new object[] { null, queued });
            // ThreadStop runs before each read. The second round proves that delivering the same
            // FlowID again adds no second row, since UniqueID "2" is FlowID 2.
            SocketProvider.Singleton.ThreadStop();
            Assert.Single(SqliteProvider.Singleton.MessageInfoDal.GetList(new DateTime(2000, 1, 1), new DateTime(2100, 1, 1)), m => m.UniqueID == "2");
        }
        // The server-side delete is not awaited, so the server's list for U0001 is polled until
        // FlowID 2 is gone, for at most 50 × 100 ms = 5 s.
        Func<bool> stillQueued = () => ALVOFEN.Main.WebService.WSProvider.Singleton.InitServer.GetSocketList("U0001", new PageEntity() { PageIndex = 0, PageSize = 200 }).Entity.Exists(m => m.FlowID == 2);
        for (int i = 0; i < 50 && stillQueued(); i++) System.Threading.Thread.Sleep(100);
        Assert.False(stillQueued());
    }

    [Fact]
    public void RecentMessageRemovedAfterASaveIsSavedAsRead()
    {
        Assert.True(Login("admin", "123456", new List<string>()));
        // MsgType 7 and Jason r1 are the key that GetModel reads back; IsNeedSaveSqlite asks for
        // the message to be stored.
        var msg = new RecentMessage() { MsgType = 7, Jason = "r1", Title = "t", Status = 1, CreateDate = DateTime.Now, IsNeedSaveSqlite = true };
        RecentMessageProvider.Singleton.AddMessage(msg);
        // Stop follows each call, so the save and then the removal have both taken effect before
        // the read; Status 0 marks the stored row as read.
        RecentMessageProvider.Singleton.Stop();
        RecentMessageProvider.Singleton.RemoveMessage(msg);
        RecentMessageProvider.Singleton.Stop();
        Assert.Equal(0, SqliteProvider.Singleton.RecentMessageDal.GetModel(7, "r1").Status);
    }

    [Fact]
    public void UpdateLogWithoutADescriptionIsStillListed()
    {
        Assert.True(Login("admin", "123456", new List<string>()));
        var dal = ALVOFEN.Main.Sqlite.RepositoryProvider.Singleton.SoftUpdateLogDal;
        dal.CreateTable();
        // The entry starts with a description. UpdateModel with a SoftUpdate that carries none
        // must leave it null and still return the entry from GetList.
        dal.Create(new SoftUpdateLog() { ID = 1, SoftID = "t", VersionID = "1.0.0.1", UpdateDate = new DateTime(2026, 1, 1), AddFunDescription = "a" });
        dal.UpdateModel(new SoftUpdate() { SoftID = "t", VersionID = "1.0.0.1", UpdateDate = new DateTime(2026, 1, 2) });
        Assert.Null(dal.GetList("t")[0].AddFunDescription);
    }

    [Fact]
    public void SavedAccountListRoundTrip()
    {
        // Written with both flags on and a DES-encrypted password; reading it back by user id
        // checks that each field survives.
        UserDataManage.SaveUserList(new List<UserData>() { new UserData() { UserID = "u1", UserName = "张三", UserPwd = EncryptToDES.Encrypt("p1"), KeepPwd = true, AutoLogin = true } });
        UserData u = UserDataManage.GetUserList().Find(m => m.UserID == "u1");
        Assert.Equal("张三", u.UserName);
        Assert.True(u.KeepPwd && u.AutoLogin);
        Assert.Equal("p1", EncryptToDES.Decrypt(u.UserPwd));
    }

    [Fact]
    public void ModuleBarIsBuiltFromTheServerMenus()
    {
        // Cleared first, so the menus are built without any loaded plugin.
        MyPluginsManage.Singleton.ListPlugins = new List<MyPlugins>();
        // Three levels: level 0 becomes a module, level 1 a group under it, and level 2 a menu
        // naming its plugin. PrarentMenuID links each entry to its parent.
        GMenuManage.Singleton.Init(new List<DDTMenus>()
        {
            new DDTMenus() { MenuID = "9", MenuName = "模块", MenuLevel = 0 },
            new DDTMenus() { MenuID = "91", PrarentMenuID = "9", MenuName = "组", MenuLevel = 1 },
            new DDTMenus() { MenuID = "911", PrarentMenuID = "91", MenuName = "菜单", MenuLevel = 2, PluginsID = "p" },
        });
        MenuModule module = GMenuManage.Singleton.ListModule.Find(m => m.ID == "9");
        Assert.Equal("911", module.ListGroup[0].ListMenu[0].ID);
        // Init also adds leaf menus, with their plugin ids, to AppInfo.ListUserMenu.
        Assert.Contains(AppInfo.ListUserMenu, m => m.MenuID == "911" && m.PluginsID == "p");
    }

    [Fact]
    public void NewsBoxShowsNewMessagesAndClickMarksThemRead()
    {
        List<RecentMessage> shown = null;
        var removed = new List<RecentMessage>();
        // The two callbacks capture what the news box would show and what it removes.
        NewsBoxProvider.Singleton.InitMessageEvent = l => shown = l;
        NewsBoxProvider.Singleton.RemoveMessageEvent = removed.Add;
        // A 1×1 bitmap gives GetLasterImage an image to return.
        var msg = new RecentMessage() { Title = "t", Jason = "j", Status = 1, DisplayImage = new System.Drawing.Bitmap(1, 1) };
        NewsBoxProvider.Singleton.AddMessage(msg);
        Assert.Same(msg, shown[0]);
        Assert.NotNull(NewsBoxProvider.Singleton.GetLasterImage());
        // Removing with true hands the message to RemoveMessageEvent and leaves no image.
        NewsBoxProvider.Singleton.RemoveMessage(true);
        Assert.Same(msg, removed[0]);
        Assert.Null(NewsBoxProvider.Singleton.GetLasterImage());
    }

    [Fact]
    public void CloseTipsChoiceIsWhatTheMainWindowsRead()
    {
        // FrmCloseTips writes the two settings FrmMain360/FrmMainQQ.OnClosing read (ExitTips, ExitMin).
        using (var frm = new FrmCloseTips())
        {
            // The form's controls are private fields, so they are set by reflection before
            // btnOK_Click runs.
            Set(frm, "chkCue", "Checked", true);
            Set(frm, "rdMin", "Checked", true);
            frm.GetType().GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });
        }
        // The ticked box is saved as ExitTips "0" and the minimise choice as ExitMin "1".
        Assert.Equal("0", GParamHelper.GetCommParmByEnum(EnumCommParam.ExitTips));
        Assert.Equal("1", GParamHelper.GetCommParmByEnum(EnumCommParam.ExitMin));
    }

    static void Set(object o, string field, string property, object value)
    {
        object control = o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        // Reads a private field and sets a public property on it by name; a wrong name gives null,
        // and the line then throws NullReferenceException.
        control.GetType().GetProperty(property).SetValue(control, value);
    }

    [Fact]
    public void TrayOpacityAndTopMostAreSavedUnderTheNamesTheWindowsRead()
    {
        var main = new FakeMain();
        var tray = new ALVOFEN.Main.MainComm.TuopanHandle(main);
        // The menu items exist only after the private CreateTupanMenu has run, so it is called
        // before they are looked up.
        tray.GetType().GetMethod("CreateTupanMenu", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tray, null);
        Item(tray, "tsmTran75").PerformClick();
        Item(tray, "tsmTopMastYes").PerformClick();
        // tsmTran75 sets opacity 0.75 on the window and saves "0.75"; tsmTopMastYes sets TopMost
        // and saves "1".
        Assert.Equal(0.75, main.Opacity);
        Assert.True(main.TopMost);
        Assert.Equal("0.75", GParamHelper.GetCommParmByEnum(EnumCommParam.MainTranPer));
        Assert.Equal("1", GParamHelper.GetCommParmByEnum(EnumCommParam.TopMost));
    }

    static System.Windows.Forms.ToolStripMenuItem Item(object o, string field)
    {
        return (System.Windows.Forms.ToolStripMenuItem)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    /// <summary>
    /// Implements IMainEx without a window. GetForm gives null, both invoke methods run the
    /// delegate on the calling thread, and the two setters keep their values for the assertions.
    /// </summary>
    class FakeMain : ALVOFEN.Main.MainComm.IMainEx
    {
        public double Opacity;
        public bool TopMost;
        public System.Windows.Forms.Form GetForm() { return null; }
        public void ShowMain() { }
        public void HideMain() { }
        public void BeginInvokeMethod(System.Threading.ThreadStart m) { m(); }
        public void InvokeMethod(System.Threading.ThreadStart m) { m(); }
        public void CloseEx(bool showexittips) { }
        public void SetSkinOpacity(double opacity) { Opacity = opacity; }
        public void SetTopMost(bool topmost) { TopMost = topmost; }
        public void SetMouseDown(bool isMouseDown) { }
        public void AddMainMenu(System.Windows.Forms.ContextMenuStrip menu) { }
    }
}
