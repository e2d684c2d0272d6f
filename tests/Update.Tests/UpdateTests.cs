/*
 * Runs the updater's UpdateData step against a scratch folder, with no server involved. The
 * constructor builds three things: an "app" folder holding version v1 and a shell script that
 * appends to started.txt each time it runs, a zip holding version v2 plus a sub folder, and
 * AppInfo statics pointing the title, log folder and Update.xml into the scratch folder. Runner
 * stops the form's timer and calls UpdateData directly on the test thread. The success test checks
 * that files were replaced, the temporary files are gone and the program restarted. The error test
 * checks the error picture, an unchanged folder, a log file and a restart.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ALVOFEN.Update;
using Xunit;

namespace Update.Tests
{
    /// <summary>
    /// The updater's steps (FrmUpdate.UpdateData) on a local zip: download, unpack, copy over the program folder,
    /// clean up and restart the program; and the error path of a broken download URL.
    /// </summary>
    public class UpdateTests : IDisposable
    {
        /// <summary>
        /// Unique per instance; xUnit builds a new instance for each test, so each test gets a
        /// fresh folder.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "upd_test_" + Guid.NewGuid().ToString("N"));
        private readonly UpdateFile _file;

        private class Runner : FrmUpdate
        {
            // The form's own timer would start UpdateData a second time once a message loop runs (the error message box).
            public Runner(UpdateFile file) : base(file) { ((System.Windows.Forms.Timer)Field("timerId")).Enabled = false; }
            /// <summary>
            /// Reads a private instance field of FrmUpdate by name; a wrong name makes GetField
            /// return null and the call throw.
            /// </summary>
            private object Field(string name) { return typeof(FrmUpdate).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this); }
            public void Run() { UpdateData(); }
            /// <summary>
            /// The error test compares this image with the UpdateErr resource.
            /// </summary>
            public Image Picture { get { return ((PictureBox)Field("picBack")).BackgroundImage; } }
        }

        public UpdateTests()
        {
            string app = Directory.CreateDirectory(Path.Combine(_dir, "app")).FullName;
            File.WriteAllText(Path.Combine(app, "version.txt"), "v1");
            // The "program" the updater restarts: a script that notes each start.
            File.WriteAllText(Path.Combine(app, "upd_test_app.sh"), "#!/bin/sh\necho started >> started.txt\n");
            // Marks the script executable so the updater can start it directly; this needs a
            // Unix-like host with chmod.
            Process.Start("chmod", "+x " + Path.Combine(app, "upd_test_app.sh")).WaitForExit();
            // CreateDirectory returns "pkg/sub", so one call makes both folders and Parent yields
            // "pkg".
            string pkg = Directory.CreateDirectory(Path.Combine(_dir, "pkg", "sub")).Parent.FullName;
            File.WriteAllText(Path.Combine(pkg, "version.txt"), "v2");
            File.WriteAllText(Path.Combine(pkg, "sub", "new.txt"), "new");
            // The zip's root mirrors the app folder, so copying it overwrites version.txt and adds
            // sub/new.txt.
            ZipFile.CreateFromDirectory(pkg, Path.Combine(_dir, "server.zip"));
            AppInfo.AppTilte = "星云升级程序";
            AppInfo.LogDir = Path.Combine(_dir, "Log");
            AppInfo.UpdateXmlFile = Path.Combine(_dir, "Update.xml");
            // The file must exist so the tests can assert that the updater removes it.
            File.WriteAllText(AppInfo.UpdateXmlFile, "<ApplicationSettings />");
            _file = new UpdateFile { ZipName = Path.Combine(_dir, "1.zip"), DicTemp = Path.Combine(_dir, "1"), AppProName = "upd_test_app.sh", AppProDic = app, WebUrl = new Uri(Path.Combine(_dir, "server.zip")).AbsoluteUri };
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private bool Restarted()
        {
            string marker = Path.Combine(_file.AppProDic, "started.txt");
            // The script runs in another process, so this polls up to 50 times at 100 ms (about 5
            // s) and returns false if the marker never appears.
            for (int i = 0; i < 50 && !File.Exists(marker); i++) Thread.Sleep(100);
            return File.Exists(marker);
        }

        [Fact]
        public void UpdateCopiesTheZipOverTheProgramCleansUpAndRestartsIt()
        {
            new Runner(_file).Run();

            Assert.Equal("v2", File.ReadAllText(Path.Combine(_file.AppProDic, "version.txt")));
            Assert.Equal("new", File.ReadAllText(Path.Combine(_file.AppProDic, "sub", "new.txt")));
            Assert.False(File.Exists(_file.ZipName));
            Assert.False(Directory.Exists(_file.DicTemp));
            Assert.False(File.Exists(AppInfo.UpdateXmlFile));
            Assert.True(Restarted());
        }

        [Fact]
        public void BrokenUrlShowsTheErrorPictureAndLeavesTheProgramFolder()
        {
            // missing.zip is never created, so the download fails.
            _file.WebUrl = new Uri(Path.Combine(_dir, "missing.zip")).AbsoluteUri;
            // ShowError opens a message box on this thread; close it as a user would.
            Thread closer = new Thread(() =>
            {
                // Tries up to 100 times at 300 ms (about 30 s) and returns as soon as one box has
                // been closed.
                for (int i = 0; i < 100; i++)
                {
                    Thread.Sleep(300);
                    try
                    {
                        // The box is found by its caption; FrmUpdate instances are excluded so
                        // only the box is closed.
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == AppInfo.AppTilte && !(f is FrmUpdate));
                        if (box != null && box.Visible)
                        {
                            // Invoke runs Close on the thread that owns the box, which is the test
                            // thread sitting in the message box's loop.
                            box.Invoke(new Action(box.Close));
                            return;
                        }
                    }
                    catch (InvalidOperationException) { }
                }
            }) { IsBackground = true };
            closer.Start();
            Runner runner = new Runner(_file);

            runner.Run();

            // Resources and its properties are internal, so they are read by reflection; only the
            // top-left pixel is compared.
            Color err = ((Bitmap)typeof(FrmUpdate).Assembly.GetType("ALVOFEN.Update.Properties.Resources").GetProperty("UpdateErr", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).GetPixel(0, 0);
            Assert.Equal(err, ((Bitmap)runner.Picture).GetPixel(0, 0));
            // The folder still holds v1 and has no sub folder, so nothing was copied over the
            // program.
            Assert.Equal("v1", File.ReadAllText(Path.Combine(_file.AppProDic, "version.txt")));
            Assert.False(Directory.Exists(Path.Combine(_file.AppProDic, "sub")));
            Assert.False(File.Exists(_file.ZipName));
            Assert.False(File.Exists(AppInfo.UpdateXmlFile));
            // Some file name in the log folder must contain "Exception(".
            Assert.Contains("Exception(", string.Join(",", Directory.GetFiles(AppInfo.LogDir)));
            // The program is restarted on the error path as well.
            Assert.True(Restarted());
        }
    }
}
