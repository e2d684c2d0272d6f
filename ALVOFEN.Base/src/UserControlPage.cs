/*
 * Base control for paged query screens that runs each query on the thread pool and then loads
 * images for the returned rows in a second pool task. Derived classes override InitControl,
 * CreatePageEntity, Query, SetDataSource, GetImagePath and SetImage; OnLoad starts the first query
 * and QueryThread drives every later one. Each QueryThread call bumps a shared counter, and both
 * background tasks compare their captured copy with it before every stage, so a newer query makes
 * older work stop. The base calls SetDataSource and runs the image loop under the same lock
 * object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.Entity;

namespace ALVOFEN.Base
{
    /// <summary>
    /// 分页查询基类
    /// </summary>
    public class UserControlPage : UserControlBase
    {
        /// <summary>
        /// 内部处理列
        /// </summary>
        [Description("内部处理列")]
        protected class PageEntityEx
        {
            /// <summary>
            /// Pairs the page request with the counter value that was current when the query was
            /// queued.
            /// </summary>
            public PageEntity Page { get; set; }
            public int Guid { get; set; }
        }

        private IContainer components;

        /// <summary>
        /// 锁
        /// </summary>
        protected object _lockobject = new object();
        /// <summary>
        /// 运行有效ID
        /// </summary>
        [Description("运行有效ID")]
        protected int _runguid = 0;
        /// <summary>
        /// 图片插件正在运行
        /// </summary>
        [Description("图片插件正在运行")]
        protected bool _IsImageThreadRunning = false;

        public UserControlPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// loades
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // In design mode the method returns before base.OnLoad, so no query runs in the
            // designer.
            if (this.DesignMode)
            {
                return;
            }
            base.OnLoad(e);
            InitControl();
            // The first query uses the defaults from CreatePageEntity, after InitControl has set
            // up the controls.
            QueryThread(CreatePageEntity());
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        protected virtual void InitControl() { }
       

        /// <summary>
        /// 查询
        /// </summary>
        protected virtual IList Query(PageEntity pageEntity) { return null; }

        /// <summary>
        /// 设置数据源到窗口控件
        /// </summary>
        protected virtual void SetDataSource(PageEntity pageEntity, IList dataSource) { }

        /// <summary>
        /// 查询
        /// </summary>
        protected virtual void QueryThread(PageEntity page)
        {
            // Bumping the counter first marks any query or image task already in flight as stale.
            _runguid++;
            //控制图片线程正要则等待插件退出
            for (int i = 5; _IsImageThreadRunning && i > 0; i--)
            {
                // Waits at most five times 100 ms for a running image task to notice the new
                // counter and leave; after that the new query is queued anyway.
                Thread.Sleep(100);
            }
            // The counter value is captured here, so the task below compares against this call's
            // value and not the live field.
            PageEntityEx threaddata = new PageEntityEx() { Page = page, Guid = _runguid };
            //查询
            ThreadPool.QueueUserWorkItem(delegate(object d)
            {
                PageEntity pageEntity = threaddata.Page;
                // step records the last stage reached (0 delay, 1 query, 2 set data, 4 images) and
                // is written into the failure log.
                var step = 0;
                try
                {
                    ThreadStart start = null;

                    //延时
                    if (_runguid == threaddata.Guid && pageEntity.DelayTime > 0)
                    {
                        // If another call arrives during this sleep, every later check fails; for
                        // example, calls 1 and 2 within the delay set the counter to 2, so call 1
                        // never queries and only call 2 does.
                        Thread.Sleep(pageEntity.DelayTime);
                    }
                    step = 1;
                    //查询数据源
                    IList datasource = null;

                    if (_runguid == threaddata.Guid)
                    {
                        datasource = Query(pageEntity);
                    }
                    step = 2;
                    //设置分页控件,设置数据源到表格
                    if (_runguid == threaddata.Guid && datasource != null)
                    {
                        if (start == null)
                        {
                            // SetDataSource runs inside the lock, so it waits until an image task
                            // holding _lockobject has finished or returned early.
                            start = () =>
                            {
                                lock (_lockobject)
                                {
                                    SetDataSource(pageEntity, datasource);
                                }
                            };

                        }
                        // The delegate is handed to InvokeMethod from the base class instead of
                        // being called directly on the pool thread.
                        InvokeMethod(start);
                    }
                    step = 4;
                    //启动图片线程
                    if (_runguid == threaddata.Guid)
                    {
                        // Images load in a separate pool task after the data has been set.
                        ImageThread(threaddata.Guid, datasource);
                    }
                }
                catch (Exception ex)
                {
                    // An exception from any stage is logged with the window name and step and not
                    // rethrown, so the control keeps its previous data.
                    ALVOFEN.Main.Common.LogMange.WriteException(string.Format("窗口名称: {0} 查询线程执行失败,第[{1}]步失败，原因为[{2}]! ", this.Name, step, ex.Message));
                }
            });

        }


        /// <summary>
        /// 创建实体
        /// </summary>
        protected virtual PageEntity CreatePageEntity()
        {
            PageEntity entity = new PageEntity();
            try
            {
                // Defaults: 20 rows per page, first page at index 0, no counts and no order
                // string.
                entity.PageSize = 20;
                entity.PageIndex = 0;
                entity.PageCount = 0;
                entity.TotalCount = 0;
                entity.OrderStr = string.Empty;
            }
            catch
            {
                // Any failure while setting the defaults falls back to a fresh entity.
                entity = new PageEntity();
            }

            return entity;
        }

        /// <summary>
        /// 获取图片路径
        /// </summary>
        protected virtual string GetImagePath(object item)
        {
            // An empty path means the item has no image, and ImageThread skips it.
            return string.Empty;
        }

        /// <summary>
        /// 设置图片
        /// </summary>
        protected virtual void SetImage(Object item, Image image)
        {
        }

        /// <summary>
        /// 图片线程
        /// </summary>
        protected virtual void ImageThread(int runguid, IList datasource)
        {
            // The whole loop holds _lockobject, so only one image task runs at a time and a
            // waiting one starts after the previous one returns.
            ThreadPool.QueueUserWorkItem(delegate(object d)
            {
                lock (_lockobject)
                {
                    try
                    {
                        // Set only after the lock is acquired; QueryThread polls this flag.
                        _IsImageThreadRunning = true;
                        foreach (Object item in datasource)
                        {
                            // The counter is checked before each item, before and after loading,
                            // and again inside the UI delegate, so a newer query stops the loop at
                            // the next item and discards images already loaded.
                            if (_runguid != runguid)
                            {
                                return;
                            }
                            string path = GetImagePath(item);
                            if (!string.IsNullOrEmpty(path))
                            {
                                if (_runguid != runguid)
                                {
                                    return;
                                }
                                // The image is loaded on the pool thread; a null result skips the
                                // item.
                                Image img = GImageHelper.GetNormalImage(EnumImageSize.NONE, path);

                                if (img != null)
                                {
                                    if (_runguid != runguid)
                                    {
                                        return;
                                    }
                                    // item and img are captured per iteration and applied through
                                    // InvokeMethod.
                                    InvokeMethod(new ThreadStart(delegate()
                                    {
                                        if (_runguid != runguid)
                                        {
                                            return;
                                        }
                                        SetImage(item, img);
                                    }));
                                }
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure is logged and ends the loop, so items after the failing one
                        // get no image.
                        ALVOFEN.Main.Common.LogMange.WriteTest(string.Format("图片线程执行失败,原因为[{0}]!", ex.Message));
                    }
                    finally
                    {
                        // Cleared in finally, so early returns for a stale counter also end
                        // QueryThread's wait.
                        _IsImageThreadRunning = false;
                    }
                }

            });

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Releases the component container created in InitializeComponent before the base
                // disposal runs.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
