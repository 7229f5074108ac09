/*
 * Two WinForms-level tests of result screens. The first checks that the grid expansion dialog's
 * margins and IDW choice, once executed, come back in a new dialog through GridExpansionConfig.xml
 * beside the executable. The second checks that the general progress form closes with OK when its
 * getter returns 100.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELVOLOR.Construction.NewLook.Result;
using Xunit;

namespace UCDraw.Tests
{
    // Screens built on the DevExpress stand-in, driven through their WinForms controls.
    public class DevExpressScreenTests
    {
        /// <summary>
        /// Searches all descendants by name and takes the first match; a name that is not found
        /// gives an empty array, so indexing it throws IndexOutOfRangeException.
        /// </summary>
        private static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true)[0];

        [Fact]
        public void GridExpansionArgKeepsItsSettingsForTheNextDialog()
        {
            string config = Path.Combine(Application.StartupPath, "GridExpansionConfig.xml");
            // The config file is deleted before and after the test so that values from an earlier
            // run cannot stand in for the ones being checked.
            File.Delete(config);
            try
            {
                using (var form = new FrmGridExpansionArg())
                {
                    form.Show();
                    form.LeftMargin = 3;
                    form.TopMargin = 4;
                    // The IDW method is picked by its radio button's text; the second dialog then
                    // reports "IDW" and shows the IDW parameter panel.
                    Find<Control>(form, "rdoInterpMethod").Controls.OfType<RadioButton>().First(r => r.Text == "IDW 参数").Checked = true;
                    Find<TextBox>(form, "txtIdwK").Text = "8";
                    Find<Button>(form, "btnExcute").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }

                using (var again = new FrmGridExpansionArg())
                {
                    again.Show();
                    Assert.Equal(3, again.LeftMargin);
                    Assert.Equal(4, again.TopMargin);
                    Assert.Equal("IDW", again.InterpolationType);
                    Assert.Equal(8, again.IdwK);
                    Assert.True(Find<Control>(again, "pnlIdwParams").Visible);
                }
            }
            finally
            {
                File.Delete(config);
            }
        }

        [Fact]
        public void GeneralProgressEndsWithOkWhenTheGetterReportsDone()
        {
            using (var progress = new FrmGeneralProgress(() => 100, null, "下载中"))
            using (var guard = new System.Windows.Forms.Timer { Interval = 10000 })
            {
                // If the form does not finish within 10 seconds, the timer closes it so the run
                // cannot hang; ShowDialog then returns Cancel and the assert fails.
                guard.Tick += (s, e) => { guard.Stop(); progress.Close(); };
                guard.Start();
                Assert.Equal(DialogResult.OK, progress.ShowDialog());
            }
        }
    }
}
