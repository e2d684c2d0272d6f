namespace ALVOFEN.Update.Properties
{
    using System.Drawing;

    /// <summary>
    /// Strongly typed access to Resources.resx (embedded as ALVOFEN.Update.Properties.Resources.resources).
    /// </summary>
    internal class Resources
    {
        static System.Resources.ResourceManager _rm;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get { return _rm ?? (_rm = new System.Resources.ResourceManager("ALVOFEN.Update.Properties.Resources", typeof(Resources).Assembly)); }
        }

        internal static Bitmap UpdateErr { get { return (Bitmap)ResourceManager.GetObject("UpdateErr"); } }
        internal static Bitmap UpdateSuccess { get { return (Bitmap)ResourceManager.GetObject("UpdateSuccess"); } }
        internal static Bitmap UpdateLoading { get { return (Bitmap)ResourceManager.GetObject("UpdateLoading"); } }
        internal static Bitmap btnStatusClose { get { return (Bitmap)ResourceManager.GetObject("btnStatusClose"); } }
        internal static Bitmap btnStatusMin { get { return (Bitmap)ResourceManager.GetObject("btnStatusMin"); } }
    }
}
