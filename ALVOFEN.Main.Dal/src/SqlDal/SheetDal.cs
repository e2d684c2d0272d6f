/*
 * Builds SQL parameter arrays from sheet entities, saves inbound (WM) and stock-count (PM) sheets,
 * and reads sheet headers and lines back. Each statement's text comes from
 * ProductProvider.GetSqlText, keyed by an SqlStr value, and each database call goes through
 * DbHelper against the JxcReadSqlDb connection from RepositoryBase. A save collects one command
 * for the master row, then one per detail line and one per extended line, and sends the whole list
 * in a single ExecuteSqlTran call. The list queries add LIKE wildcards to the query filters and
 * map each row to a JxcSheetMaster through GetModel. The two detail queries instead read a fixed
 * set of columns.
 */
using System.Collections.Generic;
using System.Text;

using System.Data.SqlClient;
using System.Data ;


using ALVOFEN.DBUtility ;
using ALVOFEN.Utility ;
using ALVOFEN.Main.Entity;
using ALVOFEN.Main.Dal;

namespace ALVOFEN.Main.SqlDal
{
    /// <summary>
    /// 单据业务数据调度类
    /// </summary>
    public class SheetDal : RepositoryBase
    {
        #region 将实体类转换为SqlParameter[]

        /// <summary>
        /// 得到单据主表参数
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public SqlParameter[] GetSaleMaster(JxcSheetMaster entity)
        {
            // Both the WM and PM saves reuse this builder, so the names must match the
            // placeholders in the master statements configured under CreateWMSheetMaster and
            // CreatePMSheetMaster.
            SqlParameter[] arrParams ={
                                      new SqlParameter("@SheetNo",entity.SheetNo),
                                      new SqlParameter("@SheetDate",entity.SheetDate),
                                      new SqlParameter("@Storeid",entity.Storeid),
                                      new SqlParameter("@DStoreid",entity.DStoreid),
                                      new SqlParameter("@TransNo",entity.TransNo),
                                      new SqlParameter("@SupcustNo",entity.SupcustNo),
                                      new SqlParameter("@VoucherNo",entity.VoucherNo),
                                      new SqlParameter("@SheetAmt",entity.SheetAmt),
                                      new SqlParameter("@AccDate",entity.AccDate),
                                      new SqlParameter("@Remark1",entity.Remark1),
                                      new SqlParameter("@Remark2",entity.Remark2),
                                      new SqlParameter("@Remark3",entity.Remark3),
                                      new SqlParameter("@Operdate",entity.Operdate),
                                  };
            // A new array is returned on every call. An SqlParameter can belong to only one
            // command's parameter collection at a time, so arrays must not be shared between
            // commands.
            return arrParams;
        }

        /// <summary>
        /// 得到单据小表参数
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public SqlParameter[] GetSaleDetail(JxcSheetDetail entity)
        {
            // Both save methods call this once per detail line, so the names must match the
            // placeholders in CreateWMSheetDetail and CreatePMSheetDetail.
            SqlParameter[] arrParams ={
                                      new SqlParameter("@SheetNo",entity.SheetNo),
                                      new SqlParameter("@LineNo",entity.LineNo),
                                      new SqlParameter("@ItemNo",entity.ItemNo),
                                      new SqlParameter("@Infactor",entity.Infactor),
                                      new SqlParameter("@RealQty",entity.RealQty),
                                      new SqlParameter("@RealPrice",entity.RealPrice),
                                      new SqlParameter("@RealAmt",entity.RealAmt),
                                      new SqlParameter("@BatchNo",entity.BatchNo),
                                      new SqlParameter("@ProduceDate",entity.ProduceDate),
                                      new SqlParameter("@ValidDate",entity.ValidDate),
                                      new SqlParameter("@SalePrice",entity.SalePrice),
                                      new SqlParameter("@InPrice",entity.InPrice),
                                      new SqlParameter("@CostPrice",entity.CostPrice),
                                      new SqlParameter("@Remark1",entity.Remark1),
                                      new SqlParameter("@Remark2",entity.Remark2),
                                      new SqlParameter("@Remark3",entity.Remark3),
                                      new SqlParameter("@TransNo",entity.TransNo),
                                      new SqlParameter("@BasePrice",entity.BasePrice),
                                      new SqlParameter("@InTax",entity.InTax),
                                      new SqlParameter("@OutTax",entity.OutTax),
                                      new SqlParameter("@SkuBarcode",entity.SkuBarcode),
                                      new SqlParameter("@UnitNo",entity.UnitNo),
                                  };
            return arrParams;
        }

        /// <summary>
        /// 得到单据扩展参数
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public SqlParameter[] GetSaleDetailEx(JxcSheetDetailEx entity)
        {
            // It carries the same names as GetSaleDetail plus @SkuId, and here @ItemNo is filled
            // from the entity's ItemID. The names must match CreateWMSheetDetailEx and
            // CreatePMSheetDetailEx.
            SqlParameter[] arrParams ={
                                      new SqlParameter("@SheetNo",entity.SheetNo),
                                      new SqlParameter("@LineNo",entity.LineNo),
                                      new SqlParameter("@ItemNo",entity.ItemID),
                                      new SqlParameter("@SkuId",entity.SkuId),
                                      new SqlParameter("@Infactor",entity.Infactor),
                                      new SqlParameter("@RealQty",entity.RealQty),
                                      new SqlParameter("@RealPrice",entity.RealPrice),
                                      new SqlParameter("@RealAmt",entity.RealAmt),
                                      new SqlParameter("@BatchNo",entity.BatchNo),
                                      new SqlParameter("@ProduceDate",entity.ProduceDate),
                                      new SqlParameter("@ValidDate",entity.ValidDate),
                                      new SqlParameter("@SalePrice",entity.SalePrice),
                                      new SqlParameter("@InPrice",entity.InPrice),
                                      new SqlParameter("@CostPrice",entity.CostPrice),
                                      new SqlParameter("@Remark1",entity.Remark1),
                                      new SqlParameter("@Remark2",entity.Remark2),
                                      new SqlParameter("@Remark3",entity.Remark3),
                                      new SqlParameter("@TransNo",entity.TransNo),
                                      new SqlParameter("@BasePrice",entity.BasePrice),
                                      new SqlParameter("@InTax",entity.InTax),
                                      new SqlParameter("@OutTax",entity.OutTax),
                                      new SqlParameter("@SkuBarcode",entity.SkuBarcode),
                                      new SqlParameter("@UnitNo",entity.UnitNo),
                                  };
            return arrParams;
        }
        #endregion

        #region WM 入库
        /// <summary>
        /// 新增入库单
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int SaveWMSheet(JxcSheetMaster entity,List<JxcSheetDetail> listDetail,List<JxcSheetDetailEx> listDetailEx)
        {
            // The statements are sent in list order: the master row first, then the detail rows
            // that carry the same SheetNo.
            List<CommandInfo> cmdList = new List<CommandInfo>();
            cmdList.Add(new CommandInfo { CommandText = ProductProvider.GetSqlText(SqlStr.CreateWMSheetMaster), Parameters = GetSaleMaster(entity) });

            string detailSql = ProductProvider.GetSqlText(SqlStr.CreateWMSheetDetail);
            // If the detail statement text is blank, no detail commands are added at all, even
            // when listDetail has items, while the master and extended lines are still saved.
            // Example: two detail lines with empty CreateWMSheetDetail text give a list holding
            // only the master command plus any extended-line commands.
            if (StringEx.TryStr(detailSql) != string.Empty)
            {
                // listDetail is enumerated only when the text is present, so a null list throws
                // here but is ignored when the statement is blank.
                foreach (JxcSheetDetail item in listDetail)
                {
                    // Each line reuses the same statement text but gets its own fresh parameter
                    // array.
                    cmdList.Add(new CommandInfo { CommandText = detailSql, Parameters = GetSaleDetail(item) });
                }
            }

            string detailExSql = ProductProvider.GetSqlText(SqlStr.CreateWMSheetDetailEx);
            // This check is independent of the detail statement, so either kind of line can be
            // switched off by leaving its text empty.
            if (StringEx.TryStr(detailExSql) != string.Empty)
            {
                foreach (JxcSheetDetailEx detailEx in listDetailEx)
                {
                    cmdList.Add(new CommandInfo { CommandText = detailExSql, Parameters = GetSaleDetailEx(detailEx) });
                }
            }
            // All collected commands go to ExecuteSqlTran in one call, and its int result is
            // returned to the caller unchanged.
            return DbHelper.ExecuteSqlTran(JxcReadSqlDb, cmdList);
        }

        /// <summary>
        /// Lets a caller learn, before saving, whether WM detail lines will be written, that is,
        /// whether CreateWMSheetDetail has text.
        /// </summary>
        public bool CheckWMSheetDetail()
        {
            string detailSql = ProductProvider.GetSqlText(SqlStr.CreateWMSheetDetail);
            // The text is compared directly with string.Empty, without the StringEx.TryStr step
            // that SaveWMSheet applies.
            return detailSql != string.Empty;
        }       
        #endregion

        #region PM 盘点单
        /// <summary>
        /// It follows the same flow as SaveWMSheet with the PM statement keys: master command, then
        /// detail commands, then extended-line commands, all sent in one ExecuteSqlTran call.
        /// </summary>
        public int SavePMSheet(JxcSheetMaster entity, List<JxcSheetDetail> listDetail, List<JxcSheetDetailEx> listDetailEx)
        {
            List<CommandInfo> cmdList = new List<CommandInfo>();
            cmdList.Add(new CommandInfo { CommandText = ProductProvider.GetSqlText(SqlStr.CreatePMSheetMaster), Parameters = GetSaleMaster(entity) });

            string detailSql = ProductProvider.GetSqlText(SqlStr.CreatePMSheetDetail);
            // A blank detail statement skips every detail line, while the master row is still
            // saved.
            if (StringEx.TryStr(detailSql) != string.Empty)
            {
                foreach (JxcSheetDetail item in listDetail)
                {
                    cmdList.Add(new CommandInfo { CommandText = detailSql, Parameters = GetSaleDetail(item) });
                }
            }

            // Extended lines come last; an empty list adds no commands (a null list throws).
            string detailExSql = ProductProvider.GetSqlText(SqlStr.CreatePMSheetDetailEx);
            if (StringEx.TryStr(detailExSql) != string.Empty)
            {
                foreach (JxcSheetDetailEx detailEx in listDetailEx)
                {
                    cmdList.Add(new CommandInfo { CommandText = detailExSql, Parameters = GetSaleDetailEx(detailEx) });
                }
            }
            return DbHelper.ExecuteSqlTran(JxcReadSqlDb, cmdList);
        }

        /// <summary>
        /// PM counterpart of CheckWMSheetDetail, reading CreatePMSheetDetail instead.
        /// </summary>
        public bool CheckPMSheetDetail()
        {
            string detailSql = ProductProvider.GetSqlText(SqlStr.CreatePMSheetDetail);
            return detailSql != string.Empty;
        }
        #endregion

        #region 普通函数

        /// <summary>
        /// 获取单据号
        /// </summary>
        /// <param name="SheetType"></param>
        /// <returns></returns>
        public string GetSheetNo(string SheetType)
        {
            // Calls the stored procedure with the sheet type and reads the number from the first
            // column of its result.
            SqlDataReader dr = DbHelper.RunProcedure(JxcReadSqlDb, "yh_pr_get_sheetno", 
                                                                new SqlParameter[] { new SqlParameter("@as_sheettype",SheetType) });
            // The using block disposes the reader even on the early return inside the loop.
            using (dr)
            {
                // The loop never goes past the first row: it returns that row's value, so any
                // later rows are ignored.
                while (dr.Read())
                {
                    return dr.GetString(0);
                }
            }
            // Reached only when the procedure returns no rows, so callers get an empty string
            // rather than null.
            return string.Empty;
        }

        /// <summary>
        /// 默认仓库
        /// </summary>
        /// <returns></returns>
        public object GetDefaultStock()
        {
            string sql = ProductProvider.GetSqlText(SqlStr.DefaultStock);
            // Returns the first column of the first row as a raw object, so the caller must
            // convert it.
            return DbHelper.GetSingle(JxcReadSqlDb, sql);
        }
        #endregion

        #region 查询单据

        /// <summary>
        /// 获取订单列表
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public List<JxcSheetMaster> GetOrderList(QueryEntity query)
        {

            string sql = ProductProvider.GetSqlText(SqlStr.OrderInfo);

            // Non-empty filters get a trailing % for prefix matching; for example, SheetNo "PO12"
            // becomes "PO12%". Null or empty filters pass through unchanged. The changed values
            // are written back into the query object the caller passed in.
            if (!string.IsNullOrEmpty(query.SheetNo))
            {
                query.SheetNo = query.SheetNo + "%";
            }
            if (!string.IsNullOrEmpty(query.StoreNo))
            {
                query.StoreNo = query.StoreNo + "%";
            }
            if (!string.IsNullOrEmpty(query.Remark))
            {
                query.Remark = query.Remark + "%";
            }
            // @BeginDate and @EndDate are passed as they are; how they bound the range depends on
            // the statement configured under OrderInfo.
            SqlParameter[] arrParams ={
                                      new SqlParameter("@SheetNo",query.SheetNo),
                                      new SqlParameter("@StoreNo",query.StoreNo),
                                      new SqlParameter("@Remark",query.Remark),
                                      new SqlParameter("@BeginDate",query.BeginDate),
                                      new SqlParameter("@EndDate",query.EndDate),

                                  };
            List<JxcSheetMaster> list = new List<JxcSheetMaster>();
            // The catch only rethrows the exception unchanged, and by then the using block has
            // already disposed the reader.
            try
            {
                using (SqlDataReader dr = DbHelper.ExecuteReader(JxcReadSqlDb, sql, arrParams))
                {
                    while (dr.Read())
                    {
                        // Each row becomes one JxcSheetMaster, so the list keeps the row order
                        // returned by the statement.
                        list.Add(GetModel(dr));
                    }
                }
            }
            catch
            {
                throw;
            }
            return list;
        }

        /// <summary>
        /// 获取销售单列表
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public List<JxcSheetMaster> GetSaleList(QueryEntity query)
        {
            // Uses the same filtering and mapping as GetOrderList, but runs the statement
            // configured under SaleInfo.
            string sql = ProductProvider.GetSqlText(SqlStr.SaleInfo);

            // As in GetOrderList, the trailing % is written into the caller's query object.
            if (!string.IsNullOrEmpty(query.SheetNo))
            {
                query.SheetNo = query.SheetNo + "%";
            }
            if (!string.IsNullOrEmpty(query.StoreNo))
            {
                query.StoreNo = query.StoreNo + "%";
            }
            if (!string.IsNullOrEmpty(query.Remark))
            {
                query.Remark = query.Remark + "%";
            }
            SqlParameter[] arrParams ={
                                      new SqlParameter("@SheetNo",query.SheetNo),
                                      new SqlParameter("@StoreNo",query.StoreNo),
                                      new SqlParameter("@Remark",query.Remark),
                                      new SqlParameter("@BeginDate",query.BeginDate),
                                      new SqlParameter("@EndDate",query.EndDate),

                                  };
            List<JxcSheetMaster> list = new List<JxcSheetMaster>();
            try
            {
                using (SqlDataReader dr = DbHelper.ExecuteReader(JxcReadSqlDb, sql, arrParams))
                {
                    while (dr.Read())
                    {
                        list.Add(GetModel(dr));
                    }
                }
            }
            catch
            {
                throw;
            }
            return list;
        }

        /// <summary>
        /// 从SqlDataReader获取单据格式
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public JxcSheetMaster GetModel(SqlDataReader dr)
        {
            JxcSheetMaster entity = new JxcSheetMaster();
            // Columns are matched by name, not position, so the statement may return them in any
            // order. Columns with no matching case are ignored, and properties with no column keep
            // their defaults.
            for (int i = dr.FieldCount, j = 0; j < i; j++)
            {
                // A switch on strings compares case-sensitively, so a column named "sheetno" would
                // not be copied.
                switch (dr.GetName(j))
                {
                    case "SheetNo":
                        entity.SheetNo = dr[j].TryStr();
                        break;
                    case "SheetDate":
                        entity.SheetDate = dr[j].TryDateTime();
                        break;
                    case "Storeid":
                        // Storeid and DStoreid take the raw column value, so a NULL column arrives
                        // as DBNull instead of being converted.
                        entity.Storeid = dr[j];
                        break;
                    case "DStoreid":
                        entity.DStoreid = dr[j];
                        break;
                    case "TransNo":
                        entity.TransNo = dr[j].TryStr();
                        break;
                    case "VoucherNo":
                        entity.VoucherNo = dr[j].TryStr();
                        break;
                    case "SupcustNo":
                        entity.SupcustNo = dr[j].TryStr();
                        break;
                    case "SheetAmt":
                        entity.SheetAmt = dr[j].TryDec();
                        break;
                    case "Remark1":
                        entity.Remark1 = dr[j].TryStr();
                        break;
                    case "Remark2":
                        entity.Remark2 = dr[j].TryStr();
                        break;
                    case "Remark3":
                        entity.Remark3 = dr[j].TryStr();
                        break;
                    case "Operdate":
                        entity.Operdate = dr[j].TryDateTime();
                        break;
                    case "StoreName":
                        entity.StoreName = dr[j].TryStr();
                        break;
                    case "SupcustName":
                        entity.Remark2 = dr[j].TryStr();
                        break;
                }
            }
            return entity;
        }

        /// <summary>
        /// 获取销售明细
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public List<JxcSheetDetailEx> GetSaleDetailList(string sheetNo)
        {
            // Rows are read by fixed column names: ItemID, SkuID, Quantity, Price and Amount.
            // SqlDataReader throws IndexOutOfRangeException if the statement configured under
            // SaleDetail lacks any of them.
            string sql = ProductProvider.GetSqlText(SqlStr.SaleDetail);

            SqlParameter[] arrParams ={
                                      new SqlParameter("@SheetNo",sheetNo)
                                  };
            List<JxcSheetDetailEx> list = new List<JxcSheetDetailEx>();
            JxcSheetDetailEx entity;
            try
            {
                using (SqlDataReader dr = DbHelper.ExecuteReader(JxcReadSqlDb, sql, arrParams))
                {
                    while (dr.Read())
                    {
                        // Only the item, SKU, quantity, price and amount are filled; SheetNo,
                        // LineNo and the other line fields keep their defaults.
                        entity = new JxcSheetDetailEx
                        {
                            ItemID = dr["ItemID"].TryStr(),
                            SkuId = dr["SkuID"].TryStr(),
                            RealQty= dr["Quantity"].TryDec(),
                            RealPrice= dr["Price"].TryDec(),
                            RealAmt= dr["Amount"].TryDec(),
                        };
                        list.Add(entity);
                    }
                }
            }
            catch
            {
                // Rethrows unchanged; the reader has already been disposed by the using block.
                throw;
            }
            return list;
        }
        /// <summary>
        /// 获取订单明细
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public List<JxcSheetDetailEx> GetOrderDetailList(string sheetNo)
        {
            // Identical to GetSaleDetailList, except that the statement comes from the OrderDetail
            // key, so the same five column names are required.
            string sql = ProductProvider.GetSqlText(SqlStr.OrderDetail);

            SqlParameter[] arrParams ={
                                      new SqlParameter("@SheetNo",sheetNo)
                                  };
            List<JxcSheetDetailEx> list = new List<JxcSheetDetailEx>();
            JxcSheetDetailEx entity;
            try
            {
                using (SqlDataReader dr = DbHelper.ExecuteReader(JxcReadSqlDb, sql, arrParams))
                {
                    while (dr.Read())
                    {
                        entity = new JxcSheetDetailEx
                        {
                            ItemID = dr["ItemID"].TryStr(),
                            SkuId = dr["SkuID"].TryStr(),
                            RealQty= dr["Quantity"].TryDec(),
                            RealPrice= dr["Price"].TryDec(),
                            RealAmt= dr["Amount"].TryDec(),
                        };
                        list.Add(entity);
                    }
                }
            }
            catch
            {
                throw;
            }
            return list;
        }
        #endregion
    }
}
