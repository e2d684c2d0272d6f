/*
 * Keeps the skin settings, a background colour and a background image name, on one shared instance
 * that is created eagerly and reached through Singleton.
 */
using ALVOFEN.Base.Entity;
using ALVOFEN.Base.SqliteDal;
using ALVOFEN.Utility;

using System.Windows.Forms;
using ALVOFEN.Base.Properties;
using System.Drawing;
using ALVOFEN.DBUtility;

namespace ALVOFEN.Base.Comm
{
    public class GSkinProvider
    {
        protected static GSkinProvider _Singleton = new GSkinProvider();
        public static GSkinProvider Singleton
        {
            get { return GSkinProvider._Singleton; }
        }

        public Color BackColor { get; set; }

        public string BackImageName { get; set; }       

    }
}
