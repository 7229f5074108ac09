/*
 * Lets the user pick layers from a checkable tree and then asks the drawing object to add a legend
 * for them. The constructor reads the drawing's element range and layer list, builds the tree from
 * backslash-separated layer paths, and fills default width and row values. OK collects the checked
 * nodes, turns their tree paths back into layer names, and calls LegendAdd only when the range and
 * both numbers are usable. SelectedLayers exposes the chosen names after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EltaVikDrawLib;
using EltaVik.UCDraw.Tool;

namespace UCDraw
{
    public partial class LegendDialog : Form
    {
        private readonly EltaVikXY geo = null;
        private List<string> selectLayers = new List<string>();

        /// <summary>
        /// OK replaces the list with a new one, so read this after the dialog closes rather than
        /// keeping an earlier reference.
        /// </summary>
        public List<string> SelectedLayers { get { return selectLayers; } }
        private RectangleD elementsRange = new RectangleD(0, 0, 0, 0);

        public LegendDialog(EltaVikXY geo)
        {
            InitializeComponent();
            if (geo == null)
                throw new ArgumentNullException(nameof(geo));

            this.geo = geo;
            LayerTreeView.NeedTriState = true;
            LayerTreeView.CheckBoxes = true;
            this.LayerTreeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(LayerTreeView_NodeMouseClick);
            this.WidgetTextBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            this.RowsTextBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            // Must run before FillDefaultValue, which derives the default width from this range.
            elementsRange = GetElementsRange();
            LoadLayer();
            FillDefaultValue();
        }

        private RectangleD GetElementsRange()
        {
            DrawerData data = new DrawerData();
            data.OpenXy(geo.GetDrawerXy());
            return data.GetRange();
        }

        private bool IsUnvalidRange(RectangleD rectangle)
        {
            // A left edge at or above 1e100 is treated as having no usable range.
            return rectangle.Left >= 1e100;
        }

        private void FillDefaultValue()
        {
            double width = elementsRange.Width;
            // With no valid range the width falls back to 100, so the box shows 12.50.
            if (IsUnvalidRange(elementsRange))
                width = 100;
            WidgetTextBox.Text = (width / 8).ToString("F2");
            RowsTextBox.Text = "3";
        }

        private void LayerTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {                    
            // Bounds covers only the node's label, so clicking the text toggles the check without
            // doubling the toggle done by the check box itself.
            if (e.Node.Bounds.Contains(e.Location))
                e.Node.Checked = !e.Node.Checked;
        }


        private void LoadLayer()
        {
            string layers = geo.GetLayers(false);
            ResetLayers(layers);
        }

        public void ResetLayers(string layers)
        {
            // Each CRLF-separated line is one layer path; the order is reversed before insertion.
            string[] LayerGroup = System.Text.RegularExpressions.Regex.Split(layers, "\r\n");
            Array.Reverse(LayerGroup);
            LayerTreeView.Nodes.Clear();

            TreeNode tnRoot = new TreeNode("图层");
            // Name is set to Text so IndexOfKey can find nodes by their displayed name.
            tnRoot.Name = tnRoot.Text;
            LayerTreeView.Nodes.Add(tnRoot);
            foreach (string saLayers in LayerGroup)
            {
                if (saLayers.Length == 0)
                    continue;

                // The regex pattern matches one backslash, so "Layer:\A\B" yields "Layer:", "A",
                // "B".
                string[] pvtLayers = System.Text.RegularExpressions.Regex.Split(saLayers, @"\\");

                FillLayerTree(tnRoot, pvtLayers, 0);
            }

            LayerTreeView.UpdateView();
            LayerTreeView.UnselectAll();
            tnRoot.Expand();
        }

        private void FillLayerTree(TreeNode tnRoot, string[] saLayers, int startIndex)
        {
            int index = startIndex;
            for (; index < saLayers.Length; index++)
            {
                string curName = saLayers[index];
                // The "Layer:" prefix segment gets no node of its own.
                if (curName.Equals("Layer:"))
                    continue;

                int nodeIndex = tnRoot.Nodes.IndexOfKey(curName);
                if (nodeIndex < 0)
                {
                    // The first segment not yet present starts a new chain holding it and every
                    // later segment, and the loop stops.
                    MakeFullNode(tnRoot, saLayers, index);
                    break;
                }
                else
                {
                    TreeNode curNode = tnRoot.Nodes[nodeIndex];
                    // An existing node is reused, and matching continues one level down with the
                    // next segment, so duplicate paths add nothing.
                    FillLayerTree(curNode, saLayers, index + 1);
                    break;
                }
            }
        }

        private void MakeFullNode(TreeNode curNode, string[] nodeNames, int startIndex)
        {
            if (startIndex < nodeNames.Length)
            {
                TreeNode nextNode = new TreeNode(nodeNames[startIndex]);
                nextNode.Name = nextNode.Text;
                nextNode.ImageIndex = 0;
                curNode.Nodes.Add(nextNode);
                MakeFullNode(nextNode, nodeNames, startIndex + 1);
            }
        }
      

        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            // Clears the list in place so a caller holding it sees no selection.
            SelectedLayers.Clear();
            this.Close();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;

            selectLayers = LayerTreeView.TraverseTreeView()
                 .Where(node => node.Checked)
                 .Select(node => GetLayerName(node))
                 .ToList();

            // The legend is placed at the range's left and top edges, with the layer names joined
            // by commas; bad numbers skip it silently, and the dialog closes either way.
            if (selectLayers.Count > 0 && !IsUnvalidRange(elementsRange))
            {
                string strLayer = string.Join(",", selectLayers);
                
                if (double.TryParse(WidgetTextBox.Text, out double width) &&
                    int.TryParse(RowsTextBox.Text, out int rows))
                {
                    geo.LegendAdd(elementsRange.Left, elementsRange.Top, width, rows, strLayer);
                }
            }
            this.Close();
        }
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 只允许输入数字和控制字符(如退格键)
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                // 宽度允许输入一个小数点
                string separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                // Only the width box accepts the current culture's decimal separator, and only
                // once; the rows box takes digits only.
                if (sender == WidgetTextBox && e.KeyChar.ToString() == separator && !WidgetTextBox.Text.Contains(separator))
                    return;
                e.Handled = true;
            }
        }

        private string GetLayerName(TreeNode node)
        {
            string strFullPath = node.FullPath;
            // Paths shorter than three characters, such as the two-character root alone, map to
            // null.
            if (strFullPath.Length < 3)
            {
                return null;
            }

            // Drops the root name and its separator, so "图层\A\B" becomes "Layer:\A\B", matching
            // the form that ResetLayers parsed.
            strFullPath = "Layer:\\" + strFullPath.Remove(0, 3);
            return strFullPath;
        }
    }
}
