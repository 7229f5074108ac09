/*
 * Builds a layer hierarchy in a tree view from the layer names the drawing object returns. The
 * newline-separated list is split and reversed, and each line is split on backslashes and merged
 * under the root "图层", so shared path prefixes reuse one node. Selecting a leaf turns its path
 * back into a "Layer:\..." name and passes it to ChangeLeftNodeHandler.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace UCDraw
{
    public class SimpleLayerTree : TreeView
    {
        //voids
        public SimpleLayerTreeChangeLeftNodeHandler ChangeLeftNodeHandler;

        public SimpleLayerTree()
        {
            InitializeComponent();
        }

        //publics
        public void CreateLayerTree(EltaVikDrawLib.EltaVikXY geo)
        {
            string names = geo.GetLayers(false);

            String[] astr = Regex.Split(names, "\r\n");
            // After reversal, the last listed layer is inserted first.
            Array.Reverse(astr);

            this.Nodes.Clear();
            TreeNode root = new TreeNode("图层");
            root.Name = root.Text;
            this.Nodes.Add(root);
            foreach (String str in astr)
            {
                if (str.Length == 0)
                    continue;
                String[] sa = Regex.Split(str, @"\\");
                this.FillLayerTree(root, sa, 0);
            }
            this.ExpandAll();
        }

        //privates
        private void MakeFullNode(TreeNode curNode, String[] nodeNames, int startIndex)
        {
            if (startIndex < nodeNames.Length)
            {
                TreeNode childNode = new TreeNode(nodeNames[startIndex]);
                childNode.Name = childNode.Text;
                childNode.ImageIndex = 0;
                curNode.Nodes.Add(childNode);
                this.MakeFullNode(childNode, nodeNames, startIndex + 1);
            }
        }

        private void FillLayerTree(TreeNode tnRoot, String[] saLayers, int startIndex)
        {
            for (int i = startIndex; i < saLayers.Length; i++)
            {
                String curLayer = saLayers[i];
                // The "Layer:" segment never becomes a node; GetLayerName adds it back.
                if (curLayer.Equals("Layer:"))
                    continue;
                // At the first segment with no matching child, the rest of the path is built as a
                // new chain. For example, with A present, "A\B\C" adds B under A and C under B. A
                // path that already exists adds nothing.
                int index = tnRoot.Nodes.IndexOfKey(curLayer);
                if (index < 0)
                {
                    this.MakeFullNode(tnRoot, saLayers, i);
                    return;
                }
                else
                {
                    TreeNode tnCurChild = tnRoot.Nodes[index];
                    this.FillLayerTree(tnCurChild, saLayers, i + 1);
                    return;
                }
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.SimpleLayerTree_AfterSelect);
            this.ResumeLayout(false);
        }

        private void SimpleLayerTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Node == null)
                return;
            // Only leaf nodes reach the handler.
            if (e.Node.Nodes.Count != 0)
                return;

            this.ChangeLeftNodeHandler?.Invoke(this.GetLayerName(e.Node));
        }

        private string GetLayerName(TreeNode node)
        {
            string nodeLayer = node.FullPath;
            if (nodeLayer.Length < 3)
                return null;
            // FullPath starts with the two-character root text and a separator, so "图层\A\B"
            // becomes "A\B" and then "Layer:\A\B". The root alone is shorter than three characters
            // and gives null.
            nodeLayer = "Layer:\\" + nodeLayer.Remove(0, 3);
            return nodeLayer;
        }
    }
}
