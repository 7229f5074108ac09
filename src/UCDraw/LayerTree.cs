/*
 * Keeps a WinForms tree of the drawing's layers under a single root node "图层" and passes user
 * actions on that tree to DrawViewer and its EltaVik engine. The layer list from
 * DrawViewer.GetLayers is parsed into nodes, and GetLayerName turns a node's FullPath back into
 * the "Layer:\..." name that every engine call takes. A node's display, lock or hide status lives
 * only in its ImageIndex (0, 1 or 2). Status changes on checked nodes go through actionManager so
 * the toolbar undo and redo buttons can reverse them. The context menu runs statistics through
 * GetXml and hands each result string to the host by raising an event.
 */
using DevExpress.XtraGrid;
using EltaVik.UCDraw;
using EltaVik.UCDraw.Tool;
using EltaVik.UCDraw.UC;
using EltaVikDrawLib;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using UCDraw;

namespace UCDraw
{
	public partial class LayerTree : UserControl
	{
		#region 字段和属性

		/// <summary>
		/// Set to Control.DefaultFont in the constructor.
		/// </summary>
		private Font fontDefault;
		/// <summary>
		/// Raised with ("图层", true) each time ResetUpdateLayerTree rebuilds the tree, while the
		/// tree is still inside BeginUpdate.
		/// </summary>
		public event ForceMeshPackEventHandler ForceMeshPack;

		/// <summary>
		/// Undo and redo history for layer status changes: SetCheckedNodeStatus and
		/// SetNodeStatus(List) push ActionLayerState objects through Do, and its ActionChanged
		/// event swaps the toolbar icons in OnActionChanged.
		/// </summary>
		private readonly ActionManager actionManager;

		/// <summary>
		/// Volume statistics dialog built in the constructor; its VolumnEvent is wired to
		/// GetXmlVolumn, so the volume menu item only shows the dialog and the statistic runs from
		/// the dialog's callback.
		/// </summary>
		public UCDraw.Drawtool.CurveSurfaceSelectDialog curveSurface { get; set; } = null;

		#endregion

		/// <summary>
		/// Active layer node, drawn with a red ForeColor; SetCurrentLayer and ActiveNode restore
		/// the previous node's colour before replacing it, and the rename handler compares against
		/// it to keep the engine's current layer in step.
		/// </summary>
		private TreeNode currentNode = null;
		/// <summary>
		/// Flips on every check-all click and decides between SelectAll and UnselectAll; it is not
		/// recomputed from the real check marks, so checks made by hand between clicks do not
		/// change what the next click does.
		/// </summary>
		private bool allChecked = false;

		#region 构造函数

		/// <summary>
		/// Runs InitializeComponent first, so the settings below replace the designer's values
		/// (designer scaling of 192 becomes 196, and NeedTriState true becomes false).
		/// </summary>
		public LayerTree()
		{
			InitializeComponent();

			// Keyboard shortcuts for status changes are handled in KeyDownHandler while the tree
			// has focus.
			treeView.KeyDown += new KeyEventHandler(KeyDownHandler);
			actionManager = new ActionManager();
			// Keeps the undo and redo icons matching the history after every Do, Undo or Redo.
			actionManager.ActionChanged += new ActionChangedHandler(OnActionChanged);
			this.AutoScaleDimensions = new SizeF(196f, 196f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.treeView.NeedTriState = false;
			this.DoubleBuffered = true;
			this.fontDefault = Control.DefaultFont;
			this.curveSurface = new UCDraw.Drawtool.CurveSurfaceSelectDialog();
			// Choosing a surface in the dialog calls GetXmlVolumn with the surface mode the dialog
			// passes.
			this.curveSurface.VolumnEvent += GetXmlVolumn;
			treeView.Layout += new LayoutEventHandler(TreeView_Layout);
			this.treeView.AllowDrop = true;
			// A drop inside the tree reaches OnTreeNodeDrag, which tells the engine about the move
			// and re-sorts the layers.
			treeView.TreeNodeDragEvent += OnTreeNodeDrag;
		}

		/// <summary>
		/// Only the images change between the active and grey versions; the buttons stay enabled,
		/// and a click with an empty history is passed to actionManager as it is.
		/// </summary>
		private void OnActionChanged()
		{
			if (actionManager.CanUndo())
				tsbViewUndo.Image = EltaVik.UCDraw.Properties.Resources.hutui;
			else
				tsbViewUndo.Image = EltaVik.UCDraw.Properties.Resources.hutuihui;

			if (actionManager.CanRedo())
				tsbViewRedo2.Image = EltaVik.UCDraw.Properties.Resources.fanghutui;
			else
				tsbViewRedo2.Image = EltaVik.UCDraw.Properties.Resources.fanghutuihui;
		}

		private void TreeView_Layout(object sender, LayoutEventArgs e)
		{
		}

		/// <summary>
		/// Adds a host command to the context menu from a backslash path; for example
		/// "Tools\Export" finds or creates the top-level item "Tools" and the sub-item "Export"
		/// under it, and attaches the handler only to the last segment. Items are matched by exact
		/// Text. Calling it twice with the same path adds a second Click handler to the same item.
		/// </summary>
		public void InsertCommand(string text, EventHandler handler)
		{
			var texts = text.Split('\\');
			ToolStripMenuItem parent = null;
			for (int i = 0; i < texts.Length; i++)
			{
				if (i == 0)
				{

					foreach (ToolStripItem toolItem in this.cmsLayerMenu.Items)
					{
						if (toolItem.Text.Equals(texts[i]))
						{
							// If an item with this text is not a ToolStripMenuItem, the cast
							// yields null and a new item is created beside it.
							parent = toolItem as ToolStripMenuItem;
							break;
						}
					}
					if (parent == null)
					{
						parent = new ToolStripMenuItem();
						parent.Text = texts[i];
						// Index 4 is just after the three style items and the hidden tsSepCustom
						// separator; each new top-level item goes in at that index, so items added
						// later appear above those added earlier.
						this.cmsLayerMenu.Items.Insert(4, parent);
					}

					if (i == texts.Length - 1)
					{
						SetItemEvent(handler, parent);
					}
				}
				else
				{
					ToolStripMenuItem itemSub = null;
					foreach (ToolStripItem toolItem in parent.DropDownItems)
					{
						if (toolItem.Text.Equals(texts[i]))
						{
							itemSub = toolItem as ToolStripMenuItem;
							break;
						}
					}

					if (itemSub == null)
					{
						itemSub = new ToolStripMenuItem();
						itemSub.Text = texts[i];
						parent.DropDownItems.Add(itemSub);
					}

					if (i == texts.Length - 1)
					{
						SetItemEvent(handler, itemSub);
					}

					parent = itemSub;
				}
			}
			// Shown once any custom command exists, to set the inserted commands apart from the
			// style items.
			this.tsSepCustom.Visible = true;
		}

		/// <summary>
		/// Wraps the handler so it receives LayerElementsArgs for CurrentNode, the active red node,
		/// not the right-clicked selection. The args carry the layer name, the status cast to int
		/// and the node's Checked value. A click does nothing while no node is active, and a null
		/// handler leaves the item without a Click subscription.
		/// </summary>
		private void SetItemEvent(EventHandler handler, ToolStripMenuItem itemSub)
		{
			if (handler != null)
				itemSub.Click += (sender, ex) =>
				{
					if (CurrentNode == null) return;
					var layerName = GetLayerName(CurrentNode);
					var nodeState = (int)GetNodeStatus(CurrentNode);
					handler?.Invoke(sender, new LayerElementsArgs(layerName, nodeState, CurrentNode.Checked));
				};
		}

		#endregion

		#region 操作主控件的行为

		/// <summary>
		/// Depth-first, pre-order search that compares the whole FullPath case-insensitively, so
		/// "图层\a" matches a node whose path is "图层\A"; the first match in pre-order wins and null
		/// means no node matched.
		/// </summary>
		private TreeNode FindNode(TreeNode tnParent, string strValue)
		{
			if (tnParent == null) return null;
			if (string.Equals(tnParent.FullPath, strValue, StringComparison.OrdinalIgnoreCase))
			{
				return tnParent;
			}

			TreeNode treeNode = null;
			foreach (TreeNode tn in tnParent.Nodes)
			{
				treeNode = FindNode(tn, strValue);
				if (treeNode != null) break;
			}
			return treeNode;
		}

		/// <summary>
		/// Expands every ancestor of the node but not the node itself, so the node becomes visible
		/// without showing its own children.
		/// </summary>
		private void Expand2Node(TreeNode node)
		{
			var parent = node.Parent;
			if (parent != null)
			{
				parent.Expand();
				Expand2Node(parent);
			}
		}

		public void SelectLayer(string layerName)
		{
			// Replace removes every occurrence of "Layer:\" and matches case; this only selects
			// the node and neither activates it nor informs the engine.
			var name = layerName.Replace("Layer:\\", string.Empty);
			var node = this.FindNode(this.treeView.Nodes[0], "图层\\" + name);
			if (node == null)
			{
				return;
			}
			this.treeView.SelectedNode = node;
		}

		/// <summary>
		/// Makes the named layer the active node and reports it back to the engine: "Layer:\A\B"
		/// loses its prefix and is searched as "图层\A\B", and a name that is only "\" after the
		/// prefix selects the root. Unknown names leave the tree unchanged.
		/// </summary>
		public void SetCurrentLayer(string layerName)
		{
			var rootName = "Layer:\\";
			if (layerName.StartsWith(rootName, StringComparison.OrdinalIgnoreCase))
			{
				layerName = layerName.Substring(rootName.Length);
			}
			TreeNode node;
			if (layerName == @"\")
			{
				node = FindNode(this.treeView.Nodes[0], "图层");
			}
			else
			{
				node = FindNode(this.treeView.Nodes[0], "图层\\" + layerName);
			}
			if (node == null)
			{
				return;
			}
			if (currentNode != null)
			{
				currentNode.ForeColor = Color.Black;
			}
			currentNode = node;
			currentNode.ForeColor = Color.Red;
			treeView.UnselectAll();
			Expand2Node(currentNode);
			treeView.SelectedNode = currentNode;
			// ActiveNode sets this same node's colour back to ForeColor and then red again,
			// selects it, and calls DrawViewer.SetCurrentLayer and LayerActiveEvent.
			ActiveNode(currentNode);
		}

		public void ResetLayers(string layers)
		{
			// Skips the rebuild when IsSame finds the leaves already match, so the expanded state
			// and checks survive a repeated load.
			if (IsSame(layers)) return;
			if (!IsHandleCreated)
			{
				// Before the handle exists BeginInvoke cannot be used, so the tree is built
				// directly on the calling thread.
				this.ResetUpdateLayerTree(layers);
			}
			else if (InvokeRequired)
			{
				// BeginInvoke is asynchronous: from a worker thread this returns before the tree
				// is rebuilt.
				BeginInvoke(new Action(() =>
					{
						this.ResetUpdateLayerTree(layers);
					}));
			}
			else
			{
				this.ResetUpdateLayerTree(layers);
			}
		}

		public TreeNode GetLayerNodes()
		{
			// TreeNode.Clone copies the whole subtree, so a caller can change the result without
			// touching the tree shown here.
			if (this.treeView.Nodes.Count > 0)
				return (TreeNode)this.treeView.Nodes[0].Clone();
			else return null;
		}

		/// <summary>
		/// Parses CRLF-separated layer lines, each a backslash path whose first segment may carry a
		/// "status|" prefix, and rebuilds the tree from scratch between BeginUpdate and EndUpdate.
		/// </summary>
		private void ResetUpdateLayerTree(string layers)
		{
			treeView.BeginUpdate();
			try
			{
				string[] layerGroups = Regex.Split(layers, "\r\n");
				// New siblings are appended with Nodes.Add, so reversing the lines shows them in
				// reverse input order: lines X then Y give Y above X.
				Array.Reverse(layerGroups);

				this.treeView.Nodes.Clear();
				TreeNode nodeRoot = new TreeNode("图层");
				nodeRoot.Name = nodeRoot.Text;
				this.treeView.Nodes.Add(nodeRoot);
				foreach (var layer in layerGroups)
				{
					if (layer.Length == 0)
						continue;
					// The regex pattern is one literal backslash; "1|Layer:\A\B" becomes
					// ["1|Layer:", "A", "B"].
					var array = Regex.Split(layer, @"\\");
					var statusIndex = array[0].IndexOf('|');
					if (statusIndex == -1)
					{
						// Without a status prefix only array[1] is used, so "Layer:\A\B" adds just
						// "A" with Display status.
						this.FillLayerTree(nodeRoot, new[] { array[1] }, 0, LayerStatus.Display);
					}
					else
					{
						var stateText = array[0].Substring(0, statusIndex);
						array[0] = array[0].Remove(0, statusIndex + 1);
						// For "1|Layer:\A\B" the state text is "1" and array[0] becomes "Layer:",
						// which FillLayerTree skips; A and B are created and B gets status 1. A
						// non-numeric prefix makes Convert.ToInt32 throw a FormatException, and
						// EndUpdate still runs.
						this.FillLayerTree(nodeRoot, array, 0, (LayerStatus)Convert.ToInt32(stateText));
					}
				}
				nodeRoot.EnsureVisible();
				ForceMeshPack?.Invoke("图层", true);
				// The root always ends up with the Display image, whatever FillLayerTree gave it.
				this.SetNodeStatus(nodeRoot, LayerStatus.Display);
			}
			finally
			{
				treeView.EndUpdate();
			}
		}

		/// <summary>
		/// Walks down the path and reuses children whose Text matches case-insensitively. Nodes
		/// created on the way get Display, and only the last segment's node receives status. An
		/// intermediate node that already existed keeps its status. When every segment is skipped,
		/// tnCur stays the root and the status lands on the root.
		/// </summary>
		private void FillLayerTree(TreeNode tnRoot, string[] saLayers, int startIndex, LayerStatus status)
		{
			TreeNode tnCur = tnRoot;
			for (int i = startIndex; i < saLayers.Length; ++i)
			{
				string sLayer = saLayers[i];
				if (sLayer.Equals("Layer:")) continue;
				if (sLayer.Length == 0)
				{
					continue;
				}
				TreeNode tnLayer = null;
				foreach (TreeNode node in tnCur.Nodes)
				{
					if (string.Equals(node.Text, sLayer, StringComparison.OrdinalIgnoreCase))
					{
						tnLayer = node;
						break;
					}
				}
				if (tnLayer == null)
				{
					tnLayer = new TreeNode(sLayer);
					tnLayer.Name = sLayer;
					SetNodeStatus(tnLayer, LayerStatus.Display);
					tnCur.Nodes.Add(tnLayer);
				}
				tnCur = tnLayer;
			}
			SetNodeStatus(tnCur, status);
		}

		/// <summary>
		/// Creates a fresh chain of nodes without checking for existing names, inserting each at
		/// index 0 of its parent; only the deepest node gets status, and the others keep ImageIndex
		/// 0 (Display).
		/// </summary>
		private void MakeFullNode(TreeNode curNode, string[] nodeNames, int startIndex, LayerStatus status)
		{
			if (startIndex < nodeNames.Length)
			{
				var node = new TreeNode(nodeNames[startIndex]);
				node.Name = node.Text;
				node.ImageIndex = 0;
				curNode.Nodes.Insert(0, node);
				if (startIndex == nodeNames.Length - 1)
				{
					SetNodeStatus(node, status);
				}
				MakeFullNode(node, nodeNames, startIndex + 1, status);
			}
		}

		/// <summary>
		/// Compares the tree's leaves with the input lines. Leaves are formatted as
		/// "&lt;LayerStatus name&gt;|&lt;FullPath&gt;", and each input line has "Layer:" replaced
		/// by "图层:". Both arrays are sorted and compared ordinally, element by element, so true
		/// needs exactly equal strings and counts. Empty input, an empty tree, a null DrawViewer or
		/// any line no longer than "Layer:" gives false.
		/// </summary>
		private bool IsSame(string layerNames)
		{
			if (this.treeView.Nodes == null || this.treeView.Nodes.Count == 0 || string.IsNullOrEmpty(layerNames))
				return false;
			var list = new List<string>();
			TraverseLeftNode(this.treeView.Nodes[0], list);
			if (list.Count == 0) return false;
			string[] treeFullPaths = list.ToArray();
			Array.Sort(treeFullPaths);

			if (this.DrawViewer == null) return false;
			string[] fileLayers = layerNames.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			if (fileLayers == null) return false;
			for (var i = 0; i < fileLayers.Length; i++)
			{
				if (fileLayers[i].Length <= "Layer:".Length)
					return false;
				fileLayers[i] = fileLayers[i].Replace("Layer:", "图层:");
			}
			Array.Sort(fileLayers);
			if (treeFullPaths.Length != fileLayers.Length) return false;
			for (int i = 0; i < treeFullPaths.Length; i++)
			{
				if (treeFullPaths[i] != fileLayers[i]) return false;
			}
			return true;
		}

		/// <summary>
		/// Collects only leaves; a root with no children counts as a leaf, and intermediate nodes
		/// contribute nothing.
		/// </summary>
		private void TraverseLeftNode(TreeNode tnParent, List<string> fullPaths)
		{
			if (tnParent == null) return;

			if (tnParent.Nodes.Count == 0)
			{
				fullPaths.Add($"{GetNodeStatus(tnParent)}|{tnParent.FullPath}");
			}
			else
			{
				foreach (TreeNode child in tnParent.Nodes)
				{
					TraverseLeftNode(child, fullPaths);
				}
			}
		}

		/// <summary>
		/// 加载图层列表
		/// </summary>
		public string LoadLayerTree()
		{
			// Without a DrawViewer, ResetLayers(string.Empty) fails IsSame and rebuilds a tree
			// holding only the root, since the single empty line is skipped. Otherwise the
			// viewer's layers are loaded and its current layer is made active; the returned name
			// is whatever GetCurrentLayer gave.
			if (this.DrawViewer == null)
			{
				this.ResetLayers(string.Empty);
				return string.Empty;
			}

			string layers = this.DrawViewer.GetLayers(true);
			string currentLayerName = this.DrawViewer.GetCurrentLayer();
			this.ResetLayers(layers);
			this.SetCurrentLayer(currentLayerName);

			return currentLayerName;
		}

		private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
		{

		}

		private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			// Only a left double-click activates the node; BeforeLabelEdit and LabelEdit handle
			// editing separately.
			if (e.Button == MouseButtons.Left)
			{
				ActiveNode(e.Node);
			}
		}

		/// <summary>
		/// Raised by ActiveNode and by the rename handler with the full "Layer:\..." name of the
		/// layer that became current.
		/// </summary>
		public NodeActived LayerActiveEvent { get; set; }

		public DrawViewer DrawViewer { get; set; }

		/// <summary>
		/// The setter only stores the node: it does not recolour it, select it or inform the
		/// engine, unlike ActiveNode.
		/// </summary>
		public TreeNode CurrentNode
		{
			get => currentNode;
			set
			{
				currentNode = value;
			}
		}

		/// <summary>
		/// Exposes the inner tree so hosts can read nodes or hook its events.
		/// </summary>
		public TreeView TreeControl => this.treeView;

		/// <summary>
		/// layerName is the path below the root, with or without the "Layer:\" prefix. Unknown
		/// names are ignored.
		/// </summary>
		private void ActiveNode(string layerName)
		{
			// An empty tree has no Nodes[0] to search, so the call returns early.
			if (this.treeView.Nodes.Count == 0)
			{
				return;
			}
			var rootName = "Layer:\\";
			if (layerName?.StartsWith(rootName, StringComparison.OrdinalIgnoreCase) == true)
			{
				layerName = layerName.Substring(rootName.Length);
			}
			// For "Layer:\A\B" the search path is "图层\A\B"; a name without the prefix is used as
			// it is.
			var node = FindNode(this.treeView.Nodes[0], "图层\\" + layerName);
			if (node == null)
			{
				return;
			}
			ActiveNode(node);
		}

		/// <summary>
		/// The previous node returns to this control's ForeColor, whereas SetCurrentLayer uses
		/// Black. For the root, GetLayerName returns null ("图层" is shorter than 3 characters), so
		/// the root is coloured and selected but the engine and LayerActiveEvent are not told.
		/// </summary>
		private void ActiveNode(TreeNode node)
		{
			if (currentNode != null)
			{
				currentNode.ForeColor = this.ForeColor;
			}
			currentNode = node;
			currentNode.ForeColor = Color.Red;
			this.treeView.SelectedNode = currentNode;
			var name = GetLayerName(node);
			if (string.IsNullOrWhiteSpace(name)) return;

			this.DrawViewer.SetCurrentLayer(name);
			LayerActiveEvent?.Invoke(name);
		}
		#endregion


		#region 图层显示状态
		/// <summary>
		/// Sets the checked nodes to Display through an undoable action, redraws, then raises
		/// NodeViewToggleEvent with an empty layer name, meaning the change covers the checked set.
		/// </summary>
		private void tsbViewEdit_Click(object sender, EventArgs e)
		{
			if (treeView.Nodes.Count == 0)
				return;
			var status = LayerStatus.Display;
			this.SetCheckedNodeStatus(treeView.Nodes[0], status);
			this.DrawViewer.Redraw();
			NodeViewToggleEvent?.Invoke(string.Empty, status);
		}

		/// <summary>
		/// Same as the Display button but with Lock; this button raises no NodeViewToggleEvent.
		/// </summary>
		private void tsbViewNotEdit_Click(object sender, EventArgs e)
		{
			if (this.treeView.Nodes.Count == 0)
				return;
			var status = LayerStatus.Lock;
			this.SetCheckedNodeStatus(treeView.Nodes[0], status);
			this.DrawViewer.Redraw();
		}

		private void tsbNotViewNotEdit_Click(object sender, EventArgs e)
		{
			if (this.treeView.Nodes.Count == 0)
				return;
			var status = LayerStatus.Hide;
			this.SetCheckedNodeStatus(treeView.Nodes[0], status);
			this.DrawViewer.Redraw();
			NodeViewToggleEvent?.Invoke(string.Empty, status);
		}

		/// <summary>
		/// 将选中状态的所有节点(包括自身)的状态修改为指定状态
		/// </summary>
		private void SetCheckedNodeStatus(TreeNode node, LayerStatus status)
		{
			// Gathers the node and the nodes from TraverseTreeNode, keeps those whose check status
			// is Selected and that have a layer name, which leaves out the root. The list goes to
			// actionManager even when empty.
			if (node == null) return;
			var list = new List<TreeNode>(node.TraverseTreeNode());
			list.Insert(0, node);
			var listOfLayer = list.Where(selectedNode => selectedNode.GetCheckStatus() == (int)CheckStatus.Selected)
				.Where(selectedNode => !string.IsNullOrWhiteSpace(GetLayerName(selectedNode))).ToList();

			actionManager.Do(new ActionLayerState(this, listOfLayer, status));
		}

		/// <summary>
		/// Matches nodes by their full "Layer:\..." names, so callers must pass names in
		/// GetLayerName's form; a null or empty list records nothing. Nodes[0] must exist.
		/// </summary>
		public void SetNodeStatus(List<string> layerList, LayerStatus status)
		{
			if (layerList == null || layerList.Count == 0)
				return;
			var list = new List<TreeNode>(this.treeView.Nodes[0].TraverseTreeNode());
			var listOfLayer = list.Where(selectedNode => layerList.Contains(GetLayerName(selectedNode))).ToList();
			actionManager.Do(new ActionLayerState(this, listOfLayer, status));
		}

		/// <summary>
		/// 将树形结构中所有状态为status的节点选中
		/// </summary>
		private void CheckedNodeByStatus(TreeNode node, LayerStatus status)
		{
			// Only adds checks and never clears them, so each quick-select handler calls
			// UnselectAll first.
			if (node == null) return;

			if (status == GetNodeStatus(node))
				node.SetCheckStatus((int)CheckStatus.Selected);

			foreach (TreeNode subNode in node.Nodes)
			{
				CheckedNodeByStatus(subNode, status);
			}
		}

		/// <summary>
		/// Status is kept only as the image index: Display gives 0, Lock 1, Hide 2, and any other
		/// value 0. Both the normal and the selected image are set so the icon does not change on
		/// selection.
		/// </summary>
		public void SetNodeStatus(TreeNode node, LayerStatus status)
		{
			if (status == LayerStatus.Display)
			{
				node.ImageIndex = 0;
				node.SelectedImageIndex = 0;
			}
			else if (status == LayerStatus.Lock)
			{
				node.ImageIndex = 1;
				node.SelectedImageIndex = 1;
			}
			else if (status == LayerStatus.Hide)
			{
				node.ImageIndex = 2;
				node.SelectedImageIndex = 2;
			}
			else
			{
				node.ImageIndex = 0;
				node.SelectedImageIndex = 0;
			}
		}

		/// <summary>
		/// Inverse of SetNodeStatus: index 0, 1 or 2 gives Display, Lock or Hide, and any other
		/// index gives None. A node set to None comes back as Display because it was stored as 0.
		/// </summary>
		public LayerStatus GetNodeStatus(TreeNode node)
		{
			var status = LayerStatus.None;
			if (node.ImageIndex == 0)
			{
				status = LayerStatus.Display;
			}
			else if (node.ImageIndex == 1)
			{
				status = LayerStatus.Lock;
			}
			else if (node.ImageIndex == 2)
			{
				status = LayerStatus.Hide;
			}
			return status;
		}

		/// <summary>
		/// Drops the first 3 characters, which are "图层" plus the separator: "图层\A\B" becomes
		/// "Layer:\A\B". The root's path "图层" is shorter than 3, so it returns null, and every
		/// caller that needs a layer gets null for the root.
		/// </summary>
		public string GetLayerName(TreeNode node)
		{
			var fullPath = node.FullPath;
			if (fullPath.Length < 3)
			{
				return null;
			}
			fullPath = "Layer:\\" + fullPath.Remove(0, 3);
			return fullPath;
		}
		#endregion


		#region 快速选择图层

		private void tsbCheckAll_Click(object sender, EventArgs e)
		{
			if (!allChecked)
			{
				// SelectAll and UnselectAll belong to TriStateTreeView; the toggle follows
				// allChecked, not the current check marks.
				this.treeView.SelectAll();
			}
			else
			{
				this.treeView.UnselectAll();
			}
			allChecked = !allChecked;
		}

		private void tsbCheckLock_Click(object sender, EventArgs e)
		{
			// Clears every check so that only nodes with Lock status end up checked; Nodes[0] must
			// exist.
			this.treeView.UnselectAll();
			CheckedNodeByStatus(treeView.Nodes[0], LayerStatus.Lock);
			this.treeView.UpdateView();
		}

		private void tsbCheckUnlock_Click(object sender, EventArgs e)
		{
			this.treeView.UnselectAll();
			CheckedNodeByStatus(treeView.Nodes[0], LayerStatus.Display);
			this.treeView.UpdateView();
		}

		private void tsbCheckHide_Click(object sender, EventArgs e)
		{
			this.treeView.UnselectAll();
			CheckedNodeByStatus(treeView.Nodes[0], LayerStatus.Hide);
			this.treeView.UpdateView();
		}

		/// <summary>
		/// A click on the split button's main part acts like the "全选" item.
		/// </summary>
		private void drpCheckAll_ButtonClick(object sender, EventArgs e)
		{
			this.tsbCheckAll_Click(sender, e);
		}

		#endregion

		#region 添加节点

		/// <summary>
		/// 生成新层名
		/// </summary>
		private string NewLayerName(TreeNode parentNode)
		{
			// Tries "新图层1", "新图层2" and so on and returns the first one that no direct child has as
			// its Name key. Renaming changes Text but not Name, so a renamed node still reserves
			// its original key and not its new label.
			for (int i = 1; i < int.MaxValue; i++)
			{
				var nameNew = "新图层" + i.ToString();
				var sames = parentNode.Nodes.Find(nameNew, false);
				if (sames.Length == 0)
				{
					return nameNew;
				}
			}
			throw new NoAvailableNameException("无可用的图层名称");
		}

		private void tspAddChildNode_ButtonClick(object sender, EventArgs e)
		{
			// The new layer becomes the first child of the selected node; nothing happens with no
			// selection.
			var parentNode = this.treeView.SelectedNode;
			if (parentNode == null) return;

			AddNewNode(parentNode, NewLayerName(parentNode));
		}

		private void tsbAddChildNode_Click(object sender, EventArgs e)
		{
			this.tspAddChildNode_ButtonClick(sender, e);
		}

		private void tsbAddNextNode_Click(object sender, EventArgs e)
		{
			// The new layer goes right after the selected node among its siblings; the root has no
			// parent, so nothing is added for it.
			if (this.treeView.SelectedNode == null) return;
			var parentNode = this.treeView.SelectedNode.Parent;
			if (parentNode == null) return;
			var newName = NewLayerName(parentNode);
			AddNewNode(parentNode, newName, this.treeView.SelectedNode.Index + 1);
		}

		/// <summary>
		/// Adds the node and its engine layer together: the node starts with Display image and
		/// Disable check status, FindAddLayer registers its "Layer:\..." name, and ActiveNode makes
		/// it the current layer. Nothing happens without a DrawViewer.
		/// </summary>
		private void AddNewNode(TreeNode parentNode, string nodeName, int insertIndex = 0)
		{
			if (this.DrawViewer == null) return;
			var newNode = new TreeNode(nodeName);
			newNode.Name = newNode.Text;
			newNode.ImageIndex = 0;
			newNode.SetCheckStatus((int)CheckStatus.Disable);
			parentNode.Nodes.Insert(insertIndex, newNode);
			this.treeView.UpdateView();
			parentNode.Expand();

			var layerName = this.GetLayerName(newNode);
			this.DrawViewer.FindAddLayer(layerName, false);
			ActiveNode(newNode);
		}

		#endregion

		#region 删除节点

		private void tspDeleteLayer_ButtonClick(object sender, EventArgs e)
		{
			// Deletes the checked layers (see DeleteSelectedNodes), not the selected node, and
			// redraws.
			if (this.DrawViewer == null) return;
			DeleteSelectedNodes();
			this.DrawViewer.Redraw();
		}

		private void tsbDeleteLayerNull_Click(object sender, EventArgs e)
		{
			if (DrawViewer == null) return;
			// The engine decides which layers are empty; on success the whole tree is rebuilt from
			// the viewer, since several nodes at any depth may have gone.
			bool ok = DrawViewer.DeleteLayerEmpty();
			if (ok)
			{
				LoadLayerTree();
			}
		}

		/// <summary>
		/// Inserting at index 0 while visiting in pre-order leaves the list in reverse: root R with
		/// child A gives [A, R].
		/// </summary>
		private void GetNodeByCheckStatus(TreeNode node, int checkStatus, List<TreeNode> nodes)
		{
			if (node == null) return;

			if (node.GetCheckStatus() == checkStatus)
				nodes.Insert(0, node);

			foreach (TreeNode subNode in node.Nodes)
			{
				GetNodeByCheckStatus(subNode, checkStatus, nodes);
			}
		}

		/// <summary>
		/// Pre-order names of the node and all its descendants, with duplicates skipped; the root
		/// gives a null name.
		/// </summary>
		private void GetLayersWithChild(TreeNode node, List<string> layerNames)
		{
			if (node == null) return;
			var layerName = GetLayerName(node);
			if (!layerNames.Contains(layerName))
				layerNames.Add(layerName);

			foreach (TreeNode subNode in node.Nodes)
			{
				GetLayersWithChild(subNode, layerNames);
			}
		}
		#endregion


		#region 其他操作
		private void tsbCheckReverse_Click(object sender, EventArgs e)
		{
			this.treeView.AntiSelect();
		}

		private void treeView_Leave(object sender, EventArgs e)
		{

		}

		public EventHandler<EventArgs> DrawerGotFocus { get; set; }

		/// <summary>
		/// The host is told on every mouse button press, before any menu handling.
		/// </summary>
		private void treeView_MouseDown(object sender, MouseEventArgs e)
		{
			DrawerGotFocus?.Invoke(sender, e);

			// A left or middle press closes an open context menu so it does not stay up over a new
			// selection.
			if (e.Button != MouseButtons.Right && cmsLayerMenu.Visible)
			{
				cmsLayerMenu.Hide();
			}
		}

		private void treeView_MouseClick(object sender, MouseEventArgs e)
		{
			// A right click first selects the node under the pointer so the menu items act on it;
			// on empty space no menu opens.
			if (e.Button == MouseButtons.Right)
			{
				var node = treeView.GetNodeAt(new Point(e.X, e.Y));
				if (node == null) return;
				treeView.SelectedNode = node;
				this.cmsLayerMenu.Show(this.treeView, e.Location);
				return;
			}
			if (cmsLayerMenu.Visible)
			{
				cmsLayerMenu.Close();

			}
		}

		private void topShowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Uses the selected node, not the active red one, as the layer to move to the top of
			// the drawing order.
			var eltaVik = this.DrawViewer.EltaVik;
			var layername = this.GetLayerName(this.treeView.SelectedNode);
			eltaVik.LayerMovetoTop(layername);
			this.DrawViewer.Redraw();
		}

		private void bottomShowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var eltaVik = this.DrawViewer.EltaVik;
			var layername = this.GetLayerName(this.treeView.SelectedNode);
			eltaVik.LayerMovetoBottom(layername);
			this.DrawViewer.Redraw();
		}

		private void removeEmbellishToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Clears the selected layer's style and then makes that layer the active one.
			var layerName = GetLayerName(treeView.SelectedNode);
			var eltaVik = this.DrawViewer.EltaVik;
			eltaVik.LayerRemoveEmbellish(layerName);
			this.DrawViewer.Redraw();
			this.ActiveNode(treeView.SelectedNode);
		}

		private void renameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// BeforeLabelEdit cancels editing on the root, and AfterLabelEdit checks and applies
			// the new name.
			this.treeView.SelectedNode.BeginEdit();
		}

		private bool IsNameEqual(string name1, string name2)
		{
			// Trims both sides and ignores case, so " A " equals "a".
			return string.Equals(name1.Trim(), name2.Trim(), StringComparison.OrdinalIgnoreCase);
		}

		private bool ExistNameInBortherNodes(TreeNode node, string name)
		{
			// Compares the name with the other children of the same parent, never with the node
			// itself; the root has no siblings and always passes.
			if(node.Parent==null) 
				return false;

			return node.Parent.Nodes.Cast<TreeNode>()
				.Where(e => e != node)
				.Any(e => IsNameEqual(e.Text, name));
		}

		/// <summary>
		/// Checks the typed label and renames the layer in the engine. A null or blank label, as
		/// when the edit is left without a change, just ends the edit.
		/// </summary>
		private void treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			if (string.IsNullOrWhiteSpace(e.Label))
			{
				e.CancelEdit = true;
				e.Node.EndEdit(true);
				return;
			}

			//空格 | \ :
			var newLabel = e.Label.Trim();
			// Disallowed characters are space, '|', '\' and ':'. The label was trimmed, so only
			// inner spaces are refused: "my layer" is rejected, " mine" is accepted as "mine".
			string forbiddenChars = @" |\:\";
			bool containsSpecialChar = newLabel.Any(c => forbiddenChars.Contains(c));
			if (containsSpecialChar)
			{
				MessageBox.Show(@"文件名包含空格 \ | :\ 非法字符，请重新命名！", "提示");
				e.CancelEdit = true;
				return;
			}

			//图层同名校验
			if (this.ExistNameInBortherNodes(e.Node, newLabel))
			{
				MessageBox.Show(@"同级已存在相同名称的节点，请重新命名！", "提示");
				e.CancelEdit = true;
				return;
			}

			// When the label had outer whitespace, the edit is cancelled so the untrimmed label
			// does not overwrite it, and the trimmed text is written directly after the rename.
			if (!string.Equals(e.Label, newLabel))
			{
				e.CancelEdit = true;
			}


			// During AfterLabelEdit the node still has its old Text, so this is the old name, for
			// example "Layer:\A\B".
			var oldLayerName = GetLayerName(e.Node);
			var index = oldLayerName.LastIndexOf('\\');
			if (index == -1)
			{
				e.CancelEdit = true;
				return;
			}
			e.Node.EndEdit(false);
			// Keeps everything up to the last backslash and appends the new label: "Layer:\A\B"
			// with label "C" becomes "Layer:\A\C".
			var newLayerName = oldLayerName.Substring(0, index + 1);
			newLayerName += newLabel;
			this.DrawViewer.LayerRename(oldLayerName, newLayerName);
			if (e.CancelEdit)
			{
				// The trimmed text is written because the edit was cancelled: label " C " renames
				// the engine layer to "...\C" and shows "C".
				e.Node.Text = newLabel;
			}
			// If the renamed node is the active layer, the engine and listeners get the new name
			// so the current layer is not left under the old one.
			if (this.currentNode == e.Node)
			{
				this.DrawViewer.SetCurrentLayer(newLayerName);
				LayerActiveEvent?.Invoke(newLayerName);
			}
		}

		/// <summary>
		/// Pre-order list of all descendants, not counting the node itself.
		/// </summary>
		private List<TreeNode> AllNodes(TreeNode node)
		{
			var nodes = new List<TreeNode>();
			foreach (TreeNode child in node.Nodes)
			{
				nodes.Add(child);
				nodes.AddRange(AllNodes(child));
			}
			return nodes;
		}

		/// <summary>
		/// Like the node overload but starting from the tree's top-level nodes, which are included.
		/// </summary>
		private List<TreeNode> AllNodes(TreeView treeView)
		{
			var nodes = new List<TreeNode>();
			foreach (TreeNode node in treeView.Nodes)
			{
				nodes.Add(node);
				nodes.AddRange(AllNodes(node));
			}
			return nodes;
		}

		private bool IsAncestorNodeChecked(TreeNode node)
		{
			// Stops below the level-0 root, so a checked root does not count: with root R checked
			// and child A unchecked, A is not taken as checked through an ancestor.
			if (node.Parent == null || node.Parent.Level == 0)
				return false;

			if (node.Parent.Checked)
				return true;

			return IsAncestorNodeChecked(node.Parent);
		}

		private List<TreeNode> SelectedNodesWithChildren()
		{
			// Nodes below the root that are checked, or that sit under a checked node below the
			// root; this reads TreeNode.Checked.
			return AllNodes(this.treeView).Where(node => node.Level > 0)
				.Where(node => node.Checked || IsAncestorNodeChecked(node))
				.ToList();
		}

		/// <summary>
		/// Removes the layers from the engine first, then the matching tree nodes, so both hold the
		/// same set.
		/// </summary>
		private void DeleteSelectedNodes()
		{
			var nodes = SelectedNodesWithChildren();
			var names = nodes.Select(node => GetLayerName(node)).ToList();
			this.DrawViewer.DeleteLayer(names, false);
			nodes.ForEach(node => node.Remove());
			if (this.treeView.Nodes.Count == 0)
			{
				// With no nodes left, the tree is rebuilt from the viewer and its current layer is
				// activated.
				var layers = this.DrawViewer.GetLayers(false);
				this.ResetLayers(layers);
				var current = this.DrawViewer.GetCurrentLayer();
				this.ActiveNode(current);
				this.SetCurrentLayer(current);
				return;
			}

			string currentLayerName = this.DrawViewer.GetCurrentLayer();
			// Reactivates the engine's current layer by name; ActiveNode ignores the name if that
			// layer no longer has a node.
			this.ActiveNode(currentLayerName);
		}

		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A top-level node, the root, is never deleted.
			if (this.treeView.Nodes.Contains(this.treeView.SelectedNode))
				return;

			DialogResult res;
			res = MessageBox.Show("删除所选择的层名，同时也将删除所选择层下的所有数据，\n确定要删除吗?", "确认删除？", MessageBoxButtons.YesNo);
			if (res != DialogResult.Yes) return;


			var eltaVik = this.DrawViewer.EltaVik;
			var names = new List<string>();
			// Deletes the selected layer and every layer below it, whatever their check marks,
			// after the Yes answer.
			GetLayersWithChild(this.treeView.SelectedNode, names);
			this.DrawViewer.DeleteLayer(names, false);

			this.treeView.SelectedNode.Remove();
			this.treeView.UpdateView();
			this.DrawViewer.Redraw();

			// Re-syncs the active node with whatever layer the engine now reports as current.
			var currentLayerName = this.DrawViewer.GetCurrentLayer();
			this.ActiveNode(currentLayerName);
		}

		private void selectFocusToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Switches to the select tool so the selection made by the engine stays in effect,
			// redraws, refreshes the property panel and moves focus to the drawing.
			this.DrawViewer.ActiveTool = DrawToolType.Select;
			var eltaVik = this.DrawViewer.EltaVik;
			var layername = GetLayerName(this.treeView.SelectedNode);
			eltaVik.LayerSelectActiveElement(layername);
			this.DrawViewer.Redraw();
			this.DrawViewer.RefreshProperty();
			this.DrawViewer.Focus();
		}

		private void selectChildLayerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Same sequence as above, but the engine call is LayerSelectElements instead of
			// LayerSelectActiveElement.
			this.DrawViewer.ActiveTool = DrawToolType.Select;
			var eltaVik = this.DrawViewer.EltaVik;
			var layername = GetLayerName(this.treeView.SelectedNode);
			eltaVik.LayerSelectElements(layername);
			this.DrawViewer.Redraw();
			this.DrawViewer.RefreshProperty();
			this.DrawViewer.Focus();
		}

		private void saveActiveLayerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var eltaVik = this.DrawViewer.EltaVik;
			var layername = GetLayerName(this.treeView.SelectedNode);
			// 保存文件名
			var dlg = new System.Windows.Forms.SaveFileDialog();
			// Offers .kev files first; AddExtension adds the extension the chosen filter gives
			// when the user types none.
			dlg.Filter = @"KE Files (*.kev)|*.kev|All file(*.*)|*.*||";
			dlg.AddExtension = true;
			if (dlg.ShowDialog() != DialogResult.OK) return;
			var fileName = dlg.FileName;
			// A result of 0 or below from the engine counts as failure.
			if (eltaVik.LayerSaveActiveLayer(layername, fileName) <= 0)
			{
				MessageBox.Show(this, "保存失败!");
				return;
			}
			MessageBox.Show(this, "保存成功!");
		}

		private void selectAddToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The dialog gets the tree itself, so it works on the live nodes.
			var dlg = new UCDraw.Drawtool.SelectAddLayer();
			dlg.TreeView = treeView;
			dlg.ShowDialog();
		}

		private void tsmiCopyLayerEmbellish_Click(object sender, EventArgs e)
		{
			// Copies the selected layer's style inside the engine; pasteLayerEmbellish_Click
			// applies it to another layer.
			var eltaVik = this.DrawViewer.EltaVik;
			if (eltaVik != null)
			{
				var layername = GetLayerName(this.treeView.SelectedNode);
				eltaVik.LayerCopyEmbelish(layername);
			}
		}

		#endregion


		#region 右键菜单栏统计

		//开始统计
		public event MainViewBottomEventHandler StatiscElementLoadEvent;
		/// <summary>
		/// Each statistics event hands the host the string returned by GetXml or by the engine call
		/// for that menu item.
		/// </summary>
		public event MainViewBottomEventHandler StatiscSurveyLoadEvent;
		public event MainViewBottomEventHandler StatiscTrapsLoadEvent;
		public event MainViewBottomEventHandler StatiscFaultLoadEvent;
		public event MainViewBottomEventHandler StatiscLayerLoadEvent;
		public event MainViewBottomEventHandler StatiscWellsLoadEvent;
		public event MainViewBottomEventHandler StatiscVolumnLoadEvent;
		public event MainViewBottomEventHandler StatiscResourceAnalysisEvent;
		public event MainViewBottomEventHandler StatiscRangeEvent;
		public event MainViewBottomEventHandler StatiscBlockElementsEvent;
		public event MainViewBottomEventHandler StatiscAzimuthElementsEvent;
		public event MainViewBottomEventHandler StatiscCurveCrossPointEvent;
		public event MainViewBottomEventHandler StatiscWellInclinationPointEvent;

		private void elementStatToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Element statistics; GetXml asks about sublayers when the node has any.
			var xml = GetXml((int)MainViewBottomType.Element, "元素统计");
			StatiscElementLoadEvent?.Invoke(xml);
		}

		private void addChildLayerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.tspAddChildNode_ButtonClick(sender, e);
		}

		private void addSameLevelLayerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.tsbAddNextNode_Click(sender, e);
		}

		/// <summary>
		/// With no selected node the menu does not open at all.
		/// </summary>
		private void cmsLayerMenu_Opening(object sender, CancelEventArgs e)
		{
			if (this.treeView.SelectedNode == null)
			{
				e.Cancel = true;
				return;
			}

			// The root cannot get a sibling, so "增加同级层" is disabled while it is selected.
			if (this.treeView.SelectedNode.Parent == null)
			{
				this.addSameLevelLayerToolStripMenuItem.Enabled = false;
			}
			else
			{
				this.addSameLevelLayerToolStripMenuItem.Enabled = true;
			}
		}

		private void surveyLineStatisToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var xml = GetXml((int)MainViewBottomType.Survey, "测线统计");
			StatiscSurveyLoadEvent?.Invoke(xml);
		}

		private void trapStatisToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var xml = GetXml((int)MainViewBottomType.Traps, "构造统计");
			StatiscTrapsLoadEvent?.Invoke(xml);
		}

		private void tsbStatisticBlockElements_Click(object sender, EventArgs e)
		{
			var xml = GetXml((int)MainViewBottomType.BlockElements, "区块内元素统计");
			this.StatiscBlockElementsEvent?.Invoke(xml);
		}

		private void tsmiAzimuth_Click(object sender, EventArgs e)
		{
			var xml = GetXml((int)MainViewBottomType.Azimuth, "方位角计算");
			this.StatiscAzimuthElementsEvent?.Invoke(xml);
		}

		//结束统计
		public event BeginStatisticsHandler BeginStatisticsEvent;
		/// <summary>
		/// Begin and End are raised around statistics runs with a table title taken from the
		/// dictionary in ExecuteWithBeginEnd.
		/// </summary>
		public event EndStatisticsHandler EndStatisticsEvent;
		/// <summary>
		/// Runs func between BeginStatisticsEvent and EndStatisticsEvent for the modes listed in
		/// the dictionary, and End is raised in finally even if func throws. The title comes from
		/// the dictionary, not from the caller's eventName: Traps runs as "圈闭统计" even when the menu
		/// passes "构造统计". Modes not listed run func with no Begin or End.
		/// </summary>
		private string ExecuteWithBeginEnd(int statMode, Func<string> func)
		{
			Dictionary<int, string> dictTableName = new Dictionary<int, string> {
				{(int)MainViewBottomType.Element, "元素统计"},
				{(int)MainViewBottomType.Traps, "圈闭统计"},
				{(int)MainViewBottomType.Survey, "测线统计"},
				{(int)MainViewBottomType.Well, "井位统计"},
				{(int)MainViewBottomType.Fault, "断层统计"},
				{(int)MainViewBottomType.BlockElements, "区域元素统计"},
				{(int)MainViewBottomType.Azimuth, "方位角统计"},
				{(int)MainViewBottomType.Resource, "资源分析统计"},
				{(int)MainViewBottomType.Range, "范围关系统计"},
			};
			if (!dictTableName.Keys.Contains(statMode))
			{
				return func();
			}

			try
			{
				this.BeginStatisticsEvent(dictTableName[statMode]);
				return func();
			}
			finally
			{
				this.EndStatisticsEvent(dictTableName[statMode]);
			}
		}

		/// <summary>
		/// 统计
		/// </summary>
		/// <param name="statMode">统计方式</param>
		/// <param name="eventName">统计名称</param>
		/// <param name="needQueryChildLayer">是否询问包含子层</param>
		/// <returns></returns>
		public string GetXml(int statMode, string eventName, bool needQueryChildLayer = true)
		{
			// GetNodeCount(true) counts all descendants, so a node with only grandchildren still
			// counts; a null selection throws here.
			int childCount = treeView.SelectedNode.GetNodeCount(true);
			var geo = this.DrawViewer.EltaVik;
			// The root gives null, and the user is told no valid layer is selected.
			string layer = GetLayerName(this.treeView.SelectedNode);
			if (layer == null)
			{
				MessageBox.Show("未选中任何有效图层!", eventName);
				return string.Empty;
			}

			bool bLoadChild = true;
			// With needQueryChildLayer false, bLoadChild stays true; otherwise it is true only
			// when sublayers exist and the user answers Yes.
			if (needQueryChildLayer)
			{
				bLoadChild = childCount > 0
					&& MessageBox.Show("是否包含子层?", eventName, MessageBoxButtons.YesNo) == DialogResult.Yes;
			}

			var res = string.Empty;

			// The progress indicator is shown here and hidden in finally, so it closes even when
			// the engine call throws.
			this.DrawViewer.WaitProgressEvent?.Invoke(this, new ProgressEventArgs("正在执行" + eventName, 0, true));

			try
			{
				switch (statMode)
				{
					case (int)MainViewBottomType.Fault:
						res = this.ExecuteWithBeginEnd(statMode, () =>
						{
							var folder = Application.StartupPath;
							var csvPath = Path.Combine(folder, $"faultsStatis_{DateTime.Now.Ticks}.csv");
							// Substring(7) removes the 7-character "Layer:\" prefix: "Layer:\A"
							// gives "A". The result is the path of a CSV file written under the
							// startup folder and named with the current tick count so runs do not
							// overwrite each other.
							geo.CreateFaultStatistic(csvPath, layer.Substring(7), 0);
							return csvPath;
						});
						break;
					case (int)MainViewBottomType.Resource:
						res = this.ExecuteWithBeginEnd(statMode, () =>
						{
							// Resource statistics take only the layer name; the sublayer choice
							// plays no part.
							return geo.StatiscResourceComment(layer);
						});
						break;
					default:
						res = this.ExecuteWithBeginEnd(statMode, () =>
						{
							// -1 fills the surface-mode argument that only GetXmlVolumn sets.
							return geo.Statisc(layer, bLoadChild, statMode, -1);
						});
						break;
				}
			}
			finally
			{
				this.DrawViewer.WaitProgressEvent?.Invoke(this, new ProgressEventArgs("正在执行" + eventName, 0, false));
			}

			return res;
		}

		/// <summary>
		/// Called back by the volume dialog with its surface mode. It asks about sublayers, runs
		/// the engine's Volume statistic between the null-checked Begin and End events, and then
		/// raises StatiscVolumnLoadEvent itself.
		/// </summary>
		public string GetXmlVolumn(int surfaceMode)
		{
			int childCount = treeView.SelectedNode.GetNodeCount(true);
			var geo = this.DrawViewer.EltaVik;
			string layer = GetLayerName(this.treeView.SelectedNode);
			long size = 0;
			string res = string.Empty;

			bool bLoadChild = childCount > 0
				&& MessageBox.Show("是否包含子层?", "体积统计", MessageBoxButtons.YesNo) == DialogResult.Yes;

			BeginStatisticsEvent?.Invoke("体积统计");
			res = geo.Statisc(layer, bLoadChild, (int)MainViewBottomType.Volume, surfaceMode);
			EndStatisticsEvent?.Invoke("体积统计");
			StatiscVolumnLoadEvent?.Invoke(res);
			return res;
		}

		private void faultsStatisToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Sublayers are not asked about here because the fault branch of GetXml does not use
			// that choice.
			var xml = GetXml((int)MainViewBottomType.Fault, "断层统计", false);

			// An empty result, such as the root being selected, raises no event.
			if (string.IsNullOrWhiteSpace(xml)) return;

			StatiscFaultLoadEvent?.Invoke(xml.Replace("Layer:\\", string.Empty));
		}

		private void layerStatiscToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Behind a menu item the designer hides; the engine fills size by reference and only
			// the returned string is passed on.
			var geo = this.DrawViewer.EltaVik;
			var layer = GetLayerName(treeView.SelectedNode);
			long size = 0;
			var res = string.Empty;
			res = geo.StatiscLayer(layer, ref size);
			this.StatiscLayerLoadEvent?.Invoke(res);
		}

		private void wellStatisToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var xml = GetXml((int)MainViewBottomType.Well, "井位统计");
			this.StatiscWellsLoadEvent?.Invoke(xml);
		}

		private void volumnStatisToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Modal with the top-level form as owner; the statistic itself runs through the
			// dialog's VolumnEvent.
			curveSurface.ShowDialog(this.TopLevelControl);
		}

		private void ResourceCommentToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Resource analysis does not ask about sublayers.
			var xml = GetXml((int)MainViewBottomType.Resource, "资源分析统计", false);
			StatiscResourceAnalysisEvent?.Invoke(xml);
		}

		private void tsmiStaticRange_Click(object sender, EventArgs e)
		{
			var xml = GetXml((int)MainViewBottomType.Range, "范围关系统计");
			StatiscRangeEvent?.Invoke(xml);
		}

		private void CrossPointStatisticsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Runs outside GetXml: no progress indicator, and the engine is reached through
			// DrawViewer.Geo.
			int childCount = treeView.SelectedNode.GetNodeCount(true);
			string layer = GetLayerName(this.treeView.SelectedNode);


			if (layer == null)
			{
				MessageBox.Show("未选中任何有效图层", "交点统计失败");
				return;
			}

			bool bLoadChild = childCount > 0
				&& MessageBox.Show("是否包含子层?", "交点统计", MessageBoxButtons.YesNo) == DialogResult.Yes;

			// Begin, End and the result event are invoked directly, so each needs a subscriber.
			BeginStatisticsEvent(@"交点统计");
			var xmlContent = this.DrawViewer.Geo.StaticCurveCorssPoints(layer, bLoadChild);
			EndStatisticsEvent(@"交点统计");
			StatiscCurveCrossPointEvent(xmlContent);
		}
		#endregion


		#region 右键菜单栏其他
		//倾角统计
		private void tsmiStaticWellInclination_Click(object sender, EventArgs e)
		{
			// Needs settings from FrmWellInclinationSetting, which receives the whole layer list
			// to pick the fault and border layers from; cancelling it stops the statistic.
			string eventName = "井点倾角统计";
			int childCount = treeView.SelectedNode.GetNodeCount(true);
			EltaVikXY geo = this.DrawViewer.EltaVik;
			string layer = GetLayerName(this.treeView.SelectedNode);
			if (layer == null)
			{
				MessageBox.Show("未选中任何有效图层!", eventName);
				return;
			}

			var dlg = new EltaVik.UCDraw.UC.FrmWellInclinationSetting();
			var layers = this.DrawViewer.GetLayers(true);
			dlg.DrawerLayers = layers;
			if (dlg.ShowDialog(this) != DialogResult.OK) return;
			var faultageLayer = dlg.FaultageLayer;
			var borderLayer = dlg.BorderLayer;

			this.DrawViewer.WaitProgressEvent?.Invoke(this, new ProgressEventArgs("正在执行" + eventName, 0, true));
			// Sublayers are always included (true), with the search radius taken from the dialog.
			var res = geo.StatisticWellInclination(layer, true, dlg.SearchRadius, faultageLayer, borderLayer);
			StatiscWellInclinationPointEvent?.Invoke(res);
			this.DrawViewer.WaitProgressEvent?.Invoke(this, new ProgressEventArgs("正在执行" + eventName, 0, false));
		}

		//圈闭面积统计
		private void circleCloseScaleStatistics_Click(object sender, EventArgs e)
		{
			// Reuses the Traps statistic and shows its result in its own dialog; an empty result
			// gets an information box instead.
			var xml = this.GetXml((int)MainViewBottomType.Traps, "构造统计");
			if (string.IsNullOrWhiteSpace(xml))
			{
				DevExpress.XtraEditors.XtraMessageBox.Show("未获取到圈闭统计数据，请检查数据源", 
					"提示",
					MessageBoxButtons.OK, 
					MessageBoxIcon.Information);
				return;
			}

			// The using block disposes the form once the modal dialog closes.
			using (var dlg = new FrmCircleCloseAreaStatistics(xml))
			{
				dlg.ShowDialog();
			}
		}

		private void separationMenuItem_Click(object sender, EventArgs e)
		{
			// Has the engine split the selected layer's content into two new sublayers, then adds
			// matching nodes. Names are unique among the children, e.g. "文本" or "文本1".
			var node = this.treeView.SelectedNode;
			if (node == null) return;
			var newNameText = this.GenerateSubLayerName(node,"文本");
			var newNameCurve = this.GenerateSubLayerName(node, "曲线");
			var layerName = this.GetLayerName(node);
			var textPath = layerName + "\\" + newNameText;
			var curvePath = layerName + "\\" + newNameCurve;
			var geo = this.DrawViewer.EltaVik;
			// The engine splits first; AddNewNode then registers both layers again through
			// FindAddLayer, inserts each at index 0, so the curve node shows above the text node,
			// and activates the curve layer last.
			geo.Layer_SeparateTextAndCurve(layerName, textPath, curvePath);
			AddNewNode(node, newNameText);
			AddNewNode(node, newNameCurve);

		}

		/// <summary>
		/// Appends 1, 2, ... until no direct child has that exact, case-sensitive Text: with
		/// children "曲线" and "曲线1", "曲线" becomes "曲线2".
		/// </summary>
		private string GenerateSubLayerName(TreeNode parentNode,string subLayerName)
		{
			int iCount = 0;
			var tempStr = subLayerName;
			var sames = parentNode.Nodes.Find(subLayerName, false);
			while (IsSubLayerInLayer(parentNode,subLayerName))
			{
				iCount++;
				subLayerName = tempStr + iCount.ToString();
			}
			return subLayerName;
		}
		private bool IsSubLayerInLayer(TreeNode parentNode,string subLayerName)
		{
			return parentNode.Nodes.Cast<TreeNode>().Any(node => node.Text == subLayerName);
		}
		private void deleteInCurveMenuItem_Click(object sender, EventArgs e)
		{
			DeleteElementsByCurve(true);
		}

		private void deleteOutCurveMenuItem_Click(object sender, EventArgs e)
		{
			DeleteElementsByCurve(false);
		}

		/// <summary>
		/// The engine result means: -1 failure, 0 no curve in the layer, anything else success,
		/// which is the only case that redraws.
		/// </summary>
		private void DeleteElementsByCurve(bool bIn)
		{
			var node = this.treeView.SelectedNode;
			if (node == null) return;
			var strLayerName = GetLayerName(node);
			EltaVikXY geo = this.DrawViewer.EltaVik;
			int ret = 0;
			if (bIn)
			{
				ret = geo.Layer_DeleteInCurve(strLayerName);
			}
			else
			{
				ret = geo.Layer_DeleteOutCurve(strLayerName);
			}
			if (ret == -1)
			{
				MessageBox.Show("删除失败", "提示");
			}
			else if (ret == 0)
			{
				MessageBox.Show("当前图层内没有曲线", "提示");
			}
			else
				this.DrawViewer.Redraw();
			
		}

		private void breakCurveMenuItem_Click(object sender, EventArgs e)
		{
			var node = this.treeView.SelectedNode;
			if (node == null) return;
			var layerName = this.GetLayerName(node);
			EltaVikXY geo = this.DrawViewer.EltaVik;
			geo.Layer_BreakCurve(layerName);
			this.DrawViewer.Redraw();
		}

		private void extendCurveMenuItem_Click(object sender, EventArgs e)
		{
			var node = this.treeView.SelectedNode;
			if (node == null) return;
			var layerName = this.GetLayerName(node);
			EltaVikXY geo = this.DrawViewer.EltaVik;
			geo.Layer_ExtendCurve(layerName);
			this.DrawViewer.Redraw();
		}
		private void showByTypeButton_Click(object sender, EventArgs e)
		{
			// The button toggles its own Checked state, and that state is the sort flag given to
			// the engine here and again after every drag in OnTreeNodeDrag.
			this.showByTypeButton.Checked = !this.showByTypeButton.Checked;
			EltaVikXY geo = this.DrawViewer.EltaVik;
			geo.Sigma_LayerSort(this.showByTypeButton.Checked);
			this.DrawViewer.Redraw();
		}
		private void pasteLayerEmbellish_Click(object sender, EventArgs e)
		{
			var eltaVik = this.DrawViewer.EltaVik;
			if (eltaVik != null)
			{
				var layername = GetLayerName(this.treeView.SelectedNode);
				eltaVik.PasteLayerEmbellish(layername);
			}
		}

		#endregion

		public event AutoAdjustDirectionHandler AutoAdjustDirectionEvent;

		private void FaultAutoMarkMenuItem_Click(object sender, EventArgs e)
		{
			this.AutoAdjustDirectionEvent?.Invoke();
		}

		/// <summary>
		/// Passes the target node's layer, the dragged layer and the child-or-sibling flag to the
		/// engine unchanged, then re-sorts with the current showByTypeButton setting.
		/// </summary>
		private void OnTreeNodeDrag(TreeNode positionNode, TreeNode dragNode, bool beChild)
		{
			var positionName = this.GetLayerName(positionNode);
			var dragName = this.GetLayerName(dragNode);
			EltaVikXY geo = this.DrawViewer.EltaVik;
			geo.LayerDragged(positionName, dragName, beChild);
			geo.Sigma_LayerSort(this.showByTypeButton.Checked);
			this.DrawViewer.Redraw();
		}

		private void treeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			// Level 0 is the "图层" root, which maps to no layer name and cannot be renamed.
			if (e.Node.Level == 0)
			{
				e.CancelEdit = true;
			}
			else
			{
				e.CancelEdit = false;
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
		}

		#region 向导新建，图层属性设置，资源分析设置接口

		/// <summary>
		/// Uses the same rule as deletion: checked nodes below the root plus everything under them,
		/// as "Layer:\..." names.
		/// </summary>
		public List<string> GetSelectedLayers()
		{
			var selectNodes = SelectedNodesWithChildren();
			var names = selectNodes.Select(node => GetLayerName(node)).ToList();
			return names;
		}

		/// <summary>
		/// Win32 user32 import that turns on non-client DPI scaling for a window handle.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern bool EnableNonClientDpiScaling(IntPtr hWnd);

		#endregion





		#region Vtk显示相关

		public IntPtr VtkMainMesh { get; set; }
		public int ID { get; set; }

		public void GetVtkData(ShowVtkEventArgs vea)
		{
			//顶层
			VtkTreeListNodeData root = new VtkTreeListNodeData();
			// Builds a managed tree for the 3D view that mirrors the layers, linking each entry to
			// a native node from GetLayerData. The top entry "二维图层" is marked checked in the
			// managed tree, while its native node is set unchecked and not hidden.
			root.Name = "二维图层";
			root.Parent = null;			
			root.IsChecked = true;
			IntPtr mainNode = IntPtr.Zero;
			mainNode = DrawViewer.GetLayerData(root.Name, vea.HoleLayer, vea.BoundaryLayer, vea.WellLayer);
			root.Data = mainNode;
			DrawViewer.SetVtkDataNodeChecked(mainNode, false);
			DrawViewer.SetVtkDataNodeHide(mainNode, false);
			//子层
			TraverseTreeView(this.treeView, root,vea);
			vea.TreeDataSource.Add(root);		
			// Stored in a static property, so the last caller's viewer is the one every
			// ShowVtkEventArgs sees.
			ShowVtkEventArgs.DrawViewer = this.DrawViewer;
		}
		/// <summary>
		/// Handles the top-level nodes, in practice the "图层" root: their data is looked up by plain
		/// Text and Visibility is always true, whatever their status.
		/// </summary>
		private void TraverseTreeView(TreeView treeView, VtkTreeListNodeData root, ShowVtkEventArgs vea)
		{
			foreach (TreeNode node in treeView.Nodes)
			{
				LayerStatus status = this.GetNodeStatus(node);
				bool nodeVisible = (status != LayerStatus.Hide);
				VtkTreeListNodeData child = new VtkTreeListNodeData();
				child.Name = node.Text;				
				child.Parent = root;
				// 子节点对象反向添加到父节点的childs
				child.IsChecked = node.Checked;
				child.Visibility = true;
				root.Childs.Add(child);
				IntPtr subNode = IntPtr.Zero;
				subNode = DrawViewer.GetLayerData(node.Text, vea.HoleLayer, vea.BoundaryLayer, vea.WellLayer);
				child.Data = subNode;
				DrawViewer.SetVtkDataNodeChecked(subNode, node.Checked);
				DrawViewer.SetVtkDataNodeHide(subNode, !nodeVisible);
				// Attaches the native node under the parent's native node, so the native tree
				// takes the same shape as the managed one.
				DrawViewer.AddVtkDataNodeChild(root.Data, subNode);
				TraverseChildNodes(node, child, vea);
			}
		}

		/// <summary>
		/// Recursive part for every node below the top level. Visibility is false only for Hide
		/// status, and native data is looked up by FullPath with "图层\" removed: "图层\A\B" becomes
		/// "A\B".
		/// </summary>
		private void TraverseChildNodes(TreeNode node, VtkTreeListNodeData parent,ShowVtkEventArgs vea)
		{
			foreach (TreeNode child in node.Nodes)
			{
				VtkTreeListNodeData childNodeData = new VtkTreeListNodeData();
				childNodeData.Name = child.Text;
				childNodeData.Parent = parent;
				LayerStatus status = this.GetNodeStatus(child);
				bool nodeVisible = (status != LayerStatus.Hide);
				childNodeData.IsChecked = child.Checked;
				childNodeData.Visibility = nodeVisible;
				parent.Childs.Add(childNodeData);
				IntPtr subChild = IntPtr.Zero;
				string nodePath = child.FullPath.Replace("图层\\", string.Empty);
				subChild = DrawViewer.GetLayerData(nodePath, vea.HoleLayer, vea.BoundaryLayer, vea.WellLayer);
				childNodeData.Data = subChild;
				DrawViewer.SetVtkDataNodeChecked(subChild, child.Checked);
				DrawViewer.SetVtkDataNodeHide(subChild, !nodeVisible);
				DrawViewer.AddVtkDataNodeChild(parent.Data, subChild);
				TraverseChildNodes(child, childNodeData,vea);
			}
		}
		#endregion


		private void tsbViewUndo_Click(object sender, EventArgs e)
        {
            // Undoes the last status change recorded by actionManager; OnActionChanged then
            // updates the icons.
            this.actionManager.Undo();
        }

        /// <summary>
        /// Raised with an empty layer name after the checked layers are set to Display or Hide from
        /// the toolbar or with Shift+Q or Shift+E; Lock changes do not raise it.
        /// </summary>
        public event NodeViewToggleHandler NodeViewToggleEvent;

        private void tsbViewRedo_Click(object sender, EventArgs e)
        {
            // Redoes the last undone status change.
            this.actionManager.Redo();
        }

        #region 图层属性列表操作

        private void StyleLibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Makes sure a "Style" folder exists beside the startup folder, in its parent: a
            // startup path "X\bin" gives "X\Style".
            var eltaVik = this.DrawViewer.Geo;
            string dir = Path.Combine(Path.GetDirectoryName(Application.StartupPath), "Style");
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }

        /// <summary>
        /// Applies a style to the engine's current layer, then activates that layer's node again,
        /// which also re-sets the engine's current layer and raises LayerActiveEvent, and redraws.
        /// </summary>
        private void Dialog_ApplyStyle(string group, string style)
        {
            var layer = this.DrawViewer.EltaVik.GetCurrentLayer();
            this.DrawViewer.Geo.StyleLibraryApplyStyleTo(group, style, layer);
            this.ActiveNode(layer);
            this.DrawViewer.Redraw();
        }


        #endregion

        #region 快捷键命令实现

        private void KeyDownHandler(object sender, KeyEventArgs e)
        {
            // Raises this control's own KeyDown with the tree's key arguments so hosts listening
            // on LayerTree also see keys pressed in the tree.
            base.OnKeyDown(e);
            // Shift+Q, Shift+W and Shift+E repeat the Display, Lock and Hide toolbar buttons on
            // the checked nodes, with the same undo records and events.
            if (e.Shift)
            {
                if (e.KeyCode == Keys.Q)
                {
                    if (treeView.Nodes.Count == 0)
                    {
                        return;
                    }
                    var status = LayerStatus.Display;
                    this.SetCheckedNodeStatus(treeView.Nodes[0], status);
                    this.DrawViewer.Redraw();
                    NodeViewToggleEvent?.Invoke(string.Empty, status);
                }
                if (e.KeyCode == Keys.W)
                {
                    if (treeView.Nodes.Count == 0)
                    {
                        return;
                    }
                    var status = LayerStatus.Lock;
                    this.SetCheckedNodeStatus(treeView.Nodes[0], status);
                    this.DrawViewer.Redraw();
                }
                if (e.KeyCode == Keys.E)
                {
                    if (treeView.Nodes.Count == 0)
                        return;
                    var status = LayerStatus.Hide;
                    this.SetCheckedNodeStatus(treeView.Nodes[0], status);
                    this.DrawViewer.Redraw();
                    NodeViewToggleEvent?.Invoke(string.Empty, status);
                }
            }

        }
        #endregion

        #region 条件删除命令实现

        private void conditionalDeleteMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is pre-filled with the active (red) layer, not the right-clicked one;
            // Cancel deletes nothing.
            var dlg = new DeletionCondinationDialog();
            dlg.GetProperty().LayerName = this.GetLayerName(this.currentNode);
            if (dlg.ShowDialog(this) != DialogResult.OK)
                return;
            var con = ConvertDeletionCondition(dlg.GetProperty());
            this.DrawViewer.Geo.Delete_Condition(con);
            this.DrawViewer.Redraw();
        }

        /// <summary>
        /// Maps dialog values onto the engine's numeric codes: kind Line, Polygon, Text give 0, 1,
        /// 2; method Mark gives 0; the comparison text "&lt;门限值" through "&gt;门限值" gives 0 to 4,
        /// e.g. "&lt;=门限值" gives 1. Values matching none of these leave the field as new
        /// DeletionCondition() set it.
        /// </summary>
        private EltaVikDrawLib.DeletionCondition ConvertDeletionCondition(EltaVik.SigmaDrawerStyle.ConditionDeletionProperty property)
        {
            EltaVikDrawLib.DeletionCondition con = new EltaVikDrawLib.DeletionCondition();

            if (property.Kind == EltaVik.SigmaDrawerStyle.ConditionDeletionKind.Line)
            {
                con.kind = 0;
            }
            else if (property.Kind == EltaVik.SigmaDrawerStyle.ConditionDeletionKind.Polygon)
            {
                con.kind = 1;
            }
            else if (property.Kind == EltaVik.SigmaDrawerStyle.ConditionDeletionKind.Text)
            {
                con.kind = 2;
            }

            con.threshold = property.Threshold;

            if (property.Method == EltaVik.SigmaDrawerStyle.DeletionMethod.Mark)
            {
                con.method = 0;
            }

            if (property.ConditionDeletion == "<门限值")
            {
                con.ConditionDeletion = 0;
            }
            else if (property.ConditionDeletion == "<=门限值")
            {
                con.ConditionDeletion = 1;
            }
            else if (property.ConditionDeletion == "=门限值")
            {
                con.ConditionDeletion = 2;
            }
            else if (property.ConditionDeletion == ">=门限值")
            {
                con.ConditionDeletion = 3;
            }
            else if (property.ConditionDeletion == ">门限值")
            {
                con.ConditionDeletion = 4;
            }

            con.layerName = property.LayerName;

            return con;
        }
        #endregion
    }
}
