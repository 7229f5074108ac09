/*
 * Hosts a data-loading window with a category tree on the left and a single WellLoaderControl
 * filling the right panel. The tree has a root "数据选择" with four children. The tree refuses
 * selection of its root, and each accepted selection is reported through SelectedNodeChanged with
 * the selected node. The connection lists and view updates are delegated to the right control.
 */
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EltaVik.UCDraw.UC
{
    /// <summary>
    /// 数据加载表单，支持井位、散点、断层、边界等数据的加载与展示。
    /// </summary>
    public class DataLoaderForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 获取 WellLoaderControl 基础控件
        /// </summary>
        public WellLoaderControl RightControl { get; } = null;

        /// <summary>
        /// 初始化 <see cref="DataLoaderForm"/> 类的新实例。
        /// </summary>
        public DataLoaderForm()
        {
            // InitializeComponent has to run first, since CreateRightPanel uses
            // splitContainerControl1 and SelectFirstChild uses treeView1, both of which it
            // creates.
            InitializeComponent();
            this.treeView1.ExpandAll();
            // 创建右侧控件
            RightControl = CreateRightPanel();
            // Selection happens inside the constructor, before any caller can subscribe to
            // SelectedNodeChanged, so outside handlers are not told about this first selection.
            SelectFirstChild();
        }

        /// <summary>
        /// 获取左侧连接项集合。
        /// </summary>
        public List<string> GetLeftItems() => RightControl.GetConnectionsLeftItems();
        /// <summary>
        /// 获取右侧连接项集合。
        /// </summary>
        public List<string> GetRightItems() => RightControl.GetConnectionsRightItems();

        /// <summary>
        /// 更新界面视图。
        /// </summary>
        public void UpdateView() => RightControl.UpdateView();

        /// <summary>
        /// 在树视图中选中指定节点。
        /// </summary>
        /// <param name="nodeText">要选中的节点文本。</param>
        public void TreeViewSelectNode(string nodeText)
        {
            // Only the direct children of the first root are searched; if no text matches, the
            // current selection stays as it is, and if several match, the last one ends up
            // selected.
            if (treeView1.Nodes.Count > 0 && treeView1.Nodes[0] != null)
            {
                foreach (TreeNode node in treeView1.Nodes[0].Nodes)
                {
                    if (node.Text == nodeText)
                    {
                        treeView1.SelectedNode = node;
                    }
                }
            }
        }

        /// <summary>
        /// 树节点选中后触发的事件。
        /// </summary>
        public event SelectedNodeChangedHandler SelectedNodeChanged;

        #region UI

        /// <summary>
        /// 树视图节点选中后触发事件。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">事件参数。</param>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null)//防止清除树时误触发
            {
                return;
            }
            // The root is already rejected in BeforeSelect; this text check also keeps it out of
            // SelectedNodeChanged.
            if (e.Node.Text != "数据选择")
            {
                SelectedNodeChanged?.Invoke(this, e.Node);
            }
        }

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private TreeView treeView1;
        #endregion

        /// <summary>
        /// 创建右侧面板控件。
        /// </summary>
        private WellLoaderControl CreateRightPanel()
        {
            // Panel2 is cleared first so the right side holds just this one control.
            splitContainerControl1.Panel2.Controls.Clear();
            var _rightControl = new WellLoaderControl()
            {
                Dock = DockStyle.Fill
            };
            splitContainerControl1.Panel2.Controls.Add(_rightControl);
            return _rightControl;
        }

        /// <summary>
        /// 默认选中根节点下的第一个子节点
        /// </summary>
        private void SelectFirstChild()
        {
            if (this.treeView1.Nodes.Count > 0)
            {
                TreeNode root = this.treeView1.Nodes[0];

                // A root without children leaves the tree with no selection and raises nothing.
                if (root.Nodes.Count > 0)
                {
                    TreeNode child = root.Nodes[0];
                    this.treeView1.SelectedNode = child; 
                    child.EnsureVisible();
                }
            }
        }

        /// <summary>
        /// 树节点选中前触发的事件。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">事件参数。</param>
        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Cancelling here keeps the selection on a child node, including when the user clicks
            // the root.
            if (IsRootNode(e.Node))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 判断节点是否为根节点。
        /// </summary>
        /// <param name="node">树节点。</param>
        /// <returns>如果是根节点返回 true，否则返回 false。</returns>
        private bool IsRootNode(TreeNode node)
        {
            // A null node counts as not being a root, so BeforeSelect does not cancel in that
            // case.
            if (node == null)
            {
                return false;
            }
            return node.Parent == null;
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            TreeNode treeNode1 = new TreeNode("井位");
            TreeNode treeNode2 = new TreeNode("散点");
            TreeNode treeNode3 = new TreeNode("断层");
            TreeNode treeNode4 = new TreeNode("边界");
            TreeNode treeNode5 = new TreeNode("数据选择", new TreeNode[] { treeNode1, treeNode2, treeNode3, treeNode4 });
            splitContainerControl1 = new SplitContainerControl();
            treeView1 = new TreeView();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
            splitContainerControl1.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainerControl1
            // 
            splitContainerControl1.Dock = DockStyle.Fill;
            splitContainerControl1.Location = new Point(0, 0);
            splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            splitContainerControl1.Panel1.Controls.Add(treeView1);
            splitContainerControl1.Panel1.Text = "Panel1";
            splitContainerControl1.Panel2.Text = "Panel2";
            splitContainerControl1.Size = new Size(800, 450);
            splitContainerControl1.SplitterPosition = 120;
            splitContainerControl1.TabIndex = 0;
            // 
            // treeView1
            // 
            treeView1.Dock = DockStyle.Fill;
            treeView1.HideSelection = false;
            treeView1.Location = new Point(0, 0);
            treeView1.Name = "treeView1";
            treeNode1.Name = "节点1";
            treeNode1.Text = "井位";
            treeNode2.Name = "节点2";
            treeNode2.Text = "散点";
            treeNode3.Name = "节点3";
            treeNode3.Text = "断层";
            treeNode4.Name = "节点4";
            treeNode4.Text = "边界";
            treeNode5.Name = "节点0";
            treeNode5.Text = "数据选择";
            treeView1.Nodes.AddRange(new TreeNode[] { treeNode5 });
            treeView1.Size = new Size(120, 450);
            treeView1.TabIndex = 0;
            treeView1.BeforeSelect += treeView1_BeforeSelect;
            treeView1.AfterSelect += treeView1_AfterSelect;
            // 
            // DataLoaderForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            Controls.Add(splitContainerControl1);
            Name = "DataLoaderForm";
            Text = "数据加载";
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
