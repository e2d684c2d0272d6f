using System.Collections.Generic;
using System.ComponentModel;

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
            List<ALVOFEN.Base.UC.SkinTabControl.ImageSub> listImages = new List<ALVOFEN.Base.UC.SkinTabControl.ImageSub>();
            listImages.Add(new ALVOFEN.Base.UC.SkinTabControl.ImageSub() { IsSpecial = false, NormalImage = Properties.Resources.main_info_normal, SelectImage = Properties.Resources.main_info_selected, SpecialImage = Properties.Resources.main_info_special });
            listImages.Add(new ALVOFEN.Base.UC.SkinTabControl.ImageSub() { IsSpecial = false, NormalImage = Properties.Resources.main_chat_normal, SelectImage = Properties.Resources.main_chat_selected, SpecialImage = Properties.Resources.main_chat_special });
            listImages.Add(new ALVOFEN.Base.UC.SkinTabControl.ImageSub() { IsSpecial = false, NormalImage = Properties.Resources.main_func_normal, SelectImage = Properties.Resources.main_func_selected, SpecialImage = Properties.Resources.main_func_special });
            _Main.CenterTabControl.ListImage = listImages;

            _mainhandle = new CenterMainHandle(_Main);
            _mainhandle.Init();

            _newshandle = new CenterNewsHandle(_Main);
            _newshandle.Init();

            // The chat handler is created last, so the ChatHandle property stays null until Init
            // has run.
            _chathandle = new ChatHandle(_Main.ChatControl);
            _chathandle.Init();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        [DescriptionAttribute("释放资源")]
        public void Dispose()
        {
            // The selected tab index is saved as a string under the 功能列表停止显示标记 parameter.
            ALVOFEN.Base.Comm.GParamHelper.UpdateCommParm(ALVOFEN.Base.Comm.EnumCommParam.功能列表停止显示标记.ToString(), _Main.CenterTabControl.SelectedIndex.ToString());
        }
        #endregion

    }

}
