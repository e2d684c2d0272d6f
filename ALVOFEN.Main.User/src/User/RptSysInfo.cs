/*
 * Lists system messages stored in SQLite between two chosen dates, as a report built on the shared
 * RptControl base. The constructor lays out the start and end date pickers in the search panel.
 * When the control loads, the base load runs first, then InitControls and InitColumn set up the
 * search bar and the grid. Query reads the messages for the picked range and returns them wrapped
 * in a sortable binding list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base;
using ALVOFEN.Base.Comm;
using ALVOFEN.WinControl;
using AutoColumn = ALVOFEN.Base.Entity.AutoColumn;
using ALVOFEN.Utility;
using ALVOFEN.Main.User.Comm;
using SystemMsgType = ALVOFEN.Main.User.Comm.SystemMsgType;

namespace ALVOFEN.Main.User
{
    public class RptSysInfo : ALVOFEN.Base.RptControl
    {
       
        /// <summary>
        /// Holds the latest result list. It starts empty and is swapped for a new instance on every
        /// Query call.
        /// </summary>
        SortBingingList<ALVOFEN.Main.Entity.MessageInfo> _bingsource = new SortBingingList<ALVOFEN.Main.Entity.MessageInfo>();
        public RptSysInfo()
        {
            InitializeComponent();
            // Paging is off, so Query ignores pageEntity and returns the whole date range as one
            // list.
            IsAllowPage = false;

        } 


        protected override void RptControl_Load(object sender, EventArgs e)
        {
            base.RptControl_Load(sender, e);
            // The base load runs first, then the query runs straight away so the grid is filled
            // when the page opens, without a click.
            this.btnQuery_Click(sender, e);
        }
        protected override void InitControls()
        {
            // Both date pickers are passed together, so any checks run on the start and end dates
            // as a pair.
            GControlHelper.LoadCheckEvent(this.StartDate, this.EndDate);
            // The base report's Excel export (NPOI) is reached from the search bar's menu.
            msMange.Items.Add("导出Excel", null, btnExcel_Click);
            // The menu sits 10 pixels right of the query button and 10 pixels from the top, so it
            // moves with btnQuery. With btnQuery at x=453 in the designer, it starts at 463 plus
            // the button's width.
            msMange.Location = new Point(btnQuery.Right + 10, 10);
            msMange.Visible = true;
        }

        protected override List<DataGridViewColumn> InitColumn()
        {
            // Only Title keeps the grid's Fill sizing, so it takes the leftover width while the
            // other columns stay fixed.
            this.dgList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            // Stored integer MsgType values are shown as enum names by matching ID and displaying
            // name. The drop-down button is hidden and the column is read-only.
            columns.Add(new DataGridViewComboBoxColumn
            {
                Name = "MsgType",
                HeaderText = "消息类型",
                Width = 100,
                DataPropertyName = "MsgType",
                DataSource = EnumUtil.GetEnumListByInt(typeof(SystemMsgType)),
                DisplayMember = "name",
                ValueMember = "ID",
                ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing
            });
            // An AutoSizeMode of None takes this column out of the grid's Fill mode, so its width
            // stays at 120.
            columns.Add(new DataGridViewTextBoxColumnEx("CreateDate") { HeaderText = "时间", Width = 120,AutoSizeMode = DataGridViewAutoSizeColumnMode.None });
            columns.Add(new DataGridViewTextBoxColumnEx("Sender") { HeaderText = "发送者", Width = 100 ,AutoSizeMode = DataGridViewAutoSizeColumnMode.None });
            columns.Add(new DataGridViewTextBoxColumnEx("Title") { HeaderText = "消息", Width = 320 });
            return columns;
        }
          

        protected override object Query(ALVOFEN.Base.Entity.PageEntity pageEntity)
        {
            ALVOFEN.Base.Entity.QueryEntity queryEntity = new ALVOFEN.Base.Entity.QueryEntity();
            // The two range bounds come from the pickers and reach the data layer unchanged.
            queryEntity.BeginDate = StartDate.ValueToBegin;
            queryEntity.EndDate = EndDate.ValueToEnd;
            List<ALVOFEN.Main.Entity.MessageInfo> list = Base.SqliteDal.SqliteProvider.Singleton.MessageInfoDal.GetList(queryEntity.BeginDate,queryEntity.EndDate);
            // Each query replaces the bound list, so rows from an earlier range are not kept.
            _bingsource = new SortBingingList<ALVOFEN.Main.Entity.MessageInfo>(list);
            return _bingsource;
        }

      #region 设计器

        private System.ComponentModel.IContainer components = null;
        private ALVOFEN.Base.UC.SkinDate StartDate;
        private ALVOFEN.Base.UC.SkinDate EndDate;

        /// <summary>
        /// components stays null unless designer components are added, so only the base disposal
        /// runs in that case.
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
        /// The SetChildIndex calls run in order and each moves a control to index 0. This leaves
        /// StartDate first, then EndDate, then btnQuery in the search panel's z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.StartDate = new ALVOFEN.Base.UC.SkinDate();
            this.EndDate = new ALVOFEN.Base.UC.SkinDate();
            this.plSearch.SuspendLayout();
            this.splitCenter.Panel2.SuspendLayout();
            this.splitCenter.SuspendLayout();
            this.plMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // plSearch
            // 
            this.plSearch.Controls.Add(this.StartDate);
            this.plSearch.Controls.Add(this.EndDate);
            this.plSearch.Controls.SetChildIndex(this.btnQuery, 0);
            this.plSearch.Controls.SetChildIndex(this.EndDate, 0);
            this.plSearch.Controls.SetChildIndex(this.StartDate, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(453, 4);
            // 
            // pager
            // 
            this.pager.Size = new System.Drawing.Size(964, 31);
            // 
            // plMain
            // 
            this.plMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.plMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMain.Location = new System.Drawing.Point(0, 0);
            this.plMain.Size = new System.Drawing.Size(964, 438);
            // 
            // StartDate
            // 
            this.StartDate.DisplayTextWidth = 120;
            this.StartDate.DisplayType = ALVOFEN.Base.UC.SkinDate.DisplayTimeType.Date;
            this.StartDate.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.StartDate.Location = new System.Drawing.Point(3, 5);
            this.StartDate.Name = "StartDate";
            this.StartDate.ReadOnly = false;
            this.StartDate.Size = new System.Drawing.Size(119, 31);
            this.StartDate.TabIndex = 50;
            this.StartDate.Value = new System.DateTime(2013, 11, 25, 18, 4, 7, 277);
            // 
            // EndDate
            // 
            this.EndDate.DisplayTextWidth = 120;
            this.EndDate.DisplayType = ALVOFEN.Base.UC.SkinDate.DisplayTimeType.Date;
            this.EndDate.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.EndDate.Location = new System.Drawing.Point(128, 5);
            this.EndDate.Name = "EndDate";
            this.EndDate.ReadOnly = false;
            this.EndDate.Size = new System.Drawing.Size(122, 31);
            this.EndDate.TabIndex = 51;
            this.EndDate.Value = new System.DateTime(2013, 11, 25, 18, 6, 5, 164);
            // 
            // RptSysInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RptSysInfo";
            this.plSearch.ResumeLayout(false);
            this.plSearch.PerformLayout();
            this.splitCenter.Panel2.ResumeLayout(false);
            this.splitCenter.ResumeLayout(false);
            this.plMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
