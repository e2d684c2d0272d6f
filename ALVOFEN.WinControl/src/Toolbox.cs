/// <summary>
/// 主面板
/// 可由用户指定显示的分组与作用
/// </summary>
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Drawing.Design;
using System;

namespace ALVOFEN.WinControl
{
    /// <summary>
    /// A flow panel that holds the ToolboxGroup controls of Items, laid out in list order and sized
    /// to the panel width minus room for a vertical scroll bar.
    /// </summary>
    public class Toolbox : FlowLayoutPanel
    {
        private List<ToolboxGroup> _Items;
        /// <summary>
        /// Refers to the Hashtable from ToolBoxRes.ItemGroupHt. The constructor files this Toolbox
        /// under its own Items list, so ToolboxGroupCollection.SetItems can find the owner from the
        /// list the designer edited. The Hashtable matches the list by reference, since List does
        /// not override equality.
        /// </summary>
        private Hashtable ListGroup;
        
        /// <summary>
        /// 子项Groups集合
        /// </summary>
        [DescriptionAttribute("Toolbox子项Groups集合")]
        [RefreshProperties(RefreshProperties.All), NotifyParentProperty(true), Category("扩展")]   //分类
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Editor(typeof(ToolboxGroupCollection), typeof(System.Drawing.Design.UITypeEditor))]
        public List<ToolboxGroup> Items { get { return _Items; } }
       
        /// <summary>
        /// 子项位置变化后触发
        /// </summary>
        public event EventHandler OnGroupChanged;

        /// <summary>
        /// 初始化 Toolbox 
        /// </summary>
        public Toolbox()
        {
            _Items = new List<ToolboxGroup>();
            ListGroup = ToolBoxRes.ItemGroupHt;
            InitializeComponent();
            // Hashtable.Add throws on a duplicate key, but each instance uses its own freshly
            // created list as the key.
            this.ListGroup.Add(this.Items, this);

            // Rebuilds the children: it clears them and sums each group's height plus its top and
            // bottom margins. If the sum exceeds the panel height, a scroll bar is assumed and
            // groups are narrowed by 21 instead of 4. For example, three groups 100 high with
            // margins of 3 total 318, so in a panel 250 wide and 300 high each group becomes 229
            // wide. Groups are then re-added in Items order.
            OnGroupChanged += delegate(object sender, EventArgs e)
            {
                int i = this.Items.Count;
                this.Controls.Clear();
                int width = 0;

                int totalHeight = 0;
                foreach (ToolboxGroup grp in this.Items)
                {
                    totalHeight += grp.Height + grp.Margin.Top + grp.Margin.Bottom;
                }

                if (totalHeight > this.Height)
                {//avaliable height is hight so vscroll == true
                    width = this.Width - 21;
                }
                else
                {//no vscroll
                    width = this.Width - 4;
                }
                for (int j = 0; j < i; j++)
                {
                    Items[j].Width = width;
                    Items[j].Parent = this;
                    this.Controls.Add(Items[j]);
                }
                this.Invalidate();
            };
           
        }
        /// <summary>
        /// 引发GroupChanged事件
        /// </summary>
        public void Raise_GroupChanged()
        {
            // Raising the event re-runs the rebuild subscribed in the constructor.
            if (OnGroupChanged != null)
                OnGroupChanged(this, new EventArgs());
        }

        /// <summary>
        /// Clears IsSelect on every group except the one passed, and on all items of those groups.
        /// The passed group and its items keep their state, and passing null clears every group.
        /// </summary>
        public void ResetSelect(ToolboxGroup group)
        {
            foreach (ToolboxGroup g in this.Items)
            {
                if (!object.ReferenceEquals(g, group))
                {
                    g.IsSelect = false;
                    foreach (ToolboxItem i in g.Items)
                    {
                        i.IsSelect = false;
                    }
                }
            }
        }

        /// <summary>
        /// p is added to the panel width. OnSizeChanged passes -21 while a vertical scroll bar
        /// shows and -4 otherwise, so a panel 200 wide gives groups 179 or 196 wide.
        /// </summary>
        public void ResetGroupWidth(int p)
        {
            int i = this.Items.Count;
            for (int j = 0; j < i; j++)
            {
                this.Items[j].IsRepaint = false;
                this.Items[j].Width = this.Width + p;
                this.Items[j].IsRepaint = true;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (this.VScroll)
                ResetGroupWidth(-21);
            else
                ResetGroupWidth(-4);
            this.HScroll = false;
        }

        #region 窗体代码

        private System.ComponentModel.IContainer components;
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
            components = new System.ComponentModel.Container();
        }
        /// <summary>
        /// Follows the same steps as the constructor's handler: clear, measure, choose a width, and
        /// re-add in Items order.
        /// </summary>
        private void Item_OnItemsLocationChange(object sender, EventArgs e)
        {
            int i = this.Items.Count;
            this.Controls.Clear();
            int width = 0;

            int totalHeight = 0;
            foreach (ToolboxGroup grp in this.Items)
            {
                totalHeight += grp.Height + grp.Margin.Top + grp.Margin.Bottom;
            }

            if (totalHeight > this.Height)
            {//avaliable height is hight so vscroll == true
                width = this.Width - 21;
            }
            else
            {//no vscroll
                width = this.Width - 4;
            }
            for (int j = 0; j < i; j++)
            {
                Items[j].Width = width;
                Items[j].Parent = this;
                this.Controls.Add(Items[j]);
            }
            this.Invalidate();
        }
        #endregion

    }

    /// <summary>
    /// The designer collection editor named by the Editor attribute on Items. It edits the List of
    /// ToolboxGroup and asks the owning Toolbox to rebuild after each commit.
    /// </summary>
    public class ToolboxGroupCollection : System.ComponentModel.Design.CollectionEditor
    {
        public ToolboxGroupCollection(Type type)
            : base(type)
        {
        }
        
        /// <summary>
        /// Allows only one group to be selected at a time in the editor's list.
        /// </summary>
        protected override bool CanSelectMultipleInstances()
        {
            return false;
        }

        protected override object CreateInstance(Type itemType)
        {
            return base.CreateInstance(itemType);
        }

        /// <summary>
        /// The finally block runs whether base.SetItems returns or throws. It looks up the owning
        /// Toolbox in ToolBoxRes.ItemGroupHt, keyed by the edited list, so the layout is rebuilt in
        /// either case.
        /// </summary>
        protected override object SetItems(object editValue, object[] value)
        {
            try
            {
                return base.SetItems(editValue, value);
            }
            finally
            {
                List<ToolboxGroup> v = (List<ToolboxGroup>)editValue;
                if (v != null)
                    (ToolBoxRes.ItemGroupHt[v] as Toolbox).Raise_GroupChanged();
            }
        }

        /// <summary>
        /// Entries added in the editor are created as ToolboxGroup.
        /// </summary>
        protected override Type CreateCollectionItemType()
        {
            return typeof(ToolboxGroup);
        }
    }
}
