/*
 * Check box whose constructor loads six state images from resources and applies a fixed font and
 * colors.
 */
using System.ComponentModel;
using System.Drawing;
using ALVOFEN.WinControl;

namespace ALVOFEN.Base.UC
{
    public class SkinCheckBoxEx : CheckBoxEx
    {
        public SkinCheckBoxEx()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SkinCheckBoxEx));
            this.SuspendLayout();
            this.DownBack = (Image)resources.GetObject("$this.DownBack");
            this.MouseBack = (Image)resources.GetObject("$this.MouseBack");
            this.NormlBack = (Image)resources.GetObject("$this.NormlBack");
            this.SelectedDownBack = (Image)resources.GetObject("$this.SelectedDownBack");
            this.SelectedMouseBack = (Image)resources.GetObject("$this.SelectedMouseBack");
            this.SelectedNormlBack = (Image)resources.GetObject("$this.SelectedNormlBack");
            // 
            // SkinCheckBoxEx
            // 
            this.BaseColor = Color.Gray;
            this.Font = new Font("宋体", 9F);
            this.ForeColor = Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.ResumeLayout(false);
        }
    }
}
