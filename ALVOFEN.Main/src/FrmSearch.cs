/*
 * Builds the search form's menu by sending a Search message to each loaded plugin and joining the
 * menu entity lists they return. The constructor runs InitializeComponent before setting the
 * display image. Plugins without a handler, plugins whose call throws, and plugins whose reply is
 * null or empty add nothing to the menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Main.Common;
using ALVOFEN.Main.Properties;

namespace ALVOFEN.Main
{
    public class FrmSearch : ALVOFEN.Base.FrmManage
    {
        private System.ComponentModel.IContainer components = null;

        public FrmSearch()
        {
            InitializeComponent();
            base.DisplayImage = Properties.Resources.FlowFind;
        }

        protected override List<ALVOFEN.Base.Entity.MenuEntity> GetMenuControl()
        {
            List<ALVOFEN.Base.Entity.MenuEntity> _entity = new List<ALVOFEN.Base.Entity.MenuEntity>();
            List<ALVOFEN.Base.Entity.MenuEntity> _Result;
            // Plugins are visited in ListPlugins order, so their entries appear in that order. An
            // exception from one plugin is logged and skipped, and the loop goes on to the next
            // plugin.
            foreach (MyPlugins _Item in MyPluginsManage.Singleton.ListPlugins)
            {
                if (_Item.Hander == null)
                {
                    continue;
                }
                _Result = new List<ALVOFEN.Base.Entity.MenuEntity>();
                try
                {
                    // The "as" cast yields null when the reply is not a List<MenuEntity>, and the
                    // check below treats that the same as an empty result.
                    _Result = _Item.Hander.ReceiveMainMsg(ALVOFEN.Main.Common.EnumSendMsgToPluginType.Search.ToString(), null) as List<ALVOFEN.Base.Entity.MenuEntity>;
                }
                catch (Exception _Ex)
                {
                    LogMange.WriteException(string.Format("ResetMoreFunc/插件{0}执行接口ReceiveMainMsg/失败:{1}", _Item.PluginInfo.PluginsName, _Ex.Message));
                }
                if (_Result != null && _Result.Count > 0)
                {
                    _entity.AddRange(_Result);
                }

            }
            return _entity;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FrmSearch";
            this.Text = "查找";
            this.ResumeLayout(false);

        }
    }
}
