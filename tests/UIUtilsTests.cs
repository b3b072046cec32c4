using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SavePasswordPDFCS
{
    public class UIUtilsTests
    {
        /// <summary>
        /// The test host has no entry assembly, so Application.ProductName is read from UIUtils's own.
        /// </summary>
        private const string ProductName = "SavePasswordPDFCS";

        [Fact]
        public void FolderGettersCreateNestedFolders()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", root);
            string app = Path.Combine(root, "Contoso Labs", "SavePasswordPDF", "2024");

            Assert.Equal(app, Path.GetFullPath(UIUtils.GetAppFolder()));
            Assert.Equal(Path.Combine(app, "Setting"), Path.GetFullPath(UIUtils.GetSettingFolder()));
            Assert.Equal(Path.Combine(app, "Log"), Path.GetFullPath(UIUtils.GetLogFolder()));
            Assert.Equal(Path.Combine(app, "Data"), Path.GetFullPath(UIUtils.GetDataFolder()));
            Assert.Equal(Path.Combine(app, "Image"), Path.GetFullPath(UIUtils.GetImageFolder()));
            Assert.Equal(new[] { "Data", "Image", "Log", "Setting" },
                Directory.GetDirectories(app).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
        }

        /// <summary>
        /// Runs the call while a timer presses OK on the message box it opens, and returns the
        /// result with the box's caption.
        /// </summary>
        private static Tuple<DialogResult, string> PressOk(Func<DialogResult> show)
        {
            string caption = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box == null) return;
                timer.Stop();
                caption = box.Text;
                box.AcceptButton.PerformClick();
            };
            timer.Start();
            return Tuple.Create(show(), caption);
        }

        [Fact]
        public void MessageBoxesAreTitledByOwner()
        {
            Assert.Equal(Tuple.Create(DialogResult.OK, ProductName),
                PressOk(() => UIUtils.ShowMsg("hello", MessageBoxIcon.Information)));

            // Without a window manager under Xvfb a shown form can't be minimized, so the
            // minimized case comes before the form is shown.
            using (var frm = new Form { Text = "Owner caption", WindowState = FormWindowState.Minimized })
            {
                Assert.Equal(Tuple.Create(DialogResult.OK, ProductName),
                    PressOk(() => UIUtils.ShowMsg(frm, "hello", MessageBoxIcon.Error)));

                frm.WindowState = FormWindowState.Normal;
                frm.Show();
                Assert.Equal(Tuple.Create(DialogResult.OK, "Owner caption"),
                    PressOk(() => UIUtils.ShowMsg(frm, "hello", MessageBoxIcon.Warning)));
            }
        }
    }
}
