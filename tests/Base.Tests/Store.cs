/*
 * xUnit collection fixture that, before any test of the "store" collection runs, points GAppInfo's
 * app, log and ParamConfig paths at a new temp folder, writes the config file there and creates
 * the common and per-user sqlite databases. Each test class takes it in its constructor, and
 * PrintTests also uses Dir for its port files.
 */
using System;
using System.IO;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.SqliteDal;
using Xunit;

namespace Base.Tests
{
    /// <summary>
    /// One temporary program folder for all tests: ParamConfig.xml as 003 writes it, setting.db as
    /// ReadSqliteDb (InitCommTable) and a per-user database as ShopReadSqliteDb (InitUserTable).
    /// </summary>
    public class Store
    {
        public string Dir { get; private set; }

        public Store()
        {
            // A GUID in the name gives each run its own folder, so files left by earlier runs are
            // never read.
            Dir = Path.Combine(Path.GetTempPath(), "BaseTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            GAppInfo.AppDir = Dir;
            GAppInfo.LogDir = Dir;
            GAppInfo.ParamConfigFilePath = Path.Combine(Dir, "ParamConfig.xml");
            // Every connection string starts empty; the two sqlite ones are set by the calls that
            // follow.
            File.WriteAllText(GAppInfo.ParamConfigFilePath, "<?xml version=\"1.0\" encoding=\"utf-8\" ?><ApplicationSettings><WebUrl></WebUrl><ConnectionStrings>" +
                "<add name=\"ReadDb\" connectionString=\"\" /><add name=\"ReadSqliteDb\" connectionString=\"\" /><add name=\"ShopReadSqliteDb\" connectionString=\"\" />" +
                "<add name=\"JxcReadSqlDb\" connectionString=\"\" /><add name=\"JxcProductFile\" connectionString=\"\" /></ConnectionStrings></ApplicationSettings>");
            // Each Init call comes after the SetSqliteConn for its connection name: setting.db
            // receives the common tables and user1.db the user tables.
            SqliteProvider.Singleton.Connect.SetSqliteConn(Path.Combine(Dir, "setting.db"), "ReadSqliteDb");
            SqliteProvider.Singleton.Connect.InitCommTable();
            SqliteProvider.Singleton.Connect.SetSqliteConn(Path.Combine(Dir, "user1.db"), "ShopReadSqliteDb");
            SqliteProvider.Singleton.Connect.InitUserTable();
        }
    }

    /// <summary>
    /// Every class tagged "store" shares one Store instance, and xUnit runs tests of the same
    /// collection one after another, not in parallel.
    /// </summary>
    [CollectionDefinition("store")]
    public class StoreCollection : ICollectionFixture<Store> { }
}
