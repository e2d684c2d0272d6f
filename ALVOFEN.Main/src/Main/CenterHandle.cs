/*
 * Builds and runs the centre area of the main form. Init gives the tab control its three tab image
 * sets, then creates and initializes the main-function, news and chat handlers in turn, and
 * subscribes to the search box. Query filters the chat list by name and shows the matches in a
 * panel laid over the chat tab. Dispose stores the selected tab index as a setting. Query can only
 * fire after Init has subscribed it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ALVOFEN.Main.Entity;

namespace ALVOFEN.Main.Main
{
    /// <summary>
    /// 显示界面（中部）相关操作
    /// </summary>
    public class CenterHandle
    {
        #region 全局变量
        private FrmMainQQ _Main;
        private CenterMainHandle _mainhandle;
        private CenterNewsHandle _newshandle;
        private ChatHandle _chathandle;
        /// <summary>
        /// Search result panel, created on the first Query and reused by later searches.
        /// </summary>
        private UcQuery _query;

        [DescriptionAttribute("聊天控件控制器")]
        public ChatHandle ChatHandle
        {
            get { return _chathandle; }
        }


        #endregion

        #region 方法

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="main"></param>
        public CenterHandle(FrmMainQQ main)
        {
            _Main = main;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        [DescriptionAttribute("初始化")]
        public void Init()
        {
            // One image set per tab of the centre tab control, in the order info, chat, function.
            List<ALVOFEN.Main.Main.SkinTabControl.ImageSub> listImages = new List<ALVOFEN.Main.Main.SkinTabControl.ImageSub>();
            listImages.Add(new ALVOFEN.Main.Main.SkinTabControl.ImageSub() { IsSpecial = false, NormalImage = Properties.Resources.main_info_normal, SelectImage = Properties.Resources.main_info_selected, SpecialImage = Properties.Resources.main_info_special });
            listImages.Add(new ALVOFEN.Main.Main.SkinTabControl.ImageSub() { IsSpecial = false, NormalImage = Properties.Resources.main_chat_normal, SelectImage = Properties.Resources.main_chat_selected, SpecialImage = Properties.Resources.main_chat_special });
            listImages.Add(new ALVOFEN.Main.Main.SkinTabControl.ImageSub() { IsSpecial = false, NormalImage = Properties.Resources.main_func_normal, SelectImage = Properties.Resources.main_func_selected, SpecialImage = Properties.Resources.main_func_special });
            _Main.CenterTabControl.ListImage = listImages;

            _mainhandle = new CenterMainHandle(_Main);
            _mainhandle.Init();

            _newshandle = new CenterNewsHandle(_Main);
            _newshandle.Init();

            // The chat handler is created last, so the ChatHandle property stays null until Init
            // has run.
            _chathandle = new ChatHandle(_Main.ChatControl);
            _chathandle.Init();

            // Query is reached only through this subscription, so searching does nothing before
            // Init.
            _Main.UCSearch.QueryEvent += Query;
        }

        /// <summary>
        /// 搜索框：按名称在聊天列表中查找，结果盖在聊天页上；点击结果与双击列表中的用户相同
        /// </summary>
        private void Query(string data)
        {
            if (_query == null)
            {
                _query = new UcQuery() { Dock = System.Windows.Forms.DockStyle.Fill };
                // Clicking a result is forwarded as a double-click on the chat list, using the
                // result's EntiyData, which is set below to the ChatListSubItem the match came
                // from.
                _query.SubItemClickEvent += (entity) => _Main.ChatControl.DoubleClickSubItem(_Main.ChatControl, new ChatListEventArgs() { SelectSubItem = entity.EntiyData as ChatListSubItem });
                // TabPages[1] is the chat tab, the second of the three image sets above.
                _Main.CenterTabControl.TabPages[1].Controls.Add(_query);
            }
            List<UserQueryEntity> groups = new List<UserQueryEntity>();
            foreach (ChatListItem item in _Main.ChatControl.Items)
            {
                // Matching ignores case and tests nickname and display name joined together.
                // Example: NicName "Tom" and DisplayName "Lee" give "tomlee", so the query "mLe"
                // matches across the join.
                List<UserQueryEntity> users = item.SubItems.FindAll(m => (m.NicName + m.DisplayName).ToLower().Contains(data.ToLower())).ConvertAll(m =>
                    new UserQueryEntity() { NicName = m.NicName, DisplayName = m.DisplayName, DisplayImage = m.HeadImage, EntiyData = m });
                // Only groups with at least one match are kept, and each uses the group's text as
                // its heading.
                if (users.Count > 0) groups.Add(new UserQueryEntity() { GroupName = item.Text, ListUser = users });
            }
            _query.InitData(groups);
            // An empty query hides the panel, though its data is still refreshed. Any other query
            // shows it above the chat list.
            _query.Visible = data != string.Empty;
            _query.BringToFront();
            // Switching to the chat tab makes the results visible even when another tab was
            // selected.
            _Main.CenterTabControl.SelectedIndex = 1;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        [DescriptionAttribute("释放资源")]
        public void Dispose()
        {
            // The selected tab index is saved as a string under the LasterMainScreen parameter.
            ALVOFEN.Base.Comm.GParamHelper.UpdateCommParm(ALVOFEN.Base.Comm.EnumCommParam.LasterMainScreen.ToString(), _Main.CenterTabControl.SelectedIndex.ToString());
        }
        #endregion

    }

}
