namespace ALVOFEN.Base.Properties {
    using System;

    /// <summary>
    /// 强类型资源类(对应Resources.resx,清单名ALVOFEN.Base.Properties.Resources.resources)
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ALVOFEN.Base.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>文件[{0}]不存在,无法打开该功能！</summary>
        internal static string Str_Base_FileNotFind {
            get { return ResourceManager.GetString("Str_Base_FileNotFind", resourceCulture); }
        }

        /// <summary>未找到对应的功能窗体,无法打开该功能！</summary>
        internal static string Str_Base_ReflectNotFind {
            get { return ResourceManager.GetString("Str_Base_ReflectNotFind", resourceCulture); }
        }

        /// <summary>合并窗口</summary>
        internal static string Str_FrmFather_Combine {
            get { return ResourceManager.GetString("Str_FrmFather_Combine", resourceCulture); }
        }

        /// <summary>批量处理失败,请查看异常日志！</summary>
        internal static string Str_FrmProgress_BatchFail {
            get { return ResourceManager.GetString("Str_FrmProgress_BatchFail", resourceCulture); }
        }

        /// <summary>升级程序[{0}]不存在,无法完成自动升级！</summary>
        internal static string Str_GUpdateAppHelper_Expection {
            get { return ResourceManager.GetString("Str_GUpdateAppHelper_Expection", resourceCulture); }
        }

        /// <summary>打印内容为空！</summary>
        internal static string Str_Print_EmtyExpection {
            get { return ResourceManager.GetString("Str_Print_EmtyExpection", resourceCulture); }
        }

        /// <summary>端口打印机名称未设置！</summary>
        internal static string Str_Print_NotSetExpection {
            get { return ResourceManager.GetString("Str_Print_NotSetExpection", resourceCulture); }
        }

        /// <summary>端口打印机[{0}]未设置打印端口！</summary>
        internal static string Str_Print_NotSetPortExpection {
            get { return ResourceManager.GetString("Str_Print_NotSetPortExpection", resourceCulture); }
        }

        /// <summary>未找到打印机[{0}]的型号设置！</summary>
        internal static string Str_Print_NotFind {
            get { return ResourceManager.GetString("Str_Print_NotFind", resourceCulture); }
        }

        /// <summary>驱动打印机未设置！</summary>
        internal static string Str_Print_NotFindDrive {
            get { return ResourceManager.GetString("Str_Print_NotFindDrive", resourceCulture); }
        }

        /// <summary>读取打印格式设置失败:</summary>
        internal static string Str_Print_GetSettingFail {
            get { return ResourceManager.GetString("Str_Print_GetSettingFail", resourceCulture); }
        }

        /// <summary>第{0}联</summary>
        internal static string Str_Print_SortID {
            get { return ResourceManager.GetString("Str_Print_SortID", resourceCulture); }
        }

        /// <summary>已打印</summary>
        internal static string Str_Print_HadPrint {
            get { return ResourceManager.GetString("Str_Print_HadPrint", resourceCulture); }
        }

        /// <summary>未打印</summary>
        internal static string Str_Print_HadNotPrint {
            get { return ResourceManager.GetString("Str_Print_HadNotPrint", resourceCulture); }
        }

        /// <summary>端口打印机还未设置,请先设置好再打印！</summary>
        internal static string Str_Print_NotSet {
            get { return ResourceManager.GetString("Str_Print_NotSet", resourceCulture); }
        }

        /// <summary>驱动打印机还未设置,请先设置好再打印！</summary>
        internal static string Str_Print_NotSet2 {
            get { return ResourceManager.GetString("Str_Print_NotSet2", resourceCulture); }
        }

        /// <summary>打印端口还未设置,请先设置好再打印！</summary>
        internal static string Str_Print_NotSetPort {
            get { return ResourceManager.GetString("Str_Print_NotSetPort", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Back {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Back", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_main_click {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_main_click", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_main_hover {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_main_hover", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_main_normal {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_main_normal", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Calendar {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Calendar", resourceCulture); }
        }

        internal static System.Drawing.Bitmap chat_btn_hover {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("chat_btn_hover", resourceCulture); }
        }

        internal static System.Drawing.Bitmap chat_btn_selected {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("chat_btn_selected", resourceCulture); }
        }

        internal static System.Drawing.Bitmap chat_close_click {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("chat_close_click", resourceCulture); }
        }

        internal static System.Drawing.Bitmap chat_close_hover {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("chat_close_hover", resourceCulture); }
        }

        internal static System.Drawing.Bitmap chat_close_normal {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("chat_close_normal", resourceCulture); }
        }

        internal static System.Drawing.Bitmap default_item {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("default_item", resourceCulture); }
        }

        internal static System.Drawing.Bitmap default_shop {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("default_shop", resourceCulture); }
        }

        internal static System.Drawing.Bitmap default_user {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("default_user", resourceCulture); }
        }

        internal static System.Drawing.Bitmap father_tab_hover {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("father_tab_hover", resourceCulture); }
        }

        internal static System.Drawing.Bitmap father_tab_seleted {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("father_tab_seleted", resourceCulture); }
        }

        internal static System.Drawing.Bitmap father_tab_shadow {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("father_tab_shadow", resourceCulture); }
        }

        internal static System.Drawing.Bitmap invalid {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("invalid", resourceCulture); }
        }

        internal static System.Drawing.Bitmap valid {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("valid", resourceCulture); }
        }

        internal static System.Drawing.Bitmap main_light_bkg_top123 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("main_light_bkg_top123", resourceCulture); }
        }

        internal static System.Drawing.Bitmap main_program_selected {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("main_program_selected", resourceCulture); }
        }

        internal static System.Drawing.Bitmap manage_selected {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("manage_selected", resourceCulture); }
        }

        internal static System.Drawing.Bitmap menu_default {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("menu_default", resourceCulture); }
        }

        internal static System.Drawing.Bitmap text_error {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("text_error", resourceCulture); }
        }

        internal static System.Drawing.Bitmap text_normal {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("text_normal", resourceCulture); }
        }

        internal static System.Drawing.Bitmap text_succes {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("text_succes", resourceCulture); }
        }

        internal static System.Drawing.Bitmap UpdateLoading {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("UpdateLoading", resourceCulture); }
        }

        internal static System.Drawing.Icon user_default {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("user_default", resourceCulture); }
        }
    }
}
