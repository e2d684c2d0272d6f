namespace ALVOFEN.Main.Properties
{
    using System.Drawing;

    /// <summary>
    /// Strongly typed access to Resources.resx (embedded as ALVOFEN.Main.Properties.Resources.resources).
    /// </summary>
    internal class Resources
    {
        static System.Resources.ResourceManager _rm;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get { return _rm ?? (_rm = new System.Resources.ResourceManager("ALVOFEN.Main.Properties.Resources", typeof(Resources).Assembly)); }
        }

        internal static Icon main { get { return (Icon)ResourceManager.GetObject("main"); } }
        internal static Bitmap FlowFind { get { return (Bitmap)ResourceManager.GetObject("FlowFind"); } }
        internal static Bitmap bg_01 { get { return (Bitmap)ResourceManager.GetObject("bg_01"); } }
        internal static Bitmap bg_02 { get { return (Bitmap)ResourceManager.GetObject("bg_02"); } }
        internal static Bitmap bg_03 { get { return (Bitmap)ResourceManager.GetObject("bg_03"); } }
        internal static Bitmap bg_04 { get { return (Bitmap)ResourceManager.GetObject("bg_04"); } }
        internal static Bitmap bg_05 { get { return (Bitmap)ResourceManager.GetObject("bg_05"); } }
        internal static Bitmap bg_06 { get { return (Bitmap)ResourceManager.GetObject("bg_06"); } }
        internal static Bitmap bg_07 { get { return (Bitmap)ResourceManager.GetObject("bg_07"); } }
        internal static Bitmap bg_08 { get { return (Bitmap)ResourceManager.GetObject("bg_08"); } }
        internal static Bitmap bg_09 { get { return (Bitmap)ResourceManager.GetObject("bg_09"); } }
        internal static Bitmap bg_blue { get { return (Bitmap)ResourceManager.GetObject("bg_blue"); } }
        internal static Bitmap bg_green { get { return (Bitmap)ResourceManager.GetObject("bg_green"); } }
        internal static Bitmap bg_lightgreen { get { return (Bitmap)ResourceManager.GetObject("bg_lightgreen"); } }
        internal static Bitmap bg_orange { get { return (Bitmap)ResourceManager.GetObject("bg_orange"); } }
        internal static Bitmap bg_red { get { return (Bitmap)ResourceManager.GetObject("bg_red"); } }
        internal static Bitmap bg_yellow { get { return (Bitmap)ResourceManager.GetObject("bg_yellow"); } }
        internal static Bitmap btnInorge_MouseBack { get { return (Bitmap)ResourceManager.GetObject("btnInorge_MouseBack"); } }
        internal static Bitmap btnInorge_NormlBack { get { return (Bitmap)ResourceManager.GetObject("btnInorge_NormlBack"); } }
        internal static Bitmap btn_close_disable { get { return (Bitmap)ResourceManager.GetObject("btn_close_disable"); } }
        internal static Bitmap btn_close_down { get { return (Bitmap)ResourceManager.GetObject("btn_close_down"); } }
        internal static Bitmap btn_main_click { get { return (Bitmap)ResourceManager.GetObject("btn_main_click"); } }
        internal static Bitmap btn_main_hover { get { return (Bitmap)ResourceManager.GetObject("btn_main_hover"); } }
        internal static Bitmap btn_main_normal { get { return (Bitmap)ResourceManager.GetObject("btn_main_normal"); } }
        internal static Bitmap btn_max_down { get { return (Bitmap)ResourceManager.GetObject("btn_max_down"); } }
        internal static Bitmap btn_max_highlight { get { return (Bitmap)ResourceManager.GetObject("btn_max_highlight"); } }
        internal static Bitmap btn_max_normal { get { return (Bitmap)ResourceManager.GetObject("btn_max_normal"); } }
        internal static Bitmap btn_mini_down { get { return (Bitmap)ResourceManager.GetObject("btn_mini_down"); } }
        internal static Bitmap btn_mini_highlight { get { return (Bitmap)ResourceManager.GetObject("btn_mini_highlight"); } }
        internal static Bitmap btn_mini_normal { get { return (Bitmap)ResourceManager.GetObject("btn_mini_normal"); } }
        internal static Bitmap btn_skin_down { get { return (Bitmap)ResourceManager.GetObject("btn_skin_down"); } }
        internal static Bitmap btn_skin_highlight { get { return (Bitmap)ResourceManager.GetObject("btn_skin_highlight"); } }
        internal static Bitmap btn_skin_normal { get { return (Bitmap)ResourceManager.GetObject("btn_skin_normal"); } }
        internal static Bitmap chat_user { get { return (Bitmap)ResourceManager.GetObject("chat_user"); } }
        internal static Bitmap default_shop { get { return (Bitmap)ResourceManager.GetObject("default_shop"); } }
        internal static Bitmap default_user { get { return (Bitmap)ResourceManager.GetObject("default_user"); } }
        internal static Bitmap main_chat_normal { get { return (Bitmap)ResourceManager.GetObject("main_chat_normal"); } }
        internal static Bitmap main_chat_selected { get { return (Bitmap)ResourceManager.GetObject("main_chat_selected"); } }
        internal static Bitmap main_chat_special { get { return (Bitmap)ResourceManager.GetObject("main_chat_special"); } }
        internal static Bitmap main_customer { get { return (Bitmap)ResourceManager.GetObject("main_customer"); } }
        internal static Bitmap main_func_normal { get { return (Bitmap)ResourceManager.GetObject("main_func_normal"); } }
        internal static Bitmap main_func_selected { get { return (Bitmap)ResourceManager.GetObject("main_func_selected"); } }
        internal static Bitmap main_func_special { get { return (Bitmap)ResourceManager.GetObject("main_func_special"); } }
        internal static Bitmap main_info_normal { get { return (Bitmap)ResourceManager.GetObject("main_info_normal"); } }
        internal static Bitmap main_info_selected { get { return (Bitmap)ResourceManager.GetObject("main_info_selected"); } }
        internal static Bitmap main_info_special { get { return (Bitmap)ResourceManager.GetObject("main_info_special"); } }
        internal static Bitmap main_item_active { get { return (Bitmap)ResourceManager.GetObject("main_item_active"); } }
        internal static Bitmap main_item_mouse { get { return (Bitmap)ResourceManager.GetObject("main_item_mouse"); } }
        internal static Bitmap main_message_default { get { return (Bitmap)ResourceManager.GetObject("main_message_default"); } }
        internal static Bitmap main_search { get { return (Bitmap)ResourceManager.GetObject("main_search"); } }
        internal static Bitmap main_signal_bad { get { return (Bitmap)ResourceManager.GetObject("main_signal_bad"); } }
        internal static Bitmap main_signal_can { get { return (Bitmap)ResourceManager.GetObject("main_signal_can"); } }
        internal static Bitmap main_signal_good { get { return (Bitmap)ResourceManager.GetObject("main_signal_good"); } }
        internal static Bitmap main_title { get { return (Bitmap)ResourceManager.GetObject("main_title"); } }
        internal static Bitmap main_tsbQQ { get { return (Bitmap)ResourceManager.GetObject("main_tsbQQ"); } }
        internal static Bitmap main_tsbQuery { get { return (Bitmap)ResourceManager.GetObject("main_tsbQuery"); } }
        internal static Bitmap menu_btn_highlight { get { return (Bitmap)ResourceManager.GetObject("menu_btn_highlight"); } }
        internal static Bitmap menu_btn_normal { get { return (Bitmap)ResourceManager.GetObject("menu_btn_normal"); } }
        internal static Bitmap menu_selected { get { return (Bitmap)ResourceManager.GetObject("menu_selected"); } }
        internal static Bitmap message_welcome_default { get { return (Bitmap)ResourceManager.GetObject("message_welcome_default"); } }
        internal static Bitmap message_yuan { get { return (Bitmap)ResourceManager.GetObject("message_yuan"); } }
        internal static Bitmap msg_info { get { return (Bitmap)ResourceManager.GetObject("msg_info"); } }
        internal static Bitmap title_ico { get { return (Bitmap)ResourceManager.GetObject("title_ico"); } }
        internal static Bitmap update_new { get { return (Bitmap)ResourceManager.GetObject("update_new"); } }
        internal static Bitmap user_delete { get { return (Bitmap)ResourceManager.GetObject("user_delete"); } }
        internal static string Str_CenterFuncMainHandle_MoreFunc { get { return ResourceManager.GetString("Str_CenterFuncMainHandle_MoreFunc"); } }
        internal static string Str_GParamConfigManage_Fail { get { return ResourceManager.GetString("Str_GParamConfigManage_Fail"); } }
        internal static string Str_Socket_OffLine { get { return ResourceManager.GetString("Str_Socket_OffLine"); } }
        internal static string Str_UCSearch_WaterText { get { return ResourceManager.GetString("Str_UCSearch_WaterText"); } }
    }
}
