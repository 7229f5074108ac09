/*
 * Drives several dialogs through their own child controls, found by name, and checks the values
 * each dialog hands back to its caller. Every test shows its dialog before touching its controls,
 * so their handles exist while the values change. Results are read through the dialog's public
 * getters, not from the controls.
 */
using System.Windows.Forms;
using EltaVik.SigmaDrawerStyle;
using EltaVik.UCDraw.UC;
using EltaVikDrawLib;
using Xunit;

namespace UCDraw.Tests
{
    // Dialogs whose answer to their caller follows a rule of their own, driven through their controls.
    public class DialogRuleTests
    {
        /// <summary>
        /// Searches the whole tree under root and takes the first match. A missing name throws
        /// IndexOutOfRangeException and a control of another type throws InvalidCastException, so a
        /// renamed designer field fails the test at once.
        /// </summary>
        private static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true)[0];

        [Fact]
        public void MergeCurveDialogReturnsTheChosenMergeMode()
        {
            using (var dlg = new MergeCurveDialog())
            {
                dlg.Show();
                // Index 3 of the merge list must come back unchanged as MergeTypeNum, so the
                // combo's item order and the numbering of merge modes have to stay aligned.
                Find<ComboBox>(dlg, "mergeType").SelectedIndex = 3;
                Find<CheckBox>(dlg, "deleteOld").Checked = false;
                Assert.Equal(3, dlg.Settings.MergeTypeNum);
                Assert.False(dlg.Settings.DeleteOld);
            }
        }

        [Fact]
        public void DeletionCondinationDialogBuildsTheCondition()
        {
            using (var dlg = new DeletionCondinationDialog())
            {
                // The layer name is set before Show and must survive showing the dialog and every
                // later control change.
                dlg.GetProperty().LayerName = "断层";
                dlg.Show();
                // Index 1 of kind maps to Polygon and index 3 of condition to the text >=门限值, so
                // reordering list items changes what the caller receives.
                Find<ComboBox>(dlg, "kind").SelectedIndex = 1;
                Find<ComboBox>(dlg, "condition").SelectedIndex = 3;
                Find<NumericUpDown>(dlg, "threshold").Value = 2.5m;
                Find<ComboBox>(dlg, "method").SelectedItem = DeletionMethod.Mark;
                var property = dlg.GetProperty();
                Assert.Equal(ConditionDeletionKind.Polygon, property.Kind);
                Assert.Equal(">=门限值", property.ConditionDeletion);
                Assert.Equal(2.5, property.Threshold);
                Assert.Equal(DeletionMethod.Mark, property.Method);
                Assert.Equal("断层", property.LayerName);
            }
        }

        [Fact]
        public void WellDataEditPastesEachValueIntoItsColumn()
        {
            using (var dlg = new EltaVik.UCDraw.WellAndSection.FrmWellDataEdit())
            {
                dlg.SetData(new[] { "name", "x", "y" }, new[] { "井号", "X", "Y" }, new string[0, 3]);
                dlg.Show();
                // On the first line, two spaces and a comma followed by a space each act as one
                // separator, giving three cells. On the second line, the two tabs leave an empty
                // middle cell, so runs of tabs are not merged the way the spaces are.
                Clipboard.SetText("W1  100, 200\nW2\t\t300");
                ((ToolStripItem)dlg.GetType().GetField("PasteMenuItemWellDataDlg", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dlg)).PerformClick();
                Assert.Equal(new object[] { "W1", "100", "200" }, dlg.mDatas.Rows[0].ItemArray);
                Assert.Equal(new object[] { "W2", "", "300" }, dlg.mDatas.Rows[1].ItemArray);
            }
        }

        [Fact]
        public void MeshGenerateFormCountsNodesFromExtentAndStep()
        {
            var geo = new EltaVikXY();
            geo.SetCurrentLayer("数据");
            using (var dlg = new MeshGenerateForm(geo))
            {
                dlg.Show();
                Find<ComboBox>(dlg, "dataLayer").SelectedItem = "数据";
                Find<NumericUpDown>(dlg, "xMin").Value = 0;
                Find<NumericUpDown>(dlg, "xMax").Value = 1000;
                Find<NumericUpDown>(dlg, "yMin").Value = 0;
                Find<NumericUpDown>(dlg, "yMax").Value = 450;
                Find<NumericUpDown>(dlg, "dx").Value = 100;
                Find<NumericUpDown>(dlg, "dy").Value = 100;
                var param = dlg.GetParam();
                // Nodes per axis are the steps over the extent plus one, with a partial step
                // rounded up. For x, 1000 / 100 = 10 steps gives 11 nodes. For y, 450 / 100 = 4.5
                // steps becomes 5 steps and 6 nodes.
                Assert.Equal(11, param.NumX);
                Assert.Equal(6, param.NumY);
                Assert.Equal("数据", param.DataLayer);
                Assert.True(dlg.IsValid());
                // An xMax below xMin leaves an empty extent, which IsValid must refuse.
                Find<NumericUpDown>(dlg, "xMax").Value = -5;
                Assert.False(dlg.IsValid());
            }
        }

        [Fact]
        public void ScaleGuideDialogLinkedAxesTakeTheXScale()
        {
            using (var dlg = new ScaleGuideDialog())
            {
                dlg.Show();
                // The y value of 800 given here is expected to follow xScale to 2000, while the
                // unit codes 1 and 2 pass through untouched.
                dlg.Init(500, 800, 1, 2, true);
                Find<NumericUpDown>(dlg, "xScale").Value = 2000;
                dlg.GetRealLengthAndUnit(out double x, out double y, out int xUnit, out int yUnit);
                Assert.Equal(2000, x);
                Assert.Equal(2000, y);
                Assert.Equal(1, xUnit);
                Assert.Equal(2, yUnit);
                // Changing values does not confirm the dialog, so IsOK stays false.
                Assert.False(dlg.IsOK);
            }
        }

        [Fact]
        public void WellInclinationSettingPicksTheFaultLayerOfTheDrawerLayers()
        {
            using (var dlg = new FrmWellInclinationSetting())
            {
                dlg.Show();
                // Each line is a level, a bar and a path after Layer:\. The expected fault layer
                // is that path with the prefix dropped. BorderLayer stays empty even though a 边界
                // line is present.
                dlg.DrawerLayers = "1|Layer:\\井位\r\n1|Layer:\\构造\\断层\r\n2|Layer:\\边界\r\n";
                Assert.Equal("构造\\断层", dlg.FaultageLayer);
                Assert.Equal(string.Empty, dlg.BorderLayer);
            }
        }
    }
}
