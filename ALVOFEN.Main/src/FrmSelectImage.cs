/*
 * Lets the user choose an application background skin from a grid of image tiles or from a JPG
 * file, and shows the choice live across the open forms. Each tile's Tag holds an image file name
 * that is both what it displays and its selection key. Tile clicks and file choices go through
 * SetBackImage, which updates the shared GSkinProvider singleton and repaints the main form, the
 * father form, visible child forms and this form. Only OK writes the current name to the BackSkin
 * parameter. Every close path then reapplies whatever BackSkin holds, so closing without OK
 * reverts the live preview.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.Interface;
using ALVOFEN.Main.Bll;
using ALVOFEN.Utility;
using ALVOFEN.WinControl;

namespace ALVOFEN.Main
{
    public partial class FrmSelectImage : FrmChild
    {
        public FrmSelectImage()
        {
            InitializeComponent();
        }
        #region SelectImage
            /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The saved skin name; a tile whose Tag equals it starts selected.
            string back = GParamHelper.GetCommParmByEnum(EnumCommParam.BackSkin);
            picImage.BackgroundImage = ImageHelper.GetBackImage(); ;
            foreach (Control c in this.tblMain.Controls)
            {
                c.BackgroundImage = ImageHelper.GetBackImage(StringEx.TryStr(c.Tag));
                // Every tile gets the same click handler, which tells tiles apart only by their
                // Tag string.
                c.Click += pictureBox_Click;
                if (StringEx.TryStr(c.Tag) == back)
                {
                    ((PictureBoxEx)c).IsSeleted = true;
                }
                else
                {
                    ((PictureBoxEx)c).IsSeleted = false;
                }
            }
            GWinform.Singleton.RetLocation(this);
        }

        private void pictureBox_Click(object sender, EventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            // Applies the skin at once as a preview; nothing is stored until OK.
            SetBackImage(StringEx.TryStr(pic.Tag));
            foreach (Control c in this.tblMain.Controls)
            {
                // Marks the tile whose Tag matches the clicked one and clears the rest, so the
                // selection follows the last click.
                if (StringEx.TryStr(c.Tag) == StringEx.TryStr(pic.Tag))
                {
                    ((PictureBoxEx)c).IsSeleted = true;
                }
                else
                {
                    ((PictureBoxEx)c).IsSeleted = false;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

            // Stores the name GSkinProvider currently holds, which is "bg_other.jpg" after a
            // custom file was chosen.
            GParamHelper.UpdateCommParmByEnum(EnumCommParam.BackSkin, GSkinProvider.Singleton.BackImageName);
            // Closing raises FormClosed, which reads BackSkin back and reapplies it; after the
            // save above that is the skin just chosen.
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SetBackImage(string backfileName)
        {
            Image img = ImageHelper.GetBackImage(backfileName);
            // The form back color is derived from the chosen image, so color and picture change
            // together.
            GSkinProvider.Singleton.BackColor = ImageHelper.GetBackColor(img);
            GSkinProvider.Singleton.BackImageName = backfileName;
            ISkin isskin = GWinform.Singleton.GetMainForm() as ISkin;
            // The main form is repainted only if it implements ISkin.
            if (isskin != null) { isskin.SetSkinControl(); }
            GWinform.Singleton.RefreshFatherFormSkin();
            FrmChild childfrm;
            foreach (var kvp in GWinform.Singleton.ListForm)
            {
                childfrm = kvp.Value;
                // Hidden or null entries in the form list are skipped.
                if (childfrm != null && childfrm.Visible) { childfrm.SetSkinControl(); }
            }
            SetSkinControl();
        }

        private void btnSeletImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.Filter = "图片文件|*.jpg|所有文件|*.*";
            openFileDialog.FilterIndex = 1;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen file is handed to SetBackOther, and the skin is then applied under
                // the fixed name "bg_other.jpg"; no tile has that Tag, so every tile is
                // deselected.
                ImageHelper.SetBackOther(openFileDialog.FileName);
                SetBackImage("bg_other.jpg");
                foreach (Control c in this.tblMain.Controls)
                {
                    ((PictureBoxEx)c).IsSeleted = false;
                }
            }
        }
        #endregion

        private void FrmSeletImage_FormClosed(object sender, FormClosedEventArgs e)
        {
            foreach (PictureBoxEx pic in this.tblMain.Controls)
            {
                if (pic.Image != null) { pic.Image = null; }
            }
            if (this.picImage.BackgroundImage != null) { this.picImage.BackgroundImage = null; }
            string back = GParamHelper.GetCommParmByEnum(EnumCommParam.BackSkin);
            // Reapplies the stored skin, which undoes any preview from tile clicks or a custom
            // file when OK was not pressed.
            SetBackImage(back);
        }

        #region 重绘方法,供外部调用
        /// <summary>
        /// 重绘方法,供外部接口调用
        /// </summary>
        public override void SetSkinControl()
        {
            // The delegate sets the back color and a stretched preview; the lines after it set
            // both again and may change the layout.
            base.InvokeMethod(new System.Threading.ThreadStart(delegate()
                { 
                    this.BackColor = GSkinProvider.Singleton.BackColor;
                    this.picImage.BackgroundImageLayout = ImageLayout.Stretch;
                    this.picImage.BackgroundImage = ImageHelper.GetBackImage(GSkinProvider.Singleton.BackImageName);
                }));
            this.BackColor = GSkinProvider.Singleton.BackColor;
            Image BackImage =  ImageHelper.GetBackImage(GSkinProvider.Singleton.BackImageName);
            if (BackImage != null)
            {
                // Example: the preview box is 241x364. A 530x800 image exceeds it in both sizes,
                // so it is drawn unscaled with layout None and only its top-left part shows. A
                // 200x800 image fails the width test and is stretched instead.
                if (BackImage.Width > this.picImage.Width
                    && BackImage.Height > this.picImage.Height)
                {
                    this.picImage.BackgroundImageLayout = ImageLayout.None;
                    this.picImage.BackgroundImage = BackImage;
                }
                else
                {
                    this.picImage.BackgroundImageLayout = ImageLayout.Stretch ;
                    this.picImage.BackgroundImage = BackImage;
                }
            }
        }
        #endregion

    }
}
