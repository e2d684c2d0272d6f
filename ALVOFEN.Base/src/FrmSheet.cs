/*
 * A base form for document screens with a header menu strip, a master panel and a list panel that
 * holds a toolbar strip and a grid. On load it calls overridable setup hooks in a fixed order,
 * then fetches the grid rows on a background thread through GetDetail while a loading overlay
 * covers the list panel. Derived forms override the hooks and the edit checks. Cell edits capture
 * the old value when editing starts, ask CheckCellEditedValue when it ends, and then either call
 * CellEndEdit or restore the old value. Clicking a cell in the IsSelect column toggles it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.SqliteDal;
using ALVOFEN.Utility;
using ALVOFEN.WinControl;

namespace ALVOFEN.Base
{
    public class FrmSheet : ALVOFEN.Base.FrmChild
    {
        private System.ComponentModel.IContainer components;
        protected MenuStripEx msMange;
        protected internal Panel plMaster;
        protected internal DataGridViewEx dgList;
        protected internal MenuStripEx msTools;
        protected internal Panel plList;

        /// <summary>
        /// Backs IsChange; this class only stores the flag and never sets or reads it itself.
        /// </summary>
        protected bool _isChange;
        public bool IsChange
        {
            get { return _isChange; }
            set { _isChange = value; }
        }

        /// <summary>
        /// Holds the value captured by dgList_CellBeginEdit; until the first edit begins it is
        /// false.
        /// </summary>
        protected object _oldCellValue = false;

        public FrmSheet()
        {
            InitializeComponent(); 
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad, so Load event handlers have already run when the Init steps
            // start.
            FrmSheet_Load(this, e);
        }

        protected virtual void FrmSheet_Load(object sender, EventArgs e)
        {
            // Overrides the designer setting, which hides row headers.
            this.dgList.RowHeadersVisible = true;            
            InitControl();            
            InitColumn();
            InitControlStatus();
            InitControlValue();
            // Columns and status are set up first; the background load starts last so rows bind
            // onto existing columns.
            InitGirdSource();            
        }

        /// <summary>
        /// Empty hooks for derived forms, called in the order set by FrmSheet_Load.
        /// </summary>
        protected virtual void InitControl()
        { 
            
        }
        protected virtual void InitControlStatus()
        { 
        
        }

        protected virtual void InitColumn()
        {
 
        }

        protected virtual void InitControlValue()
        {

        }

        /// <summary>
        /// Delegate type that lets GetDetail run through BeginInvoke and EndInvoke.
        /// </summary>
        public delegate object GetDetailHandler();
        /// <summary>
        /// The base version returns null, so a form that does not override it keeps an empty grid.
        /// </summary>
        protected virtual object GetDetail()
        {
            return null;
        }

        /// <summary>
        /// GetDetail runs on a thread-pool thread; a null result leaves the grid as it is, and
        /// errors are only logged.
        /// </summary>
        protected virtual void InitGirdSource()
        {
            GetDetailHandler loadDetail = delegate()
            {
                return this.GetDetail();
            };
            // Covers the detail panel area with the loading overlay, from its top edge across its
            // client width and height.
            this.RefreshLoading(true, this, new System.Drawing.Rectangle(0, this.plList.Location.Y, this.plList.DisplayRectangle.Width, this.plList.DisplayRectangle.Height));
            AsyncCallback callback = delegate(IAsyncResult ar)
            {
                try
                {
                    GetDetailHandler getDetail = ((GetDetailHandler)ar.AsyncState);
                    // EndInvoke rethrows any exception from GetDetail, so it lands in the catch
                    // below.
                    object result = getDetail.EndInvoke(ar);

                    if (result != null)
                    {
                        // Binds the rows from the callback thread, not through InvokeMethod as the
                        // overlay clearing below does.
                        this.dgList.DataSourceEx(result);
                    }
                }
                catch (Exception ex)
                {
                    ALVOFEN.Main.Common.LogMange.WriteException(string.Format("异步获取单据明细数据失败,原因为[{0}]!", ex.Message));
                }
                finally
                {
                    // Always clears the overlay, even when GetDetail returns null or throws.
                    this.InvokeMethod(delegate()
                    {
                        // Uses the same rectangle as when the overlay was shown, so the same area
                        // is cleared.
                        this.RefreshLoading(false, this, new System.Drawing.Rectangle(0, this.plList.Location.Y, this.plList.DisplayRectangle.Width, this.plList.DisplayRectangle.Height));
                    });
                }

            };
            // The delegate itself is the async state so the callback can pair EndInvoke with the
            // same instance.
            loadDetail.BeginInvoke(callback, loadDetail);
        }

        protected virtual void dgList_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // A negative row index means the column header, which has no cell value to save.
            if (e.RowIndex < 0)
                return;

            // Remembers the value before editing so CellBackToOldValue can restore it when the
            // edit is rejected.
            this._oldCellValue = this.dgList[e.ColumnIndex, e.RowIndex].Value;
        }

        protected virtual void dgList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            // A rejected value is rolled back; the default check accepts every value.
            if (this.CheckCellEditedValue(dgList.Columns[e.ColumnIndex], dgList[e.ColumnIndex, e.RowIndex].Value))
            {  
                // The value passed the check, so the derived form's CellEndEdit hook handles it.
                this.CellEndEdit(e);
            }
            else
            {                
                this.CellBackToOldValue();
            }

            // Repaints the form after either outcome.
            Refresh();
        }

        private void dgList_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Suppresses the exception the grid would otherwise raise for a cell data error.
            e.ThrowException = false;
            e.Cancel = false;
        }

        protected virtual void dgList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on a column header or a row header give index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            // The IsSelect column toggles between the strings "1" and "0"; any other value becomes
            // "1".
            if (dgList.Columns[e.ColumnIndex].Name == "IsSelect")
            {
                if (dgList[e.ColumnIndex, e.RowIndex].Value.TryStr() == "1")
                    dgList[e.ColumnIndex, e.RowIndex].Value = "0";
                else
                    dgList[e.ColumnIndex, e.RowIndex].Value = "1";
            }
           
        }

        protected virtual void CellEndEdit(DataGridViewCellEventArgs e)
        { 
         
        }

        /// <summary>
        /// Returning false makes dgList_CellEndEdit call CellBackToOldValue instead of CellEndEdit.
        /// </summary>
        protected virtual bool CheckCellEditedValue(DataGridViewColumn col, object editValue)
        {
            return true;
        }

        protected virtual void CellBackToOldValue()
        {
            // Writes to the current cell, so focus must still be on the cell that was just edited.
            this.dgList.CurrentCell.Value = _oldCellValue;
        }

        /// <summary>
        /// Always returns true here, and this class never calls either check.
        /// </summary>
        protected virtual bool CheckDetail()
        {
            return true;
        }

        protected virtual bool CheckMaster()
        {
            return true;
        }

        /// <summary>
        /// The header strip takes the skin's back color as its gradient start. The toolbar gets a
        /// fixed white to light grey gradient, which replaces the transparent colors set in
        /// InitializeComponent.
        /// </summary>
        public override void SetSkinControl()
        {
            base.SetSkinControl();
            msMange.BeginColor = GSkinProvider.Singleton.BackColor;
            msTools.BeginColor = Color.White;
            msTools.EndColor = Color.FromArgb(240, 240, 240);
            msTools.ShadowHeight = 20;
        }

        /// <summary>
        /// Disposes the designer container that owns the strips and the grid before the base form
        /// is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the header strip is at y 28, the master panel at y 88 and the list
        /// panel at y 217. The list panel holds the 24-pixel toolbar and the grid, which fills the
        /// rest of it. The grid's click, edit and data-error handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.msMange = new MenuStripEx(this.components);
            this.plMaster = new Panel();
            this.dgList = new DataGridViewEx(this.components);
            this.msTools = new MenuStripEx(this.components);
            this.plList = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgList)).BeginInit();
            this.plList.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMange
            // 
            this.msMange.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.msMange.AutoSize = false;
            this.msMange.BackColor = Color.FromArgb(242, 242, 242);
            this.msMange.BackgroundImageLayout = ImageLayout.Stretch;
            this.msMange.BeginColor = Color.FromArgb(242, 242, 242);
            this.msMange.Dock = DockStyle.None;
            this.msMange.EndColor = Color.FromArgb(242, 242, 242);
            this.msMange.GripMargin = new Padding(0);
            this.msMange.ImageScalingSize = new Size(40, 40);
            this.msMange.LineColor = Color.FromArgb(192, 192, 192);
            this.msMange.Location = new Point(-2, 28);
            this.msMange.Name = "msMange";
            this.msMange.Padding = new Padding(10, 2, 0, 2);
            this.msMange.ShadowHeight = 0;
            this.msMange.Size = new Size(802, 60);
            this.msMange.TabIndex = 6;
            // 
            // plMaster
            // 
            this.plMaster.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.plMaster.BackColor = Color.White;
            this.plMaster.Location = new Point(4, 88);
            this.plMaster.Margin = new Padding(0);
            this.plMaster.Name = "plMaster";
            this.plMaster.Size = new Size(792, 129);
            this.plMaster.TabIndex = 8;
            // 
            // dgList
            // 
            this.dgList.AllowUserToAddRows = false;
            this.dgList.AllowUserToDeleteRows = false;
            this.dgList.AllowUserToOrderColumns = true;
            this.dgList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(240, 240, 240);
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = Color.DodgerBlue;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgList.BackgroundColor = Color.White;
            this.dgList.BorderStyle = BorderStyle.None;
            this.dgList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(230, 230, 230);
            dataGridViewCellStyle2.Font = new Font("宋体", 9F);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = Color.DodgerBlue;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgList.ColumnHeadersHeight = 25;
            this.dgList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = Color.DodgerBlue;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgList.Dock = DockStyle.Fill;
            this.dgList.EnableHeadersVisualStyles = false;
            this.dgList.GridColor = Color.White;
            this.dgList.HeadBackColor = Color.FromArgb(242, 242, 242);
            this.dgList.HeadLineColor = Color.FromArgb(201, 201, 201);
            this.dgList.ListMult = null;
            this.dgList.Location = new Point(0, 24);
            this.dgList.Margin = new Padding(0, 20, 0, 0);
            this.dgList.MultiSelect = false;
            this.dgList.Name = "dgList";
            this.dgList.PageIndex = 0;
            this.dgList.PageSize = 0;
            this.dgList.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.Font = new Font("宋体", 9F);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = Color.DodgerBlue;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dgList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgList.RowHeadersVisible = false;
            this.dgList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.ForeColor = Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = Color.DodgerBlue;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            this.dgList.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgList.RowTemplate.Height = 40;
            this.dgList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgList.Size = new Size(792, 355);
            this.dgList.TabIndex = 10;
            this.dgList.CellClick += new DataGridViewCellEventHandler(this.dgList_CellClick);
            this.dgList.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgList_CellBeginEdit);
            this.dgList.CellEndEdit += new DataGridViewCellEventHandler(this.dgList_CellEndEdit);
            this.dgList.DataError += new DataGridViewDataErrorEventHandler(this.dgList_DataError);
            // 
            // msTools
            // 
            this.msTools.BackColor = Color.FromArgb(240, 240, 240);
            this.msTools.BeginColor = Color.Transparent;
            this.msTools.EndColor = Color.Transparent;
            this.msTools.LineColor = Color.FromArgb(192, 192, 192);
            this.msTools.Location = new Point(0, 0);
            this.msTools.Margin = new Padding(0, 0, 0, 1);
            this.msTools.Name = "msTools";
            this.msTools.Padding = new Padding(1, 2, 0, 2);
            this.msTools.ShadowHeight = 30;
            this.msTools.Size = new Size(792, 24);
            this.msTools.TabIndex = 9;
            // 
            // plList
            // 
            this.plList.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.plList.BackColor = Color.Transparent;
            this.plList.Controls.Add(this.dgList);
            this.plList.Controls.Add(this.msTools);
            this.plList.Location = new Point(4, 217);
            this.plList.Margin = new Padding(0);
            this.plList.Name = "plList";
            this.plList.Size = new Size(792, 379);
            this.plList.TabIndex = 11;
            // 
            // FrmSheet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.plList);
            this.Controls.Add(this.plMaster);
            this.Controls.Add(this.msMange);
            this.IsKeyDownClose = false;
            this.Name = "FrmSheet";
            this.Text = "FrmSheet";
            ((System.ComponentModel.ISupportInitialize)(this.dgList)).EndInit();
            this.plList.ResumeLayout(false);
            this.plList.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
