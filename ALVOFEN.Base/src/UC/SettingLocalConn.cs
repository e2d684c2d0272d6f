/*
 * A settings panel for connecting to a local SQL Server database: the user enables the interface,
 * enters server, port, database, account and password, tests the connection and picks which
 * product XML drives setup. Init fills the fields from the parameter store that IsUserSqliteDB
 * selects, and Save writes them back to that same store, so both properties must be set before
 * either call. Save first checks the connection, then stores the values and registers the
 * connection. It then runs setup SQL on that database and records the chosen product file. The
 * import button copies a picked XML into the product directory and keeps its path in the hidden
 * txtPath box, which Save reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using System.IO;

using ALVOFEN.Device;
using ALVOFEN.Base.SqlDal;
using ALVOFEN.WinControl;
using ALVOFEN.Base.UC;
using ALVOFEN.Base.Comm;

namespace ALVOFEN.Base.UC
{
    public partial class SettingLocalConn : UserControlBase
    {

        /// <summary>
        /// Every GetParm and UpdateParm call is routed by this flag, so changing it between Init
        /// and Save makes Save write to a different store than the fields were read from.
        /// </summary>
        [DescriptionAttribute("该SQL数据连接存储在User库还是Comm库，默认为User库,请在初始化前设置"), Category("自定义")]
        public bool IsUserSqliteDB { get { return _IsUserSqliteDB; } set { _IsUserSqliteDB = value; } }

        [DescriptionAttribute("数据库连接名称,请在初始化前设置"), Category("自定义")]
        public string ConnectionName { get { return _connectionName; } set { _connectionName = value; } }

        bool _IsUserSqliteDB = true;
        /// <summary>
        /// Save passes this name to SetJxcReadSqlDb when it registers the connection.
        /// </summary>
        string _connectionName = "JxcReadSqlDb";

        public SettingLocalConn()
        {
            InitializeComponent();
            // InitEvent hooks handlers on the designer-created controls, so it must run after
            // InitializeComponent.
            InitEvent();
        }

        string GetParm(string flag, string def)
        {
            // def is returned for a key that has no stored value; each caller passes the same
            // default for a key in Init and Save.
            if (IsUserSqliteDB) return GParamHelper.GetUserParm(flag, def);
            return GParamHelper.GetCommParm(flag, def);
        }

        /// <summary>
        /// A key with no row yet (nothing seeds EnumUserParam) is inserted, so Save keeps what was typed.
        /// </summary>
        bool UpdateParm(string flag, string currentvalue)
        {
            var param = new Entity.ParamInfo { paramno = flag, currentvalue = currentvalue, defaultvalue = currentvalue };
            // Add runs only when the update returns false, because of the short-circuit; the new
            // row stores the typed value as both current and default.
            if (IsUserSqliteDB) return GParamHelper.UpdateUserParm(flag, currentvalue) || SqliteDal.SqliteProvider.Singleton.UserParamInfoDal.Add(param);
            return GParamHelper.UpdateCommParm(flag, currentvalue) || SqliteDal.SqliteProvider.Singleton.ParamInfoDal.Add(param);
        }

        protected virtual void InitEvent()
        {
            chkInterface.CheckedChanged += (sender, e) =>
            {
                // The connection fields and buttons inside plSetting can be used only while the
                // interface box is ticked.
                plSetting.Enabled = chkInterface.Checked;
                plSetting.BackColor = Color.Transparent;
            };
            // The button runs the check on a pool thread; Save uses the blocking path instead.
            btnDbTest.Click += (sender, e) => TestConn(true);
            btnGet.Click += (sender, e) => GetInterfaceFile();
        }

        public void Init()
        {
            btnGet.Palace = false;
            //如果先前选择了，又取消，再返回时会出错
            chkInterface.Checked = !chkInterface.Checked;
            // The flip above ensures CheckedChanged has fired with the final value, so
            // plSetting.Enabled matches the stored flag. If the stored value equals the old one,
            // the event fires twice; if it differs, the flip already set it.
            chkInterface.Checked = GetParm("JxcInterface", "0") == "1";
            // Only a stored value of exactly Product_YH.xml, or an unset key, selects rdYH; any
            // other value selects the third-party option.
            rdYH.Checked = GetParm("JxcVersion", "Product_YH.xml") == "Product_YH.xml";
            rdYHOther.Checked = !rdYH.Checked;
            Server.Text = GetParm("SupplyServerIP", "127.0.0.1");
            DBName.Text = GetParm("SupplyServerDB", "yhpos");
            Port.Text = GetParm("SupplyServerPort", "");
            Sa.Text = GetParm("SupplyServerUser", "sa");
            SaPwd.Text = GetParm("SupplyServerPwd", "");
            lbInterface.Text = string.Empty;
            // The label is filled only if Other.xml exists and GetEntity returns an entity; any
            // exception leaves it empty.
            if (File.Exists(Path.Combine(GAppInfo.ProductDir, "Other.xml"))) //恢复以前的显示
            {
                try
                {
                    var pr = GProductManage.GetEntity(Path.Combine(GAppInfo.ProductDir, "Other.xml"));
                    lbInterface.Text = pr == null ? string.Empty : string.Format("接口名称({0})", pr.Name);
                }
                catch
                {
                }
            }
        }

        public bool Save()
        {
            // With the box unticked, Save only stores JxcInterface as 0 and returns true, leaving
            // the stored connection values untouched.
            if (chkInterface.Checked)//判断是否选择了接口选项
            {
                //保存本地的数据库
                if (TestConn(false))
                {
                    UpdateParm("SupplyServerIP", Server.Text);
                    UpdateParm("SupplyServerDB", DBName.Text);
                    UpdateParm("SupplyServerPort", Port.Text);
                    UpdateParm("SupplyServerUser", Sa.Text);
                    UpdateParm("SupplyServerPwd", SaPwd.Text);
                }
                else return false;
                // The values are read back from the store, so the registered connection uses what
                // was just saved.
                SqlProvider.Singleton.Connect.SetJxcReadSqlDb(ConnectionName, GetParm("SupplyServerIP", "127.0.0.1"), GetParm("SupplyServerPort", ""),
                    GetParm("SupplyServerDB", "yhpos"), GetParm("SupplyServerUser", "sa"), GetParm("SupplyServerPwd", ""));
                //保存第三方接口配置文件
                var pr = rdYH.Checked ? "Product_YH.xml" : "Other.xml";
                // txtPath is set only by GetInterfaceFile. A non-empty path overwrites Other.xml
                // with the imported copy, even when rdYH is selected.
                if (txtPath.Text.Trim() != string.Empty)
                {
                    File.Copy(txtPath.Text.Trim(), string.Format(Path.Combine(GAppInfo.ProductDir, "Other.xml")), true);
                }
                if (pr == "Product_YH.xml")
                {
                    var list = GetYHList();
                    foreach (var sqlstr in list)
                    {
                        // The scripts from GetYHList run in list order, so the drop runs before
                        // the create.
                        SqlProvider.Singleton.Connect.Exec(Server.Text, Port.Text, DBName.Text, Sa.Text, SaPwd.Text, sqlstr);//完成远程命令并执行
                    }
                }
                else
                {
                    if (File.Exists(Path.Combine(GAppInfo.ProductDir, pr)))
                    {
                        // Each string that GetInitStrs returns for the product file is executed in
                        // turn against the entered database.
                        var list = GProductManage.GetInitStrs(Path.Combine(GAppInfo.ProductDir, pr));
                        foreach (var sqlstr in list)
                        {
                            SqlProvider.Singleton.Connect.Exec(Server.Text, Port.Text, DBName.Text, Sa.Text, SaPwd.Text, sqlstr);//完成远程命令并执行
                        }
                    }
                    else
                    {
                        ShowMessage("接口文件不存在或文件检验失败！");
                        return false;
                    }
                }
                // The version and product file are recorded only after every script has run; an
                // exception from Exec or File.Copy leaves Save before this point.
                UpdateParm("JxcVersion", pr);
                SqlProvider.Singleton.Connect.SetJxcProductFile(Path.Combine(GAppInfo.ProductDir, pr));
            }
            UpdateParm("JxcInterface", chkInterface.Checked ? "1" : "0");
            return true;
        }

        /// <summary>
        /// Builds the setup scripts used when rdYH is selected: drop the procedure if it exists,
        /// then recreate it.
        /// </summary>
        private List<string> GetYHList()
        {
            var list = new List<string>();
            #region 获取单据号
            list.Add(@" if exists(select 1 from sysobjects where name='yh_pr_get_sheetno') 
                           drop PROCEDURE yh_pr_get_sheetno  ");
            // The sheet number is the sheet type, then the branch id padded to 4 digits, then
            // yymmdd (the last 6 characters of style 112), then the flow id padded to 4 digits.
            // For example, branch 7 and flow 23 give type + 0007 + yymmdd + 0023.
            list.Add(@"     create procedure yh_pr_get_sheetno
                            @as_sheettype varchar(40)
                            as
                            begin
                            declare @branchid int,@flowid int,@as_sheetno varchar(40)

                            execute yh_pr_get_flow_id @as_sheettype,@flowid output
                            select @branchid = convert(int,currentvalue)
                            from yh_sys_param_info
                            where paramno = 'SysDefBranch'

                            set @as_sheetno = @as_sheettype + right('0000' + convert(varchar,@branchid),4) + right(convert(char(8),getdate(),112),6) + right('0000' + convert(varchar,@flowid),4)
                            select @as_sheetno
                            end ");
            #endregion
            return list;
        }

        /// <summary>
        /// The server, database and user fields must be non-empty; the port and password may be
        /// empty. With isThread true, the method returns true as soon as the check is queued, so
        /// the result only reflects the field checks.
        /// </summary>
        private bool TestConn(bool isThread)
        {
            string serverIP = Server.Text.Trim();
            string serverPort = Port.Text.Trim();
            string dbName = DBName.Text.Trim();
            string userId = Sa.Text.Trim();
            string userPwd = SaPwd.Text.Trim();
            if (serverIP == string.Empty)
            {
                ShowMessage("请输入登录名称！");
                return false;
            }
            if (dbName == string.Empty)
            {
                ShowMessage("数据库不能为空！");
                return false;
            }

            if (userId == string.Empty)
            {
                ShowMessage("用户不能为空！");
                return false;
            }
            if (isThread)
            {
                // The trimmed values are copied into locals first, so the worker reads no control
                // text. RefreshLoading and ShowMessage are called from the pool thread.
                ThreadPool.QueueUserWorkItem(new WaitCallback((o) =>
                {
                    RefreshLoading(true, plSetting);
                    try
                    {
                        // A false result is turned into an exception, so both kinds of failure
                        // reach the same detailed message.
                        if (!SqlProvider.Singleton.Connect.TestConn(serverIP, serverPort, dbName, userId, userPwd)) throw new Exception("无法连接到数据库服务器!");
                        ShowMessage("连接成功!");

                    }
                    catch (Exception ex)
                    {
                        ShowMessage("连接失败，详细信息如下: \r\n" + ex.Message);
                    }
                    finally
                    {
                        RefreshLoading(false, plSetting);
                    }
                }));
            }
            else
            {
                try
                {
                    if (!SqlProvider.Singleton.Connect.TestConn(serverIP, serverPort, dbName, userId, userPwd)) throw new Exception("无法连接到数据库服务器!");
                }
                catch (Exception ex)
                {
                    ShowMessage("连接失败，详细信息如下: \r\n" + ex.Message);
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// Picks an XML file, validates it with GetEntity, and copies it into the product directory
        /// under a new name. The copy's path goes into txtPath for Save to use.
        /// </summary>
        private void GetInterfaceFile()
        {
            try
            {
                var ofd = new OpenFileDialog();
                ofd.Multiselect = false;
                ofd.Filter = "接口文件|*.xml|所有文件|*.*";
                ofd.FilterIndex = 1;
                if (ofd.ShowDialog() != DialogResult.OK) return;
                var pr = GProductManage.GetEntity(ofd.FileName);
                if (pr == null)
                {
                    ShowMessage("第三方接口文件信息有误！");
                    return;
                }
                // The timestamp is accurate to the second, so each import gets its own file. Two
                // imports within the same second overwrite each other because of the true flag.
                var newFilePath = Path.Combine(GAppInfo.ProductDir, string.Format("Other{0}.xml", DateTime.Now.ToString("yyyyMMddHHmmss")));
                File.Copy(ofd.FileName, newFilePath, true);
                txtPath.Text = newFilePath;
                // An entity with no name is shown with a placeholder.
                lbInterface.Text = string.Format("接口名称({0})", string.IsNullOrEmpty(pr.Name) ? "匿名" : pr.Name);
            }
            catch (Exception e)
            {
                ShowMessage("第三方接口文件异常:" + e.Message);
                return;
            }
        }



    }
}
