/*
 * Builds side- or top-tabbed menu controls from lists of menu items, and finds or selects their
 * pages by item ID. CreateMenuControl supplies one styled MenuTabControl. The Get methods add a
 * TabPage per item, named "tp" plus the lowercased ID, and dock the item's control inside when one
 * is given. Lookup and selection rebuild that same name from an ID, so IDs match regardless of
 * case. One overload fills empty pages on demand through a callback when the selection changes.
 */
namespace ALVOFEN.Base.Comm
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using ALVOFEN.Utility;
    using ALVOFEN.WinControl;
    using System.ComponentModel;

    public class GMenuControlHelper
    {
        /// <summary>
        /// 获取菜单控件
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns> 
        [Description("获取菜单控件")]
        public static MenuTabControl GetTopControl(List<MenuInfo> list)
        {
            MenuTabControl tabmenu = GMenuControlHelper.CreateMenuControl();
            // The top variant overrides the left alignment that CreateMenuControl sets.
            tabmenu.Alignment = TabAlignment.Top;
            foreach (MenuInfo item in list)
            {
                TabPage tp = new TabPage();
                // The page name is the only link back to the item: GetTabPage, SelectedTab and the
                // on-demand loader all depend on this "tp" plus lowercase ID form. Items whose IDs
                // differ only in case produce duplicate names, and lookups then return the first
                // such page.
                tp.Name = "tp" + StringEx.TryStr(item.ID).ToLower();
                tp.Padding = new Padding(0, 0, 0, 0);
                tp.Margin = new Padding(0, 0, 0, 0);
                // The initial size comes from the default 1108×542 control, giving 1098×534; the
                // content is docked Fill, so it follows the real page size.
                tp.Size = new System.Drawing.Size(tabmenu.Width - 10, tabmenu.Height - 8);
                tp.TabIndex = 0;
                tp.Text = StringEx.TryStr(item.Name);
                tp.UseVisualStyleBackColor = true;
                // Items without a control get an empty page.
                if (item.Control != null)
                {
                    item.Control.Dock = System.Windows.Forms.DockStyle.Fill;
                    tp.Controls.Add(item.Control);
                }
                tabmenu.Controls.Add(tp);
            }
            return tabmenu;
        }

        /// <summary>
        /// 获取菜单控件
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns> 
        [Description("获取菜单控件")]
        public static MenuTabControl GetLeftControl(List<MenuInfo> list)
        {
            // Keeps the left alignment from CreateMenuControl; otherwise this overload builds
            // pages exactly as GetTopControl does.
            MenuTabControl tabmenu = GMenuControlHelper.CreateMenuControl(); 
            foreach (MenuInfo item in list)
            {
                TabPage tp = new TabPage();
                tp.Name = "tp" + StringEx.TryStr(item.ID).ToLower();
                tp.Padding = new Padding(0, 0, 0, 0);
                tp.Margin = new Padding(0, 0, 0, 0);
                tp.Size = new System.Drawing.Size(tabmenu.Width - 10, tabmenu.Height - 8);
                tp.TabIndex = 0;
                tp.Text = StringEx.TryStr(item.Name);
                tp.UseVisualStyleBackColor = true;
                if (item.Control != null)
                {
                    item.Control.Dock = System.Windows.Forms.DockStyle.Fill;
                    tp.Controls.Add(item.Control);
                }
                tabmenu.Controls.Add(tp);
            }
            return tabmenu;
        }

        /// <summary>
        /// 获取菜单控件(使用时创建)
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns> 
        [Description("获取菜单控件(使用时创建)")]
        public static MenuTabControl GetLeftControl(List<MenuInfo> list,DelegateResultEx clickResult)
        {
            MenuTabControl tabmenu = GMenuControlHelper.CreateMenuControl();
            tabmenu.Alignment = TabAlignment.Left;
            foreach (MenuInfo item in list)
            {
                TabPage tp = new TabPage();
                tp.Name = "tp" + StringEx.TryStr(item.ID).ToLower();
                tp.Padding = new Padding(0, 0, 0, 0);
                tp.Margin = new Padding(0, 0, 0, 0);
                tp.Size = new System.Drawing.Size(tabmenu.Width - 10, tabmenu.Height - 8);
                tp.TabIndex = 0;
                tp.Text = StringEx.TryStr(item.Name);
                tp.UseVisualStyleBackColor = true;
                // Pages whose item has no control stay empty until the callback fills them on
                // selection.
                if (item.Control != null)
                {
                    item.Control.Dock = System.Windows.Forms.DockStyle.Fill;
                    tp.Controls.Add(item.Control);
                }
                tabmenu.Controls.Add(tp);
            } 

            // On each selection change, an empty selected page asks clickResult for its content. A
            // returned control is docked and added, so the page is no longer empty and is not
            // asked again. A null result leaves the page empty, to be asked again the next time it
            // is selected.
            tabmenu.SelectedIndexChanged += (sender1, e1) =>
            {
                if (clickResult != null) {
                    if (tabmenu.SelectedTab != null) {
                        if (tabmenu.SelectedTab.Controls.Count == 0) {
                            // The two-letter "tp" prefix is stripped, so the callback receives the
                            // lowercased ID: item ID "Order01" gives page "tporder01" and the
                            // callback gets "order01".
                            Control control = clickResult(tabmenu.SelectedTab.Name.Substring(2, tabmenu.SelectedTab.Name.Length - 2));
                            if (control != null)
                            {
                                control.Dock = DockStyle.Fill;
                                tabmenu.SelectedTab.Controls.Add(control);
                            }

                        }
                    }
                }
            };
            return tabmenu;
        }


        /// <summary>
        /// 获取菜单控件
        /// </summary>
        /// <param name="menucontrol"></param>
        /// <param name="menuid"></param>
        /// <returns></returns> 
        [Description("获取菜单控件")]
        public static System.Windows.Forms.TabPage GetTabPage(MenuTabControl menucontrol, string menuid)
        { 
            // Linear scan that returns the first page whose name matches the ID's "tp" form, or
            // null.
            foreach (System.Windows.Forms.TabPage tabPage in menucontrol.TabPages)
            {
                if (tabPage.Name == "tp" + StringEx.TryStr(menuid).ToLower())
                {
                    return tabPage;
                }
            } 
            return null;
        }

        /// <summary>
        /// 定位菜单控件
        /// </summary>
        /// <param name="menucontrol"></param>
        /// <param name="menuid"></param> 
        [Description("定位菜单控件")]
        public static void SelectedTab(MenuTabControl menucontrol, string menuid)
        {
            System.Windows.Forms.TabPage page = null;
            // Selects the first matching page; an unknown ID leaves the current selection
            // unchanged.
            foreach (System.Windows.Forms.TabPage tabPage in menucontrol.TabPages)
            {
                if (tabPage.Name == "tp" + StringEx.TryStr(menuid).ToLower())
                {
                    page = tabPage;
                    break;
                }
            }
            if (page != null)
            {
                menucontrol.SelectedTab = page;
            }
        }

        /// <summary>
        /// 创建标准样式菜单控件
        /// </summary>
        /// <returns></returns> 
        [Description("创建标准样式菜单控件")]
        public static MenuTabControl CreateMenuControl()
        {
            // Side tabs with Multiline on, which WinForms requires for left or right alignment;
            // SizeMode Fixed makes every tab use ItemSize 40×150.
            MenuTabControl tabmenu = new MenuTabControl();
            tabmenu.Alignment = System.Windows.Forms.TabAlignment.Left;
            tabmenu.ArrowDownColor = System.Drawing.Color.FromArgb(245,245,245);
            tabmenu.ArrowHoverColor = System.Drawing.Color.FromArgb(245,245,245);
            tabmenu.ArrowNormlColor = System.Drawing.Color.FromArgb(240,240,240);
            tabmenu.ArrowSeletedColor = System.Drawing.Color.White;
            tabmenu.BorderColor = System.Drawing.Color.White;
            tabmenu.Dock = System.Windows.Forms.DockStyle.Fill;
            tabmenu.ItemSize = new System.Drawing.Size(40, 150); 
            tabmenu.Location = new System.Drawing.Point(0, 0);
            tabmenu.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            tabmenu.Multiline = true;
            tabmenu.Name = "tabmenu";
            tabmenu.Padding = new System.Drawing.Point(0, 0);
            tabmenu.PageColor =System.Drawing.Color.White;
            tabmenu.BackColor = System.Drawing.Color.White;
            // SelectedIndex 0 is set here while the control still has no pages; the Get methods
            // add the pages afterwards.
            tabmenu.SelectedIndex = 0;
            tabmenu.Size = new System.Drawing.Size(1108, 542);
            tabmenu.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            tabmenu.TabIndex = 1;
            tabmenu.TitleFont = new Font("宋体", 9f);
            tabmenu.TitleNoramlColor = System.Drawing.Color.FromArgb(68, 68, 68);
            tabmenu.TitleSeletedColor = System.Drawing.Color.FromArgb(68, 142, 226);
            tabmenu.TitleSeletedLineColor = System.Drawing.Color.FromArgb(68, 142, 226);
            tabmenu.TitleSeletedLineLength = 5; 
            return tabmenu;
        }


        /// <summary>
        /// 菜单项
        /// </summary>
        [Description("菜单项")]
        public class MenuInfo
        {
            /// <summary>
            /// 菜单标识
            /// </summary>
            public string ID { get; set; }

            /// <summary>
            /// 菜单名称
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// 控件
            /// </summary>
            public Control Control { get; set; }
        }


        /// <summary>
        /// 结果委托
        /// </summary>
        /// <returns></returns> 
        [Description("结果委托")]
        public delegate Control DelegateResultEx(string ID);
    }
}
