using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    /// <summary>
    /// Registry of Toolbox item lists: each Toolbox adds its Items list here with itself, so the collection editor finds it.
    /// </summary>
    public static class ToolBoxRes
    {
        public static readonly Hashtable ItemGroupHt = new Hashtable();
    }

    /// <summary>
    /// 工具箱分组: stacks its ToolboxItems under each other, full width; a selected group gets a border.
    /// </summary>
    public class ToolboxGroup : UserControl
    {
        private bool _IsSelect;
        private readonly List<ToolboxItem> _Items = new List<ToolboxItem>();

        public List<ToolboxItem> Items { get { return _Items; } }

        /// <summary>
        /// Off while the Toolbox changes the width, so the items are laid out once afterwards.
        /// </summary>
        public bool IsRepaint { get; set; } = true;

        public bool IsSelect
        {
            get { return _IsSelect; }
            set { _IsSelect = value; Invalidate(); }
        }

        public ToolboxGroup()
        {
            BackColor = Color.White;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            if (!IsRepaint)
                return;
            int y = 0;
            foreach (ToolboxItem item in _Items)
            {
                if (item.Parent != this)
                    Controls.Add(item);
                item.SetBounds(0, y, Width, item.Height);
                y += item.Height;
            }
            Height = y;
            base.OnLayout(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_IsSelect)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.FromArgb(229, 195, 101), ButtonBorderStyle.Solid);
        }
    }
}
