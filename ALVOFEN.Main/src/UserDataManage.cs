/*
 * Stores two per-user lists as serialized DataTable files in GAppInfo.UserDir: users in
 * UserList.dt and program plugins in ProgramPlugin.dt. Loading deserializes the table and maps its
 * rows to objects, and saving converts the list to a DataSet and serializes its first table. The
 * plugin list carries an "Add" entry with SoftID "0000000000": GetProgramPluginList appends it
 * when it is missing, and SaveProgramPluginList strips it before writing, so it shows on load but
 * Save does not store it.
 */
using System.Collections.Generic;
using ALVOFEN.Main.Entity;
using ALVOFEN.Base.Comm;
using System.IO;
using ALVOFEN.Utility;
using System.Data;
using ALVOFEN.Base.Entity;

namespace ALVOFEN.Main
{
    class UserDataManage
    {
        /// <summary>
        /// Never returns null. A missing file or a file with no rows gives an empty list.
        /// </summary>
        public static List<UserData> GetUserList()
        {
            List<UserData> listUser = new List<UserData>();
            string file = Path.Combine(GAppInfo.UserDir, "UserList.dt");
            if (File.Exists(file))
            {
                DataTable dt = DataTableToXml.DeserializeDataTable(file);
                if (dt.Rows.Count != 0)
                {
                    listUser = DataSetT.DataTableToIList<UserData>(dt);
                }
            }
            return listUser;
        }

        public static void SaveUserList(List<UserData> listUser)
        {
            string file = Path.Combine(GAppInfo.UserDir, "UserList.dt");
            DataSet ds = DataSetT.ToDataSet<UserData>(listUser);
            DataTableToXml.SerializerDataTable(ds.Tables[0], file);
        }

        //插件集
        public static List<ProgramMenu> GetProgramPluginList()
        {
            List<ProgramMenu> listProgramMenu = new List<ProgramMenu>();
            string file = Path.Combine(GAppInfo.UserDir, "ProgramPlugin.dt");
            if (File.Exists(file))
            {
                DataTable dt = DataTableToXml.DeserializeDataTable(file);
                if (dt.Rows.Count != 0)
                {
                    listProgramMenu = DataSetT.DataTableToIList<ProgramMenu>(dt);
                }
            }
            //如果不存在，增加一个添加按钮
            if (listProgramMenu.Find(m => m.SoftID == "0000000000") == null)
            {
                // It is added at the end, after any stored entries, and the same check runs when
                // the file is missing or empty.
                listProgramMenu.Add(new ProgramMenu() { SoftID = "0000000000", SystemName = "添加" });
            }

            return listProgramMenu;
        }

        public static void SaveProgramPluginList(List<ProgramMenu> listProgramMenu)
        {
            try
            {
                // The "Add" entry is removed from the caller's list itself, so it is never written
                // to the file. Only the first match is removed.
                ProgramMenu addMenu = listProgramMenu.Find(m => m.SoftID == "0000000000");
                if (addMenu != null)
                {
                    listProgramMenu.Remove(addMenu);
                }

                // Removal has already changed the caller's list, so if the write below throws,
                // that list has still lost its "Add" entry.
                string file = Path.Combine(GAppInfo.UserDir, "ProgramPlugin.dt");
                DataSet ds = DataSetT.ToDataSet<ProgramMenu>(listProgramMenu);
                DataTableToXml.SerializerDataTable(ds.Tables[0], file);
            }
            catch
            {
                // A bare rethrow passes the exception on with its original stack trace.
                throw;
            }
        }
    }
}
