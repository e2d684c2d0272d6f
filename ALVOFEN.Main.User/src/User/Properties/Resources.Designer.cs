namespace ALVOFEN.Main.User.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ALVOFEN.Main.User.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap btn_blue_click
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_blue_click", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_blue_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_blue_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_blue_normal
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_blue_normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_main_click
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_main_click", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_main_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_main_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_main_lost
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_main_lost", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_main_normal
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_main_normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap FlowMsg
        {
            get
            {
                object obj = ResourceManager.GetObject("FlowMsg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap FlowUser
        {
            get
            {
                object obj = ResourceManager.GetObject("FlowUser", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap IcoSys
        {
            get
            {
                object obj = ResourceManager.GetObject("IcoSys", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap invalid
        {
            get
            {
                object obj = ResourceManager.GetObject("invalid", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap step01
        {
            get
            {
                object obj = ResourceManager.GetObject("step01", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap step02
        {
            get
            {
                object obj = ResourceManager.GetObject("step02", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap step03
        {
            get
            {
                object obj = ResourceManager.GetObject("step03", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap step04
        {
            get
            {
                object obj = ResourceManager.GetObject("step04", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap step05
        {
            get
            {
                object obj = ResourceManager.GetObject("step05", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Str_Web_Tips
        {
            get
            {
                return ResourceManager.GetString("Str_Web_Tips", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap text_error
        {
            get
            {
                object obj = ResourceManager.GetObject("text_error", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap text_normal
        {
            get
            {
                object obj = ResourceManager.GetObject("text_normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap text_succes
        {
            get
            {
                object obj = ResourceManager.GetObject("text_succes", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap tool_SelectSysInfo
        {
            get
            {
                object obj = ResourceManager.GetObject("tool_SelectSysInfo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap tool_SelectUserInfo
        {
            get
            {
                object obj = ResourceManager.GetObject("tool_SelectUserInfo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap valid
        {
            get
            {
                object obj = ResourceManager.GetObject("valid", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
