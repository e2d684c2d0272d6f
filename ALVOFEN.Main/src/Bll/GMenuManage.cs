/*
 * Builds the application's three-level menu tree of modules, groups and menus, and sends menu-open
 * requests on to the main form, the plug-ins or a set of built-in actions. GMenuManage is reached
 * through a lazily created singleton. Init first gathers module entries, group entries and one
 * node from each plug-in that has a handler. It then asks the plug-in manager to arrange them into
 * the final tree, and falls back to the server's user menus if that gives nothing. The tree is
 * flattened into ListModule, ListGroup and ListMenu, and SetAppMenuList then publishes a flat copy
 * to AppInfo.ListUserMenu; it must run after those lists are filled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ALVOFEN.Utility;

using ALVOFEN.Base.Comm;
using ALVOFEN.Base.Entity;

using ALVOFEN.Main.Common;
using ALVOFEN.Main.InitService;

namespace ALVOFEN.Main.Bll
{
    /// <summary>
    /// 菜单管理
    /// </summary>
    public class MenuModule
    {
        /// <summary>
        /// 组菜单
        /// </summary>
        public List<MenuGroup> ListGroup { get; set; }
        /// <summary>
        /// Init fills this from the Name of a top-level menu entity.
        /// </summary>
        public string ModuleName { get; set; }
        /// <summary>
        /// 模块标识
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// Init fills this from the entity's ICO and the next property from its MouseMoveOnImage;
        /// in the server fallback both stay null, since ToMenuTree sets no images.
        /// </summary>
        public System.Drawing.Image NoramlImage { get; set; }
        public System.Drawing.Image MouseMoveOnImage { get; set; }
    }

    /// <summary>
    /// Second level of the menu tree. When Init builds a group, ListMenu is the same list object as
    /// the group entity's Data, not a copy, so a change through either is seen by both. It is a new
    /// empty list when Data is not a List&lt;MenuEntity&gt;.
    /// </summary>
    public class MenuGroup
    {
        /// <summary>
        /// 菜单
        /// </summary>
        public List<MenuEntity> ListMenu { get; set; }
        /// <summary>
        /// 组名称
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 组标识
        /// </summary>
        public string ID { get; set; }
    }

    /// <summary>
    /// Holds the menu tree that Init builds and handles menu-open requests. ListModule keeps only
    /// the modules of the latest Init, because Init replaces that list. ListGroup and ListMenu are
    /// appended to on every call, so they keep entries from earlier calls.
    /// </summary>
    public class GMenuManage
    {


        protected static GMenuManage _Singleton = null;

        public static GMenuManage Singleton
        {
            get
            {
                // The instance is created on the first read and the same one is returned
                // afterwards.
                if (_Singleton == null)
                {
                    _Singleton = new GMenuManage();
                }
                return _Singleton;
            }
        }


        private List<MenuModule> _ListModule = new List<MenuModule>();
        public List<MenuModule> ListModule
        {
            // Returns the live list; because Init assigns a new list, a reference taken before
            // Init keeps pointing at the old modules.
            get { return _ListModule; }
        }

        private List<MenuGroup> _ListGroup = new List<MenuGroup>();
        public List<MenuGroup> ListGroup
        {
            get { return _ListGroup; }
        }

        private List<MenuEntity> _ListMenu = new List<MenuEntity>();
        public List<MenuEntity> ListMenu
        {
            get { return _ListMenu; }
        }

        /// <summary>
        /// A plug-in with no handler adds nothing. When a handler throws, the error is logged and
        /// the next plug-in is tried, but entries already added from that plug-in stay in the list.
        /// This always returns true. listUserMenu is the user's menu list from the server.
        /// </summary>
        public bool Init(List<DDTMenus> listUserMenu)
        {
            // Collects entries from all plug-ins; the plug-in manager later arranges them into the
            // tree.
            List<MenuEntity> listParenTMenu = new List<MenuEntity>();
            foreach (MyPlugins plugin in MyPluginsManage.Singleton.ListPlugins)
            {
                #region 获取模块,组，菜单集合
                try
                {
                    List<MenuEntity> temp = null;

                    //融合模块
                    if (plugin.Hander != null)
                    {
                        // The reply is cast with as, so a reply of any other type counts as no
                        // reply and adds nothing.
                        temp = plugin.Hander.ReceiveMainMsg(EnumSendMsgToPluginType.ListWidgetModule.ToString(), string.Empty) as List<MenuEntity>;
                        if (temp != null && temp.Count > 0)
                        {
                            temp.ForEach(m =>
                            {
                                m.PluginID = plugin.PluginInfo.PluginsID;
                                // Entries from the module reply get MenuType 4 and the plug-in
                                // node below gets 2, while entries from the group reply keep
                                // whatever MenuType the plug-in set.
                                m.MenuType = 4;
                            });

                            listParenTMenu.AddRange(temp);
                        }

                        //融合组
                        temp = plugin.Hander.ReceiveMainMsg(EnumSendMsgToPluginType.ListWidgetGroup.ToString(), string.Empty) as List<MenuEntity>;
                        if (temp != null && temp.Count > 0)
                        {
                            temp.ForEach(m =>
                            {
                                m.PluginID = plugin.PluginInfo.PluginsID;
                            });
                            listParenTMenu.AddRange(temp);
                        }

                        #region 获取插件节点

                        // Each plug-in with a handler adds one node here, keyed by its own ID and
                        // with an empty parent, even when both replies were empty. The node is
                        // skipped only if an earlier call in this block threw. Example: a plug-in
                        // that returns two modules and no groups adds two MenuType 4 entries and
                        // this one MenuType 2 node.
                        listParenTMenu.Add(new MenuEntity()
                        {
                            ID = plugin.PluginInfo.PluginsID,
                            Name = plugin.PluginInfo.PluginsName,
                            ParenID = string.Empty,
                            PluginID = plugin.PluginInfo.PluginsID,
                            BorderLine = false,
                            MenuType = 2,
                            Child = null,
                            ICO = null,
                            MouseMoveOnImage = null
                        });
                        #endregion
                    }
                }
                catch (Exception e)
                {
                    LogMange.WriteException(string.Format("插件{0}执行接口失败:{1}", plugin.PluginInfo.PluginsName, e.Message));
                }
                #endregion
            }

            #region 对菜单集合进行分类（模块、组、菜单）
            //获取最底层节点
            List<MenuEntity> ListMenu = MyPluginsManage.Singleton.SendMessage("1008", EnumSendMsgToPluginType.GetRealMenuList
                    , listParenTMenu) as List<MenuEntity>;
            // A null or non-list reply from the plug-in manager switches to the server menus.
            // listUserMenu must then be non-null, since ToMenuTree calls FindAll on it.
            if (ListMenu == null)
            {
                // Without the framework plug-in the tree comes from the server's menus: level 0
                // modules, level 1 groups, level 2 menus, linked by PrarentMenuID.
                ListMenu = ToMenuTree(listUserMenu, string.Empty, 0);
            }

            this._ListModule = new List<MenuModule>();
            foreach (MenuEntity m in ListMenu)
            {
                MenuModule module = new MenuModule()
                {
                    ID = m.ID,
                    ModuleName = m.Name,
                    MouseMoveOnImage = m.MouseMoveOnImage,
                    NoramlImage = m.ICO,
                    ListGroup = new List<MenuGroup>()
                };

                // A module whose Data is not a List<MenuEntity> still becomes a module, just with
                // no groups.
                List<MenuEntity> li1 = m.Data as List<MenuEntity>;
                if (li1 == null)
                {
                    li1 = new List<MenuEntity>();
                }

                foreach (MenuEntity g in li1)
                {
                    List<MenuEntity> li2 = g.Data as List<MenuEntity>;
                    if (li2 == null)
                    {
                        li2 = new List<MenuEntity>();
                    }

                    MenuGroup group = new MenuGroup()
                    {
                        ID = g.ID,
                        GroupName = g.Name,
                        ListMenu = li2
                    };

                    // Each group's menus go into _ListMenu first, then the group itself, and after
                    // all groups the module itself, so the list holds entities from all three
                    // levels. Example: module M with group G holding menus A and B adds A, B, G, M
                    // in that order.
                    foreach (MenuEntity menu in li2)
                    {
                        _ListMenu.Add(menu);
                    }

                    this._ListGroup.Add(group);
                    //将组添加到模块

                    module.ListGroup.Add(group);
                    this._ListMenu.Add(g);
                }

                this._ListModule.Add(module);
                this._ListMenu.Add(m);
            }
            #endregion
            // Runs only after the three lists are complete, because it reads them to build the
            // flat copy.
            SetAppMenuList();

            return true;
        }

        /// <summary>
        /// Builds a tree up to three levels deep from the flat server list. At level 0 every entry
        /// with MenuLevel 0 is taken, whatever its parent. Deeper levels also require PrarentMenuID
        /// to equal the parent's MenuID. Level 2 entries get null Data, which ends the recursion.
        /// Example: X (level 0), Y (level 1, parent X) and Z (level 2, parent Y) give X.Data = [Y],
        /// Y.Data = [Z] and Z.Data = null. Entries at level 3 or deeper, or whose parent ID matches
        /// nothing, are left out.
        /// </summary>
        private List<MenuEntity> ToMenuTree(List<DDTMenus> list, string parentid, int level)
        {
            return list.FindAll(m => m.MenuLevel == level && (level == 0 || m.PrarentMenuID == parentid)).ConvertAll(m => new MenuEntity()
            {
                ID = m.MenuID,
                Name = m.MenuName,
                ParenID = m.PrarentMenuID,
                PluginID = m.PluginsID,
                Data = level < 2 ? ToMenuTree(list, m.MenuID, level + 1) : null
            });
        }

        /// <summary>
        /// Publishes every collected entry to AppInfo.ListUserMenu with CreateTime set to now,
        /// IsEnabled 1 and an empty parent ID. Modules get level 0, groups level 1 and all of
        /// _ListMenu level 2. Because _ListMenu also holds groups and modules, those IDs appear
        /// again at level 2. Only the level 2 rows carry a plug-in ID.
        /// </summary>
        private void SetAppMenuList()
        {
            List<UserMenu> li = new List<UserMenu>();
            foreach (MenuModule m in this._ListModule)
            {
                li.Add(new UserMenu()
                {
                    MenuID = m.ID,
                    CreateTime = DateTime.Now,
                    IsEnabled = 1,
                    MenuLevel = 0,
                    MenuName = m.ModuleName,
                    PluginsID = string.Empty,
                    PrarentMenuID = string.Empty
                });
            }

            foreach (MenuGroup e in this._ListGroup)
            {
                li.Add(new UserMenu()
                {
                    MenuID = e.ID,
                    CreateTime = DateTime.Now,
                    IsEnabled = 1,
                    MenuLevel = 1,
                    MenuName = e.GroupName,
                    PluginsID = string.Empty,
                    PrarentMenuID = string.Empty
                });
            }

            foreach (MenuEntity em in this._ListMenu)
            {
                li.Add(new UserMenu()
                {
                    MenuID = em.ID,
                    CreateTime = DateTime.Now,
                    IsEnabled = 1,
                    MenuLevel = 2,
                    MenuName = em.Name,
                    PluginsID = em.PluginID,
                    PrarentMenuID = string.Empty
                });
            }

            AppInfo.ListUserMenu = li;
        }

        /// <summary>
        /// A null or empty ID is ignored. In Flat360 mode the main form opens the menu itself,
        /// and nothing happens if it is not a FrmMain360. In other modes the request goes to the
        /// plug-ins and their reply is not used.
        /// </summary>
        public void OpenMenu(string menuid)
        {
            if (string.IsNullOrEmpty(menuid))
            {
                return;
            }

            if (GAppInfo.MainWindowMode == EnumMainWindowMode.Flat360)
            {
                FrmMain360 main = GWinform.Singleton.GetMainForm() as FrmMain360;
                if (main == null)
                {
                    return;
                }
                else
                {
                    main.OpenMenu(menuid);
                }
            }
            else
            {
                var msg = MyPluginsManage.Singleton.SendMessage(string.Empty, EnumSendMsgToPluginType.OpenMenu, menuid);
            }
        }

        /// <summary>
        /// 打开特殊菜单
        /// </summary>
        /// <returns></returns>
        public Control OpenSpecilMenu(string menuid)
        {
            // Each listed ID runs one built-in action and any other ID does nothing; the method
            // returns null in every case.
            switch (menuid)
            {
                case "10099101":
                    {
                        GWinform.Singleton.OpenWinform("ALVOFEN.Main.Update.FrmUpdateLog", "ALVOFEN.Main.exe");
                    }
                    break;
                case "10099102":
                    {
                        // Opens the form as a dialog; a null result ends the method with nothing
                        // else done.
                        var frm = GWinform.Singleton.OpenFormDialog("ALVOFEN.Main.User.FrmChangePwd", "ALVOFEN.Main.User.dll");
                        if (frm == null)
                        {
                            return null;
                        }

                        // After the dialog finishes, the current user's stored password is cleared
                        // in the local user list before the main form is closed. The main form is
                        // still closed when the user is not found, but then the list is not saved.
                        if (frm.IsFinish)
                        {
                            List<Entity.UserData> li = UserDataManage.GetUserList();

                            Entity.UserData user = li.Find(m => { return m.UserID == AppInfo.CurUser.UserID; });
                            if (user != null)
                            {
                                user.UserPwd = string.Empty;
                                UserDataManage.SaveUserList(li);
                            }

                            this.CloseMainMaxTray();
                        }
                    }
                    break;
                case "10099103":
                    {
                        GWinform.Singleton.OpenWinform("ALVOFEN.Main.Update.FrmAboutSystem", "ALVOFEN.Main.exe");
                    }
                    break;
                case "10099199":
                    {
                        // Takes the same closing path as after the dialog, without touching stored
                        // passwords.
                        this.CloseMainMaxTray();
                    }
                    break;
                case "10099198":
                    {
                        GWinform.Singleton.OpenWinform("ALVOFEN.Main.FrmSuggest", "ALVOFEN.Main.exe");
                    }
                    break;
            }

            return null;
        }

        /// <summary>
        /// UserChange (read by the next login to skip auto-login) and IsRestartApp are set before CloseEx runs, so the close already sees them.
        /// The main form must implement MainComm.IMainEx.
        /// </summary>
        private void CloseMainMaxTray()
        {
            GParamHelper.UpdateCommParmByEnum(EnumCommParam.UserChange, "1");
            GAppInfo.IsRestartApp = true;
            (GWinform.Singleton.GetMainForm() as MainComm.IMainEx).CloseEx(false);
        }
    }
}
