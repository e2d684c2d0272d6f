/*
 * Searches customer records with LIKE filters and turns each result row into a JxcSupplier.
 * GetList reads the statement configured under SupInfo, widens the filters with wildcards, runs
 * the statement through DbHelper on JxcReadSqlDb and hands each row to GetModel, which copies the
 * columns it recognises by name.
 */
using System.Collections.Generic;

using System.Data.SqlClient ;


using ALVOFEN.DBUtility ;
using ALVOFEN.Main.Entity;
using ALVOFEN.Main.Dal;
using ALVOFEN.Utility;

namespace ALVOFEN.Main.SqlDal
{
    /// <summary>
    /// 客户资料调度类
    /// </summary>
    public class SupplierDal : RepositoryBase
    {
        /// <summary>
        /// 获取客户
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public List<JxcSupplier> GetList(QueryEntity query)
        {
            string sql = ProductProvider.GetSqlText(SqlStr.SupInfo);

            // The number matches as a prefix, while the name and address match anywhere: "S01"
            // becomes "S01%" and "mart" becomes "%mart%". Null or empty filters are left as they
            // are. The widened values are written back into the caller's query object.
            if (!string.IsNullOrEmpty(query.SupcustNo))
            {
                query.SupcustNo = query.SupcustNo + "%";
            }
            if (!string.IsNullOrEmpty(query.SupcustName))
            {
                query.SupcustName = "%" + query.SupcustName + "%";
            }
            if (!string.IsNullOrEmpty(query.Address))
            {
                query.Address = "%" + query.Address + "%";
            }
            SqlParameter[] arrParams ={
                                      new SqlParameter("@SupcustNo",query.SupcustNo),
                                      new SqlParameter("@SupcustName",query.SupcustName),
                                      new SqlParameter("@Address",query.Address)
                                  };
            List<JxcSupplier> list = new List<JxcSupplier>();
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
                // Rethrows unchanged; the reader has already been disposed by the using block.
                throw;
            }
            return list;
        }

        /// <summary>
        /// 从SqlDataReader获取客户格式
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public JxcSupplier GetModel(SqlDataReader dr)
        {
            JxcSupplier supplier = new JxcSupplier();
            // Matching is by exact, case-sensitive column name, so column order does not matter.
            // Unrecognised columns are skipped, and missing ones leave the property at its
            // default.
            for (int i = dr.FieldCount, j = 0; j < i; j++)
            {
                switch (dr.GetName(j))
                {
                    case "SupcustID":
                        supplier.SupcustID = dr[j].TryStr();
                        break;
                    case "SupcustType":
                        supplier.SupcustType = dr[j].TryStr();
                        break;
                    case "SupcustNo":
                        supplier.SupcustNo = dr[j].TryStr();
                        break;

                    case "SupcustName":
                        supplier.SupcustName = dr[j].TryStr();
                        break;
                    case "Address":
                        supplier.Address = dr[j].TryStr();
                        break;
                }
            }
            return supplier;
        }
        
        
    }
}
