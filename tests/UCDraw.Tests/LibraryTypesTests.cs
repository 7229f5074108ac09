/*
 * Covers three helpers: adding a folder to the process PATH, building the save dialog's format
 * filter, and walking a layer tree with its check states.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EltaVik.UCDraw.Tool;
using EltaVikDrawLib;
using Xunit;

namespace UCDraw.Tests
{
    public class LibraryTypesTests
    {
        [Fact]
        public void GmtFolderIsAddedToPathOnlyOnce()
        {
            // A fresh folder name ensures no earlier PATH entry can match it.
            string dir = Path.Combine(Path.GetTempPath(), "gmt-bin-" + Guid.NewGuid().ToString("N"));
            NativeLibraryPathRegistrar.AddToEnvironmentPath(dir);
            // The same folder with a trailing separator must count as already present.
            NativeLibraryPathRegistrar.AddToEnvironmentPath(dir + Path.DirectorySeparatorChar);

            var entries = Environment.GetEnvironmentVariable("PATH").Split(Path.PathSeparator);
            Assert.Equal(1, entries.Count(e => e.TrimEnd(Path.DirectorySeparatorChar) == dir));
        }

        [Fact]
        public void SaveDialogOffersEveryMapFormatAndKeepsTheCurrentOne()
        {
            using (var dlg = DocHelper.CreateSaveDialog(Path.Combine(Path.GetTempPath(), "map.pcg")))
            {
                foreach (var ext in new[] { "*.kev", "*.pcg", "*.dfd", "*.gdbx", "*.kml", "*.pdf" })
                    Assert.Contains(ext, dlg.Filter.Split('|'));
                Assert.Equal("map.pcg", dlg.FileName);
                // Filter holds description and pattern pairs, and FilterIndex counts from 1. The
                // chosen entry's pattern therefore sits at 2×index−1, so index 2 gives position 3.
                Assert.Equal("*.pcg", dlg.Filter.Split('|')[dlg.FilterIndex * 2 - 1]);
            }
        }

        [Fact]
        public void CheckedLayersAreFoundAmongTheDescendants()
        {
            var root = new TreeNode("图层");
            var a = root.Nodes.Add("A");
            var b = a.Nodes.Add("B");
            root.Nodes.Add("C").SetCheckStatus((int)CheckStatus.Disable);
            b.SetCheckStatus((int)CheckStatus.Selected);

            // The walk leaves the root out and visits A's child B before C.
            var all = root.TraverseTreeNode().ToList();
            Assert.Equal(new[] { "A", "B", "C" }, all.Select(n => n.Text));
            Assert.Equal(new[] { b }, all.Where(n => n.GetCheckStatus() == (int)CheckStatus.Selected));
        }
    }
}
