/*
 * Opens two editor screens on their own, without a host window, and checks what they show. The
 * colour form's list is compared with its ColorItems over the Z range given to its constructor,
 * and a range typed into the tool strip is applied by calling the button handler directly. The
 * panel test checks where the layer tree sits.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UCDraw.Editor;
using Xunit;

namespace UCDraw.Tests
{
    public class ObjectListViewScreenTests
    {
        [Fact]
        public void PointZColor_ListsColoursOverTheZRange_AndOkReturnsThem()
        {
            using var form = new FrmPointZColor(10, 50);
            form.Show();
            var list = (ListView)form.Controls.Find("olvColors", true)[0];
            ((Button)form.Controls.Find("btnOk", true)[0]).PerformClick();

            var items = form.ColorItems;
            Assert.Equal(10, items.Min(c => c.Z));
            Assert.Equal(50, items.Max(c => c.Z));
            // Each row's text is its Z value with two decimals, in the same order as ColorItems.
            Assert.Equal(items.Select(c => c.Z.ToString("F2")), list.Items.Cast<ListViewItem>().Select(i => i.Text));

            // A range typed into the tool strip is taken by the template button without leaving the box.
            var zMax = (ToolStripTextBox)((ToolStrip)form.Controls.Find("toolStrip1", true)[0]).Items["tstbZMax"];
            // Focus stays in the box while the handler runs, so the new value must be read from
            // the typed text alone.
            zMax.TextBox.Focus();
            zMax.TextBox.Text = "90";
            form.GetType().GetMethod("pbMoveRight_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            Assert.Equal("90.00", list.Items.Cast<ListViewItem>().Last().Text);
        }

        [Fact]
        public void LeftPanel_HoldsTheLayerTreeInItsLayerPage()
        {
            using var panel = new LeftPanel();
            // Single fails unless the navigator holds exactly one page.
            var page = panel.navigatorLeft.Pages.Single();
            Assert.Equal("图层", page.Text);
            Assert.Same(page, panel.layerTree.Parent);
        }
    }
}
