/*
 * A base reporting control that shows query results in a paged grid and can print them or export
 * them to an Excel file. Queries run on pool threads. Each query passes through delay, loading
 * indicator, grid reset, the virtual Query, binding, pager refresh and image loading, and every UI
 * change is marshalled back through Invoke. A shared generation counter, _runguid, is raised by
 * every new query, and workers that see it change stop early, so older queries give way to newer
 * ones. Subclasses supply columns through InitColumn, filter controls through InitControls and
 * data through Query(PageEntity).
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;
using System.Data.SQLite;
using ALVOFEN.Base;
using ALVOFEN.Base.Comm;
using ALVOFEN.DBUtility;
using ALVOFEN.Device;
using ALVOFEN.Utility;
using ALVOFEN.WinControl;
using ALVOFEN.Base.Entity;

namespace ALVOFEN.Base
{
    /// <summary>
    /// Derived report screens override InitControls, InitColumn and Query(PageEntity), and inherit
    /// the threading, paging, selection, print and export behaviour from this class.
    /// </summary>
    public class RptControl : UserControlBase
    {
        /// <summary>
        /// Windows message number for background erase, intercepted in WndProc.
        /// </summary>
        private const int WM_ERASEBKGND = 0x14;

        /// <summary>
        /// Set by the image worker while it runs and cleared in its finally block; QueryThread
        /// polls it to let the image pass wind down before starting a new query.
        /// </summary>
        private bool _IsImageThreadRunning;
        /// <summary>
        /// Query generation counter, raised by each QueryThread call; every worker captures its own
        /// value and abandons its remaining work once the field no longer matches.
        /// </summary>
        private int _runguid;
        private IContainer components;
        protected ShadowPanel plSearch;
        protected internal MenuStripEx msMange;
        protected ButtonEx btnQuery;
        protected DataGridViewEx dgList;
        protected Pager pager;
        protected SplitContainerEx splitCenter;
        protected Panel plMain;

        /// <summary>
        /// Read on Load to decide whether the pager is shown and primed; the IsAllowPage setter
        /// changes it later.
        /// </summary>
        protected bool _isAllowPage = true;
        private bool _IsShowLitterColor = true;
        /// <summary>
        /// Shared lock that serialises grid resets, data binding and pager updates with the
        /// image-loading worker.
        /// </summary>
        private object _lockobject = new object();

        /// <summary>
        /// 是否允许分页
        /// </summary>
        public bool IsAllowPage
        {
            get { return _isAllowPage; }
            set
            {
                // The pager's visibility follows the flag immediately, and RefreshPager only
                // writes to the pager while it is visible, so turning paging off also freezes the
                // paging state.
                _isAllowPage = value;
                pager.Visible = _isAllowPage;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 所在的子窗体
        /// </summary>
        protected FrmChild MyParentForm
        {
            // Null when the control is not hosted in a FrmChild.
            get { return this.FindForm() as FrmChild; }
        }

        /// <summary>
        /// Only stored and returned here; nothing in this class reads it.
        /// </summary>
        public bool IsShowLitterColor
        {
            get { return _IsShowLitterColor; }
            set { _IsShowLitterColor = value; }
        }

        #region --构造函数--


        public RptControl()
        {
            InitializeComponent();
        }

        #endregion

        #region --窗体事件,测试

        /// <summary>
        /// 忽略背景擦除消息
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Swallowing the erase message means the background is not cleared before painting,
            // which cuts flicker on this grid-heavy control.
            if (m.Msg == WM_ERASEBKGND)
            {
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// 窗体加入事件
        /// </summary>
        protected virtual void RptControl_Load(object sender, EventArgs e)
        {
            // Unsubscribes first so a second Load cannot wire the grid handlers twice.
            Load -= RptControl_Load;
            dgList.CellClick += new DataGridViewCellEventHandler(dgList_CellClick);
            dgList.CellValueChanged += new DataGridViewCellEventHandler(dgList_CellValueChanged);
            // Grid data errors are logged instead of raising the default DataGridView error
            // dialog.
            dgList.DataError += delegate(object sender1, DataGridViewDataErrorEventArgs e1)
            {
                ALVOFEN.Main.Common.LogMange.WriteException(e1.Exception.Message);
            };
            // With paging on, the pager is primed from an empty PageEntity: page index 0, total 0,
            // and the pager's own page size.
            if (_isAllowPage)
            {
                pager.Visible = true;
                RefreshPager(CreatePageEntity());
                dgList.BringToFront();
            }
            else
            {
                pager.Visible = false;
            }
            // Grid style is applied before InitControls and SetColumn, so subclass setup in those
            // methods can override the standard style.
            GDataGridHelper.SetDataGridStyle(dgList, DataGridViewStyle.Standard);
            InitControls();
            SetColumn(true);
            SetSkinControl();
            dgList.Focus();
        }

        /// <summary>
        /// 初始查询条件
        /// </summary>
        protected virtual void InitControls()
        {

        }

        /// <summary>
        /// 初始化列表,如果需要动态添加列,可以重写本方法
        /// </summary>
        protected virtual List<DataGridViewColumn> InitColumn()
        {
            return new List<DataGridViewColumn>();
        }

        /// <summary>
        /// 查询数据的方法,返回一个要绑定的数据源
        /// </summary>
        protected virtual object Query(PageEntity pageEntity)
        {
            // The base returns null, and QueryThread skips binding on null, so the grid keeps its
            // previous data source.
            return null;
        }

        /// <summary>
        /// 设置是否要构造列表
        /// </summary>
        protected void SetColumn(bool isInit)
        {
            // Rebuilds the grid columns from InitColumn sorted by DisplayIndex. The isInit
            // argument is not read.
            List<DataGridViewColumn> listc = InitColumn();
            var lists = listc.OrderBy(c => c.DisplayIndex);
            dgList.Columns.Clear();
            foreach (var l in lists)
            {
                dgList.Columns.Add(l);
                if (l is DataGridViewCheckBoxColumn)
                {
                    // Checkbox columns get a header cell from the helper; dgList_CellClick
                    // forwards clicks on these columns to the same helper.
                    GDataGridHelper.HeaderCell(this.dgList, l as DataGridViewCheckBoxColumn);
                }
                if (l is DataGridViewImageColumnEx)
                {
                    // Image columns are fixed at 50 pixels wide before any images arrive.
                    l.Width = 50;
                }
            }
            // When the grid does not auto-size columns, a read-only Fill column named
            // dgList_AutoSizeMode is appended to take up the spare width. Print and export both
            // skip it by that name.
            if (dgList.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.None)
            {
                dgList.Columns.Add(new DataGridViewTextBoxColumn()
                {
                    Name = "dgList_AutoSizeMode",
                    ToolTipText = string.Empty,
                    HeaderText = string.Empty,
                    ReadOnly = true,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                });
            }
        }
        
        #endregion

        #region --数据查询--

        /// <summary>
        /// 查询数据,isDelay为true时延迟1秒执行
        /// </summary>
        public void Query(bool isDelay)
        {
            PageEntity page = CreatePageEntity();
            if (isDelay)
            {
                // The 1000 ms delay is slept inside the worker, and only while this query is still
                // the newest.
                page.DelayTime = 1000;
            }
            QueryThread(page);
        }

        /// <summary>
        /// 刷新当前页数据
        /// </summary>
        public virtual void CurQuery()
        {
            PageEntity page = CreatePageEntity();
            // Keeps the pager's current page instead of the page index 0 set by CreatePageEntity.
            page.PageIndex = pager.PageCurrent;
            QueryThread(page);
        }

        #region --线程处理,主要是用于数据查询线程和加载图片线程--

        /*
         线程控制问题: 
         1.数据查询与图片查询是两个线程,两个线程不会同时运行
         2.控制线程执行的变量为_runguid,数据查询和图片下载都会检查这个变量是否发生了改变.
         3.数据查询每次将_runguid加1
         */

        private class PageEntityEx
        {
            /// <summary>
            /// Pairs the page request with the generation number captured when it was queued.
            /// </summary>
            public PageEntity Page { get; set; }
            public int Guid { get; set; }
        }

        /// <summary>
        /// 启动数据查询线程
        /// </summary>
        protected void QueryThread(PageEntity page)
        {
            // Raising the counter first makes a running image worker see a mismatch and return at
            // its next check.
            _runguid++;
            // Waits at most five 100 ms sleeps (500 ms) for the image worker to clear its flag,
            // then continues whether or not it has.
            for (int i = 5; _IsImageThreadRunning && i > 0; i--)
            {
                Thread.Sleep(100);
            }
            PageEntityEx pageex = new PageEntityEx() { Page = page, Guid = _runguid };
            ThreadPool.QueueUserWorkItem(delegate
            {
                PageEntity pageEntity = pageex.Page;
                // The step number is set before each stage so the log message names the stage that
                // failed.
                int step = 0;
                try
                {
                    // Every stage re-checks the generation, so a newer QueryThread call stops this
                    // query from reaching its later stages.
                    if (_runguid == pageex.Guid && pageEntity.DelayTime > 0)
                    {
                        Thread.Sleep(pageEntity.DelayTime);
                    }
                    step = 1;
                    if (_runguid == pageex.Guid)
                    {
                        RefreshLoading(true, plMain);
                    }
                    step = 2;
                    if (_runguid == pageex.Guid)
                    {
                        ResetdgListStatus();
                    }
                    step = 3;
                    object ds = null;
                    if (_runguid == pageex.Guid)
                    {
                        ds = Query(pageEntity);
                    }
                    step = 4;
                    // A null result from Query leaves the current data source bound.
                    if (_runguid == pageex.Guid && ds != null)
                    {
                        DataSourceEx(ds);
                    }
                    step = 5;
                    if (_runguid == pageex.Guid)
                    {
                        RefreshPager(pageEntity);
                    }
                    step = 6;
                    if (_runguid == pageex.Guid)
                    {
                        // Image loading starts only after binding and the pager update, and
                        // carries this query's generation so a later query can stop it.
                        ImageThread(pageex.Guid);
                    }
                }
                catch (Exception ex)
                {
                    ALVOFEN.Main.Common.LogMange.WriteException(string.Format("窗口名称: {0} 查询线程执行失败,第[{1}]步失败，原因为[{2}]! ", this.Name, step, ex.Message));
                }
                finally
                {
                    // Only the newest query hides the loading indicator; an outdated worker leaves
                    // it showing for the query that replaced it.
                    if (_runguid == pageex.Guid)
                    {
                        RefreshLoading(false, plMain);
                    }
                }
            });
        }

        /// <summary>
        /// 图片加载线程
        /// </summary>
        protected void ImageThread(int runguid)
        {
            // Walks every image column and row on a pool thread. It holds _lockobject the whole
            // time, so grid resets, binding and pager updates wait for this pass to finish.
            ThreadPool.QueueUserWorkItem(delegate
            {
                lock (_lockobject)
                {
                    try
                    {
                        _IsImageThreadRunning = true;
                        foreach (DataGridViewColumn column in this.dgList.Columns)
                        {
                            if (_runguid != runguid) { return; }
                            if (column is DataGridViewImageColumnEx)
                            {
                                DataGridViewImageColumnEx c = column as DataGridViewImageColumnEx;
                                if (_runguid != runguid) { return; }
                                foreach (DataGridViewRow row in this.dgList.Rows)
                                {
                                    if (_runguid != runguid) { return; }
                                    // Cells that already hold an Image are skipped; any other
                                    // value is read as a path to load.
                                    if (!(row.Cells[column.Index].Value is Image))
                                    {
                                        string path = row.Cells[column.Index].Value.TryStr();
                                        if (!string.IsNullOrEmpty(path))
                                        {
                                            Image img = null;
                                            // Uses the column's ImageType when it is a defined
                                            // EnumImageSize value and NONE otherwise, so an
                                            // out-of-range number still loads the plain image.
                                            if (Enum.IsDefined(typeof(EnumImageSize), c.ImageType))
                                            {
                                                img = GImageHelper.GetNormalImage((EnumImageSize)c.ImageType, path);
                                            }
                                            else
                                            {
                                                img = GImageHelper.GetNormalImage(EnumImageSize.NONE, path);
                                            }
                                            if (_runguid != runguid) { return; }
                                            if (img != null)
                                            {
                                                // The image is loaded off the UI thread, but it is
                                                // assigned to the cell through InvokeMethod, with
                                                // one more generation check just before the
                                                // assignment.
                                                InvokeMethod(delegate
                                                {
                                                    if (_runguid != runguid) { return; }
                                                    (row.Cells[column.Index] as DataGridViewImageCellEx).DisplayImage = img;
                                                });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Image failures are written with WriteTest, while query failures use
                        // WriteException.
                        ALVOFEN.Main.Common.LogMange.WriteTest(string.Format("图片线程执行失败,原因为[{0}]!", ex.Message));
                    }
                    finally
                    {
                        _IsImageThreadRunning = false;
                    }
                }
            });
        }

        #endregion

        #region --控制控件事件--

        /// <summary>
        /// 查询按钮事件
        /// </summary>
        protected virtual void btnQuery_Click(object sender, EventArgs e)
        {
            Query(false);
        }

        #region --取得Page,及刷新Page事件--

        /// <summary>
        /// Pager控件
        /// </summary>
        private int pager_EventPaging(EventPagingArg e)
        {
            // A pager navigation starts a new query for the requested page index using the pager's
            // current page size.
            PageEntity page = CreatePageEntity();
            page.PageIndex = e.PageIndex;
            QueryThread(page);
            // A page size of 0 returns 0; otherwise the method returns TotalCount as it stands on
            // this page object when QueryThread returns.
            if (page.PageSize == 0)
            {
                return 0;
            }
            return page.TotalCount;
        }

        /// <summary>
        /// 根据控件构造PageEntity,查询前都会调用本方法
        /// </summary>
        protected PageEntity CreatePageEntity()
        {
            // Builds the first-page request: page size from the pager, index, page count and total
            // at 0, empty sort. If reading the pager throws, a default PageEntity is returned.
            PageEntity page = new PageEntity();
            try
            {
                page.PageSize = this.pager.PageSize;
                page.PageIndex = 0;
                page.PageCount = 0;
                page.TotalCount = 0;
                page.OrderStr = string.Empty;
            }
            catch
            {
                page = new PageEntity();
            }
            return page;
        }

        /// <summary>
        /// 根据PageEntity修改Pager控件
        /// </summary>
        protected void RefreshPager(PageEntity pageEntity)
        {
            // May be called from the query worker; it re-enters itself on the UI thread through
            // Invoke and blocks until that call finishes.
            if (this.InvokeRequired)
            {
                this.Invoke(new RefreshPagerHandler(RefreshPager), new object[] { pageEntity });
            }
            else
            {
                lock (_lockobject)
                {
                    if (pager.Visible)
                    {
                        // Copies the query's paging results into the pager and mirrors the page
                        // index and size onto the grid, which printing reads back later.
                        this.pager.PageSize = pageEntity.PageSize;
                        this.pager.PageCurrent = pageEntity.PageIndex;
                        this.pager.TotalCount = pageEntity.TotalCount;
                        this.pager.RefreshUI();
                        dgList.PageIndex = pageEntity.PageIndex;
                        dgList.PageSize = pageEntity.PageSize;
                    }
                }
            }
        }

        #endregion

        #region --数据绑定--

        /// <summary>
        /// dgList状态初始化
        /// </summary>
        public void ResetdgListStatus()
        {
            // Called from the query worker before Query runs; it resets the grid's state on the UI
            // thread under the shared lock.
            if (this.InvokeRequired)
            {
                this.Invoke(new ResetdgListStatusHandler(ResetdgListStatus));
            }
            else
            {
                lock (_lockobject)
                {                    
                    GDataGridHelper.ResetStatus(this.dgList);
                }
            }
        }

        /// <summary>
        /// Delegate used to marshal ResetdgListStatus onto the UI thread.
        /// </summary>
        protected delegate void ResetdgListStatusHandler();

        /// <summary>
        /// 修改DateSource的方法
        /// </summary>
        public void DataSourceEx(object ds)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DataSourceExHandler(DataSourceEx), new object[] { ds });
            }
            else
            {
                lock (_lockobject)
                {                    
                    // Binding happens on the UI thread under the shared lock, so it never overlaps
                    // an image pass.
                    this.dgList.DataSource = ds;
                }
            }
        }

        /// <summary>
        /// Delegate used to marshal DataSourceEx onto the UI thread.
        /// </summary>
        protected delegate void DataSourceExHandler(object ds);

        #endregion

        #region --列表单元格处理--

        /// <summary>
        /// 列表单元格单击事件
        /// </summary>
        protected virtual void dgList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks, with row or column index -1, are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // Only checkbox columns are handed to the helper; clicks on other columns do nothing
            // here.
            if (dgList.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                GDataGridHelper.CellClick(this.dgList, e);
            }
        }

        /// <summary>
        /// 列表单元格选中状态改变后
        /// </summary>
        protected virtual void dgList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0)
            {
                return;
            }
            if (e.RowIndex < 0)
            {
                return;
            }
            // Both indexes must be non-negative, so header value changes never reach the helper.
            GDataGridHelper.CellValue(this.dgList, e);
        }
        #endregion

        #region --界面事件处理--

        /// <summary>
        /// 全部选择
        /// </summary>
        protected virtual void btnAllSelect_Click(object sender, EventArgs e)
        {
            // Works only when the grid has a column named IsSelect, and marks it with the string
            // "1".
            if (dgList.Columns.Contains("IsSelect"))
            {
                foreach (DataGridViewRow r in dgList.Rows)
                {
                    r.Cells["IsSelect"].Value = "1";
                }
            }
        }

        /// <summary>
        /// 反选
        /// </summary>
        protected virtual void btnNotSelect_Click(object sender, EventArgs e)
        {
            if (dgList.Columns.Contains("IsSelect"))
            {
                foreach (DataGridViewRow r in dgList.Rows)
                {
                    // Toggles each row: "1" becomes "0", and any other value, including empty,
                    // becomes "1".
                    if (r.Cells["IsSelect"].Value.TryStr() == "1")
                    {
                        r.Cells["IsSelect"].Value = "0";
                    }
                    else
                    {
                        r.Cells["IsSelect"].Value = "1";
                    }
                }
            }
        }
        /// <summary>
        /// 设置选择
        /// </summary>
        protected virtual void btnSetting_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// 打印报表事件
        /// </summary>
        protected virtual void btnPrint_Click(object sender, EventArgs e)
        {
            // Empty grids are refused before any column work is done.
            if (dgList.RowCount == 0)
            {
                this.ShowMessage("当前列表无数据，不能打印！");
                return;
            }
            List<string> listColumn = new List<string>();
            foreach (DataGridViewColumn item in dgList.Columns)
            {
                // Skips the filler column and image columns; link columns and hidden columns are
                // also left out of the printed column list.
                if (item.Name == "dgList_AutoSizeMode")
                {
                    continue;
                }
                if (item is DataGridViewImageColumnEx)
                {
                    continue;
                }
                DataGridViewColumn dg = new DataGridViewColumn();
                dg.Name = item.Name;
                dg.HeaderText = item.HeaderText;
                dg.ToolTipText = item.HeaderText;
                dg.Visible = item.Visible;
                dg.Width = item.Width;
                dg.DisplayIndex = item.DisplayIndex;
                if (!(item is DataGridViewLinkColumnEx) && item.Visible)
                {
                    listColumn.Add(dg.Name);
                }
            }
            // A grid that has rows but no printable columns gets the same no-data message.
            if (listColumn.Count == 0)
            {
                this.ShowMessage("当前列表无数据，不能打印！");
                return;
            }
            PrintDataGridUtil print = new PrintDataGridUtil();
            bool islocktop = false;
            if (this.ParentForm != null)
            {
                islocktop = this.ParentForm.TopMost;
                if (this.ParentForm.ParentForm != null)
                {
                    islocktop = this.ParentForm.TopMost;
                }
            }

            // Prints the named columns using the grid's PageIndex and PageSize as written by
            // RefreshPager.
            print.Print_DataGridView(this.Text, this.dgList, listColumn, dgList.PageIndex, this.dgList.PageSize, false, true, islocktop);
        }

        /// <summary>
        /// 导出数据事件
        /// </summary>
        protected virtual void btnExcel_Click(object sender, EventArgs e)
        {
            // Exports every grid row to an .xls workbook on one sheet, with a header row followed
            // by one spreadsheet row per grid row.
            if (dgList.RowCount == 0)
            {
                this.ShowMessage("当前列表无数据，不能导出！");
                return;
            }
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel文件|*.xls";//这里可以继续添加要导出的文件类型
            // The default file name is the current local time as yyyyMMddHHmmss.xls.
            dialog.FileName = string.Format("{0}.xls", DateTime.Now.ToString("yyyyMMddHHmmss"));
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                //开始导出
                string excelFileName = dialog.FileName;
                NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook();
                NPOI.SS.UserModel.ISheet sheet = book.CreateSheet("Sheet1");
                //首行
                NPOI.SS.UserModel.IRow dataRowStart1 = sheet.CreateRow(0);//创建行 
                // NPOI row height is in twentieths of a point, so 600 gives a 30-point header row.
                dataRowStart1.Height = 600;
                //创建列头
                int index = 0;
                foreach (DataGridViewColumn dgvCol in dgList.Columns)
                {
                    // The same skip rule is used for headers and data cells, so data lines up
                    // under headers. For example, with columns [checkbox, Name, hidden, Amount],
                    // Name goes to column 0 and Amount to column 1.
                    if (dgvCol is DataGridViewCheckBoxColumn || dgvCol is DataGridViewImageColumn || dgvCol.Width == 0 || dgvCol.Visible == false || dgvCol.Name == "dgList_AutoSizeMode")
                    {
                        continue;
                    }
                    NPOI.SS.UserModel.ICell cell = dataRowStart1.CreateCell(index);
                    cell.CellStyle = NpoiUtil.GetStyle(book, EnumNpoiStyle.Header);
                    cell.SetCellValue(dgvCol.HeaderText);
                    // Sheet width is the grid pixel width times 60; for example, a 100-pixel
                    // column becomes 6000.
                    sheet.SetColumnWidth(index, dgvCol.Width * 60);
                    index++;
                }
                int row_start = 1;
                foreach (DataGridViewRow row in dgList.Rows)
                {
                    NPOI.SS.UserModel.IRow dataRow = sheet.CreateRow(row_start);
                    int cell_start = 0;
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // cell_start counts only the cells actually written, so skipped columns
                        // leave no gaps in the sheet.
                        if (cell.ColumnIndex >= 0)
                        {
                            DataGridViewColumn dgvCol = dgList.Columns[cell.ColumnIndex];
                            if (dgvCol is DataGridViewCheckBoxColumn || dgvCol is DataGridViewImageColumn || dgvCol.Width == 0 || dgvCol.Visible == false || dgvCol.Name == "dgList_AutoSizeMode")
                            {
                                continue;
                            }
                            NPOI.SS.UserModel.ICell newCell = dataRow.CreateCell(cell_start);
                            // Link and combo columns are checked before the null test. Combo cells
                            // use FormattedValue, the displayed text, rather than the stored
                            // value.
                            if (dgvCol is DataGridViewLinkColumn)
                            {
                                newCell.CellStyle = NpoiUtil.GetStyle(book, EnumNpoiStyle.Default);
                                newCell.SetCellValue(cell.Value.TryStr());
                            }
                            else if (dgvCol is DataGridViewComboBoxColumn)
                            {
                                newCell.CellStyle = NpoiUtil.GetStyle(book, EnumNpoiStyle.Default);
                                newCell.SetCellValue(cell.FormattedValue.TryStr());
                            }
                            else if (cell.Value == null || cell.Value == DBNull.Value)
                            {
                                newCell.CellStyle = NpoiUtil.GetStyle(book, EnumNpoiStyle.Default);
                                newCell.SetCellValue(string.Empty);
                            }
                            else if (dgList.Columns[cell.ColumnIndex].CellType == typeof(DateTime))
                            {
                                newCell.CellStyle = NpoiUtil.GetStyle(book, EnumNpoiStyle.Date);
                                newCell.SetCellValue(cell.Value.TryDateTime());
                            }
                            else if (dgList.Columns[cell.ColumnIndex].CellType == typeof(decimal))
                            {
                                newCell.CellStyle = NpoiUtil.GetStyle(book, EnumNpoiStyle.Decimal);
                                newCell.SetCellValue(cell.Value.TryStr());
                            }
                            else
                            {
                                newCell.CellStyle = NpoiUtil.GetStyle(book, EnumNpoiStyle.Default);
                                newCell.SetCellValue(cell.Value.TryStr());
                            }

                            cell_start++;
                        }
                    }
                    row_start++;
                }
                // FileMode.Create overwrites an existing file of the same name.
                using (FileStream fs = new FileStream(excelFileName, FileMode.Create, FileAccess.Write))
                {
                    book.Write(fs);
                }
                GMsgBox.Show(string.Format("导出数据至[{0}]。", excelFileName));
            }
            catch (Exception ex)
            {
                ALVOFEN.Main.Common.LogMange.WriteException(string.Format("导出数据失败: {0}", ex.Message));
                // Any failure, including a file still open in another program, is logged and
                // reported with a generic message.
                GMsgBox.ShowErr("导出异常：可能为文件被其它程序打开。");
            }
        }
        #endregion

        /// <summary>
        /// 取选中行的数据对象
        /// </summary>
        protected List<T> GetSeletedList<T>(IList<T> listSource)
        {
            // Uses the default selection column name IsSelect.
            return GetSeletedList<T>(listSource, "IsSelect");
        }

        /// <summary>
        /// 取选中行的数据对象
        /// </summary>
        protected List<T> GetSeletedList<T>(IList<T> listSource, string colName)
        {
            // Pairs listSource item i with grid row i, so the source must be in the same order as
            // the grid rows and no longer than the row count. An item is returned only when its
            // cell value equals boolean true.
            List<T> result = new List<T>();
            if (dgList.Columns.Contains(colName))
            {
                for (int i = 0; i < listSource.Count; i++)
                {
                    T t = listSource[i];
                    object cellValue = dgList.Rows[i].Cells[colName].Value;
                    if (cellValue != null && dgList.Rows[i].Cells[colName].Value.Equals(true))
                    {
                        result.Add(t);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Delegate used to marshal RefreshPager onto the UI thread.
        /// </summary>
        public delegate void RefreshPagerHandler(PageEntity pageEntity);
        #endregion

        #endregion

        #region --POS--
        /// <summary>
        /// Pos打印
        /// </summary>
        protected virtual void btnPOSPrint_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region --组件设计器生成的代码--

        /// <summary>
        /// Disposes the designer container, which owns the grid and other components created with
        /// it, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The search panel is docked at the top with the query button and a
        /// hidden menu strip. The splitter has Panel1 collapsed, so only plMain shows, with the
        /// grid filling it above the pager docked at the bottom. The pager's EventPaging and the
        /// control's Load event are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptControl));
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            this.splitCenter = new SplitContainerEx();
            this.plMain = new Panel();
            this.dgList = new DataGridViewEx(this.components);
            this.pager = new Pager();
            this.msMange = new MenuStripEx(this.components);
            this.plSearch = new ShadowPanel(this.components);
            this.btnQuery = new ButtonEx();
            this.splitCenter.Panel2.SuspendLayout();
            this.splitCenter.SuspendLayout();
            this.plMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgList)).BeginInit();
            this.plSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitCenter
            // 
            this.splitCenter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.splitCenter.BackColor = Color.White;
            this.splitCenter.Cursor = Cursors.Default;
            this.splitCenter.EnterDisplayImage = (Image)resources.GetObject("splitCenter.EnterDisplayImage");
            this.splitCenter.EnterShadeImage = (Image)resources.GetObject("splitCenter.EnterShadeImage");
            this.splitCenter.FixedPanel = FixedPanel.Panel1;
            this.splitCenter.IsSplitterFixed = true;
            this.splitCenter.LineColor = Color.FromArgb(205, 205, 205);
            this.splitCenter.Location = new Point(0, 42);
            this.splitCenter.Margin = new Padding(0);
            this.splitCenter.Name = "splitCenter";
            this.splitCenter.NormalDisplayImage = (Image)resources.GetObject("splitCenter.NormalDisplayImage");
            this.splitCenter.NormalShadeImage = (Image)resources.GetObject("splitCenter.NormalShadeImage");
            this.splitCenter.Panel1.BackColor = Color.White;
            this.splitCenter.Panel1Collapsed = true;
            this.splitCenter.Panel1MinSize = 0;
            this.splitCenter.Panel2.Controls.Add(this.plMain);
            this.splitCenter.ShowInnerLine = true;
            this.splitCenter.ShowOuterLine = true;
            this.splitCenter.Size = new Size(964, 438);
            this.splitCenter.SplitterDistance = 200;
            this.splitCenter.SplitterDistanceEx = 200;
            this.splitCenter.SplitterWidth = 10;
            this.splitCenter.TabIndex = 4;
            // 
            // plMain
            // 
            this.plMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.plMain.Controls.Add(this.dgList);
            this.plMain.Controls.Add(this.pager);
            this.plMain.Location = new Point(-2, 1);
            this.plMain.Margin = new Padding(0);
            this.plMain.Name = "plMain";
            this.plMain.Size = new Size(967, 438);
            this.plMain.TabIndex = 101;
            // 
            // dgList
            // 
            this.dgList.AllowUserToAddRows = false;
            this.dgList.AllowUserToDeleteRows = false;
            this.dgList.AllowUserToResizeRows = false;
            this.dgList.BackgroundColor = Color.White;
            this.dgList.BorderStyle = BorderStyle.None;
            this.dgList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = Color.FromArgb(230, 230, 230);
            headerCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = Color.FromArgb(228, 246, 255);
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgList.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgList.ColumnHeadersHeight = 30;
            this.dgList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.White;
            defaultCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            defaultCellStyle.ForeColor = Color.Gray;
            defaultCellStyle.SelectionBackColor = Color.FromArgb(228, 246, 255);
            defaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            defaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgList.DefaultCellStyle = defaultCellStyle;
            this.dgList.Dock = DockStyle.Fill;
            this.dgList.EnableHeadersVisualStyles = false;
            this.dgList.GridColor = Color.FromArgb(231, 237, 244);
            this.dgList.HeadBackColor = Color.FromArgb(242, 242, 242);
            this.dgList.HeadLineColor = Color.FromArgb(201, 201, 201);
            this.dgList.ListMult = null;
            this.dgList.Location = new Point(0, 0);
            this.dgList.Margin = new Padding(0);
            this.dgList.MultiSelect = false;
            this.dgList.Name = "dgList";
            this.dgList.PageIndex = 0;
            this.dgList.PageSize = 0;
            this.dgList.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            rowHeaderCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderCellStyle.BackColor = Color.White;
            rowHeaderCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rowHeaderCellStyle.ForeColor = Color.Gray;
            rowHeaderCellStyle.SelectionBackColor = Color.FromArgb(228, 246, 255);
            rowHeaderCellStyle.SelectionForeColor = SystemColors.ControlText;
            rowHeaderCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgList.RowHeadersDefaultCellStyle = rowHeaderCellStyle;
            this.dgList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowsCellStyle.BackColor = Color.White;
            rowsCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rowsCellStyle.ForeColor = Color.Gray;
            rowsCellStyle.SelectionBackColor = Color.FromArgb(228, 246, 255);
            rowsCellStyle.SelectionForeColor = SystemColors.ControlText;
            rowsCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgList.RowsDefaultCellStyle = rowsCellStyle;
            this.dgList.RowTemplate.Height = 50;
            this.dgList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgList.Size = new Size(967, 407);
            this.dgList.StandardTab = true;
            this.dgList.TabIndex = 100;
            // 
            // pager
            // 
            this.pager.BackColor = Color.FromArgb(242, 242, 242);
            this.pager.BeginColor = Color.FromArgb(242, 242, 242);
            this.pager.Dock = DockStyle.Bottom;
            this.pager.EndColor = Color.FromArgb(242, 242, 242);
            this.pager.ForeColor = Color.FromArgb(68, 68, 68);
            this.pager.Location = new Point(0, 407);
            this.pager.Margin = new Padding(0);
            this.pager.Name = "pager";
            this.pager.PageCurrent = 0;
            this.pager.PageSize = 20;
            this.pager.ShowPageSize = true;
            this.pager.Size = new Size(967, 31);
            this.pager.TabIndex = 0;
            this.pager.TopLineColor = Color.FromArgb(80, 205, 205, 205);
            this.pager.TotalCount = 0;
            this.pager.EventPaging += new Pager.EventPagingHandler(this.pager_EventPaging);
            // 
            // msMange
            // 
            this.msMange.BackColor = Color.FromArgb(240, 240, 240);
            this.msMange.BeginColor = Color.Transparent;
            this.msMange.Dock = DockStyle.None;
            this.msMange.EndColor = Color.Transparent;
            this.msMange.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.msMange.LineColor = Color.FromArgb(192, 192, 192);
            this.msMange.Location = new Point(1014, 10);
            this.msMange.Name = "msMange";
            this.msMange.ShadowHeight = 30;
            this.msMange.Size = new Size(202, 24);
            this.msMange.TabIndex = 7;
            this.msMange.Visible = false;
            // 
            // plSearch
            // 
            this.plSearch.BackColor = Color.White;
            this.plSearch.BackgroundImageLayout = ImageLayout.Stretch;
            this.plSearch.BeginColor = Color.Transparent;
            this.plSearch.Controls.Add(this.btnQuery);
            this.plSearch.Controls.Add(this.msMange);
            this.plSearch.Dock = DockStyle.Top;
            this.plSearch.DownLineColor = Color.FromArgb(205, 205, 205);
            this.plSearch.EndColor = Color.Empty;
            this.plSearch.Location = new Point(0, 0);
            this.plSearch.Margin = new Padding(0);
            this.plSearch.Name = "plSearch";
            this.plSearch.ShadowHeight = 30;
            this.plSearch.Size = new Size(964, 42);
            this.plSearch.TabIndex = 1;
            this.plSearch.TextRect = new Rectangle(0, 0, 0, 0);
            this.plSearch.Title = "";
            this.plSearch.TitleColor = Color.Black;
            this.plSearch.TitleFont = new Font("宋体", 9F);
            this.plSearch.TopLineColor = Color.Empty;
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = Color.FromArgb(200, 200, 200);
            this.btnQuery.BackRectangle = new Rectangle(10, 10, 10, 10);
            this.btnQuery.BaseColor = Color.FromArgb(230, 230, 230);
            this.btnQuery.ControlState = ControlState.Normal;
            this.btnQuery.Create = false;
            this.btnQuery.DownBack = Properties.Resources.btn_main_click;
            this.btnQuery.DrawType = DrawStyle.Img;
            this.btnQuery.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnQuery.ForeColor = Color.White;
            this.btnQuery.ImageWidth = 18;
            this.btnQuery.Location = new Point(442, 4);
            this.btnQuery.MouseBack = Properties.Resources.btn_main_hover;
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.NormlBack = Properties.Resources.btn_main_normal;
            this.btnQuery.Palace = true;
            this.btnQuery.Radius = 4;
            this.btnQuery.RoundStyle = RoundStyle.All;
            this.btnQuery.Size = new Size(115, 32);
            this.btnQuery.TabIndex = 6;
            this.btnQuery.Text = "查找";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            // 
            // RptControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.splitCenter);
            this.Controls.Add(this.plSearch);
            this.Margin = new Padding(0);
            this.Name = "RptControl";
            this.Size = new Size(964, 480);
            this.Load += new EventHandler(this.RptControl_Load);
            this.splitCenter.Panel2.ResumeLayout(false);
            this.splitCenter.ResumeLayout(false);
            this.plMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgList)).EndInit();
            this.plSearch.ResumeLayout(false);
            this.plSearch.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
