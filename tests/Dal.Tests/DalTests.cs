/*
 * Exercises the main data-access layer against files written into a fresh temporary folder.
 * ParamConfig.xml names a product XML file, and ProductProvider.GetSqlText looks up that file's
 * SqlStr entries by id. Before each test the constructor points AppInfo.AppDir at the folder and
 * registers the product file, SQL Server settings and SQLite file with DbConnect. The SQL Server
 * store is checked only for how it fails without a server, while ColumnInfoDal runs against the
 * SQLite file.
 */
using System;
using System.IO;
using ALVOFEN.Main;
using ALVOFEN.Main.Common;
using ALVOFEN.Main.Dal;
using ALVOFEN.Main.Entity;
using ALVOFEN.Main.SqlDal;
using ALVOFEN.Main.SqliteDal;
using System.Collections.Generic;
using Xunit;

namespace Dal.Tests
{
    /// <summary>
    /// 005 on its own: the product (interface) XML file named in ParamConfig.xml, and the SQL Server stores without a server.
    /// </summary>
    public class DalTests
    {
        /// <summary>
        /// A new folder for each instance; xUnit builds one instance per test, so no two tests
        /// share these files.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "daltests-" + Guid.NewGuid().ToString("N"));

        public DalTests()
        {
            Directory.CreateDirectory(_dir);
            AppInfo.AppDir = _dir;
            // The product file holds only the SupInfo statement, so SaleInfo is absent for the
            // throwing test.
            File.WriteAllText(Path.Combine(_dir, "Product_YH.xml"),
                "<Product id=\"YH\" Name=\"示例\" Init=\"\"><Sheet><SqlStr id=\"SupInfo\">select * from t_bd_supcust_info where supcust_no like @SupcustNo</SqlStr></Sheet></Product>");
            // The three connection entries start empty, before the DbConnect calls that follow.
            File.WriteAllText(Path.Combine(_dir, "ParamConfig.xml"),
                "<ApplicationSettings><ConnectionStrings><add name=\"ReadSqliteDb\" connectionString=\"\" /><add name=\"JxcReadSqlDb\" connectionString=\"\" /><add name=\"JxcProductFile\" connectionString=\"\" /></ConnectionStrings></ApplicationSettings>");
            var connect = new DbConnect();
            connect.SetJxcProductFile(Path.Combine(_dir, "Product_YH.xml"));
            connect.SetJxcReadSqlDb("127.0.0.1", "1", "yhpos", "sa", "");
            connect.SetSqliteConn(Path.Combine(_dir, "setting.db"), "ReadSqliteDb");
        }

        [Fact]
        public void GetSqlText_ReadsStatementFromProductFileInParamConfig()
        {
            Assert.Equal("select * from t_bd_supcust_info where supcust_no like @SupcustNo", ProductProvider.GetSqlText(SqlStr.SupInfo));
        }

        [Fact]
        public void GetSqlText_StatementMissingFromProductFile_Throws()
        {
            // SaleInfo has no SqlStr in the product file, and the message names the id in
            // brackets.
            var ex = Assert.Throws<Exception>(() => ProductProvider.GetSqlText(SqlStr.SaleInfo));
            Assert.Contains("[SaleInfo],数据异常", ex.Message);
        }

        [Fact]
        public void SqlServerStores_WithoutServer_FailAndTestConnSaysNo()
        {
            // TestConn answers false instead of throwing, while GetList lets the SqlException
            // through to the caller.
            Assert.False(new DbConnect().TestConn("127.0.0.1", "1", "yhpos", "sa", ""));
            Assert.Throws<System.Data.SqlClient.SqlException>(() => new SupplierDal().GetList(new QueryEntity { SupcustNo = "01" }));
        }
    
        [Fact]
        public void ColumnInfo_UpdateReplacesTheFormsColumns()
        {
            var dal = new ColumnInfoDal();
            dal.CreateTable();
            // The first Update writes two columns and the second writes one. A single row
            // afterwards, the 120-wide SheetDate, shows that Update replaces the form's rows
            // rather than adding to them.
            dal.Update("FrmA", new List<ColumnInfo> { new ColumnInfo { FrmID = "FrmA", ColumnName = "SheetNo", ColumnWidth = 80, ColumnVisible = "1" }, new ColumnInfo { FrmID = "FrmA", ColumnName = "Remark" } });
            dal.Update("FrmA", new List<ColumnInfo> { new ColumnInfo { FrmID = "FrmA", ColumnName = "SheetDate", ColumnWidth = 120, ColumnVisible = "0" } });

            var list = dal.GetList("FrmA");
            Assert.Single(list);
            Assert.Equal("SheetDate", list[0].ColumnName);
            Assert.Equal(120, list[0].ColumnWidth);
        }
    }
}
