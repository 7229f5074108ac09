/*
 * Lets the user tick nodes in two trees, a mask-layer tree and a range tree, shown one at a time
 * in a single TreeView, and turns the ticked nodes into semicolon-separated path strings. The
 * caller sets ConfigName if wanted, then calls SetDualTreeViews, which copies both roots, restores
 * earlier ticks from an XML file beside the executable, and shows the layer tab. Ticking a node
 * also sets its children and recalculates its ancestors. OK saves the ticks under ConfigName, then
 * fills maskLayers and maskRangeTags from the copied trees and closes with DialogResult.OK.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace UCDraw
{
    public class TreeViewDialog : XtraForm
    {
        // --- 属性 ---
        public string maskLayers { get; set; } = string.Empty;
        /// <summary>
        /// Set by the OK button in the same format as maskLayers, from the range tree.
        /// </summary>
        public string maskRangeTags { get; set; } = string.Empty;

        // 配置文件相关属性
        public string ConfigName { get; set; } = string.Empty; // 队列名称 (Key)

        // 控件
        private NoDoubleClickTreeView treeViewBorder;
        /// <summary>
        /// Holds the two tab buttons; the one whose tree is shown is drawn bold.
        /// </summary>
        private PanelControl topPanel;
        private SimpleButton btnTabLayer;
        private SimpleButton btnTabRange;
        private PanelControl bottomPanel;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        // 数据缓存
        private TreeNode _layerRootNode;
        /// <summary>
        /// Copies of the roots passed to SetDualTreeViews; ticks are read from these copies even
        /// while their tab is hidden.
        /// </summary>
        private TreeNode _rangeRootNode;

        // 状态
        private bool isUpdating = false;

        // 配置文件路径
        private string configFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TreeSelectionConfig.xml");

        public TreeViewDialog()
        {
            InitializeComponent();
        }

        #region 界面初始化

        /// <summary>
        /// Builds the layout in code: a fixed 400x600 dialog with a tab strip on top, OK/Cancel at
        /// the bottom, and the tree filling the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.Text = "遮罩配置";
            this.Size = new System.Drawing.Size(400, 600);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            // 1. 顶部按钮区
            topPanel = new PanelControl
            {
                Dock = DockStyle.Top,
                Height = 40,
                BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder
            };
            btnTabLayer = new SimpleButton
            {
                Text = "遮住图层",
                Location = new System.Drawing.Point(10, 5),
                Size = new System.Drawing.Size(100, 30)
            };
            btnTabLayer.Click += (s, e) => SwitchTab(true);

            btnTabRange = new SimpleButton
            {
                Text = "范围图层",
                Location = new System.Drawing.Point(120, 5),
                Size = new System.Drawing.Size(100, 30)
            };
            btnTabRange.Click += (s, e) => SwitchTab(false);

            topPanel.Controls.Add(btnTabLayer);
            topPanel.Controls.Add(btnTabRange);

            // 2. 树控件
            treeViewBorder = new NoDoubleClickTreeView { Dock = DockStyle.Fill, CheckBoxes = true, HideSelection = false };
            treeViewBorder.AfterCheck += treeViewBorder_AfterCheck;

            // 3. 底部按钮区
            bottomPanel = new PanelControl
            {
                Dock = DockStyle.Bottom,
                Height = 50,
                BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder
            };
            btnOk = new SimpleButton { Text = "确定", Location = new System.Drawing.Point(210, 10), Size = new System.Drawing.Size(75, 30) };
            btnOk.Click += BtnOk_Click;

            btnCancel = new SimpleButton { Text = "取消", Location = new System.Drawing.Point(300, 10), Size = new System.Drawing.Size(75, 30) };
            btnCancel.DialogResult = DialogResult.Cancel;

            bottomPanel.Controls.Add(btnOk);
            bottomPanel.Controls.Add(btnCancel);

            this.Controls.Add(treeViewBorder);
            this.Controls.Add(topPanel);
            this.Controls.Add(bottomPanel);
        }

        /// <summary>
        /// Clone copies each subtree, so ticking in the dialog works on the copies; a null root
        /// leaves that tab empty.
        /// </summary>
        public void SetDualTreeViews(TreeNode layerRoot, TreeNode rangeRoot)
        {
            if (layerRoot != null) { _layerRootNode = (TreeNode)layerRoot.Clone(); _layerRootNode.Expand(); }
            if (rangeRoot != null) { _rangeRootNode = (TreeNode)rangeRoot.Clone(); _rangeRootNode.Expand(); }

            // 加载状态时传入队列名
            if (!string.IsNullOrEmpty(ConfigName))
            {
                // Saved ticks are applied before the tree is shown; with no ConfigName the ticks
                // present on the passed nodes are kept as they are.
                LoadCheckState();
            }

            SwitchTab(true);
        }

        /// <summary>
        /// The same TreeView holds one root at a time: it is cleared and the cached root of the
        /// chosen tab is attached, so ticks on the hidden tree are kept between switches.
        /// </summary>
        private void SwitchTab(bool showLayer)
        {
            treeViewBorder.BeginUpdate();
            treeViewBorder.Nodes.Clear();

            if (showLayer)
            {
                btnTabLayer.Appearance.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
                btnTabRange.Appearance.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular);
                if (_layerRootNode != null) treeViewBorder.Nodes.Add(_layerRootNode);
            }
            else
            {
                btnTabLayer.Appearance.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular);
                btnTabRange.Appearance.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
                if (_rangeRootNode != null) treeViewBorder.Nodes.Add(_rangeRootNode);
            }
            treeViewBorder.EndUpdate();
        }

        #endregion

        #region 核心逻辑 (保存与加载)

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(ConfigName))
            {
                // Saving happens before the strings are built, and only when a ConfigName is set.
                SaveCheckState();
            }

            // 生成 maskLayers
            maskLayers = string.Empty;
            if (_layerRootNode != null)
            {
                List<TreeNode> list = new List<TreeNode>();
                // Starts below the root, so the root itself is never collected even when ticked.
                CollectCheckedNodesInternal(_layerRootNode.Nodes, list);
                // 图层：不含根节点的路径
                maskLayers = ProcessNodesToString(list, false);
            }

            // 生成 maskRangeTags
            maskRangeTags = string.Empty;
            if (_rangeRootNode != null)
            {
                List<TreeNode> list = new List<TreeNode>();
                CollectCheckedNodesInternal(_rangeRootNode.Nodes, list);

                // The second argument is false here and for layers, so digit prefixes are kept in
                // both strings.
                maskRangeTags = ProcessNodesToString(list, false);
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Joins the root-less path of each node with ";". For example, nodes Roads\Main and Rivers
        /// under any root give "Roads\Main;Rivers". Nodes with an empty path are skipped. With
        /// tryRemovePrefix, each segment longer than three characters that starts with three digits
        /// loses them, so "001Roads" becomes "Roads" while "123" stays as is.
        /// </summary>
        private string ProcessNodesToString(List<TreeNode> nodes, bool tryRemovePrefix)
        {
            List<string> paths = new List<string>();
            string sep = "\\";

            foreach (TreeNode node in nodes)
            {
                string fullPath = GetPathManually(node, sep, false);

                if (string.IsNullOrEmpty(fullPath)) continue;

                if (tryRemovePrefix)
                {
                    // 去掉路径中每一级的数字前缀
                    string[] segments = fullPath.Split(new[] { sep }, StringSplitOptions.None);
                    for (int i = 0; i < segments.Length; i++)
                    {
                        if (segments[i].Length > 3 && IsDigitPrefix(segments[i]))
                            segments[i] = segments[i].Remove(0, 3);
                    }
                    fullPath = string.Join(sep, segments);
                }

                paths.Add(fullPath);
            }
            return string.Join(";", paths);
        }

        /// <summary>
        /// True only when the first three characters are all digits.
        /// </summary>
        private bool IsDigitPrefix(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Length < 3) return false;
            return char.IsDigit(text[0]) && char.IsDigit(text[1]) && char.IsDigit(text[2]);
        }


        /// <summary>
        /// 沿父节点向上拼接路径，可选择是否包含根节点
        /// </summary>
        private string GetPathManually(TreeNode node, string separator, bool includeRoot)
        {
            if (node == null) return "";

            // 使用栈来收集路径
            Stack<string> pathStack = new Stack<string>();

            TreeNode currentNode = node;

            // 不断向上回溯直到 Parent 为 null (RootNode)
            while (currentNode != null)
            {
                // When the root is left out, the walk stops at the node whose Parent is null, so a
                // root node on its own yields "".
                if (!includeRoot && currentNode.Parent == null) break;
                pathStack.Push(currentNode.Text);
                currentNode = currentNode.Parent;
            }

            // The stack is filled from the leaf upward and ToArray lists the top first, so the
            // path runs from the root side to the leaf, for example Layers\Roads\Main.
            return string.Join(separator, pathStack.ToArray());
        }

        #endregion
        #region 父子节点联动逻辑

        /// <summary>
        /// Only changes made by the user (mouse or keyboard) are handled. Ticks set in code report
        /// TreeViewAction.Unknown and return at once. The handler is also detached during
        /// propagation, so the Checked changes it makes do not re-enter it.
        /// </summary>
        private void treeViewBorder_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // 1. 防止重复响应 (例如程序自动设置Checked时触发的事件)
            if (e.Action == TreeViewAction.Unknown) return;

            // 2. 暂停渲染
            treeViewBorder.AfterCheck -= treeViewBorder_AfterCheck;
            treeViewBorder.BeginUpdate();

            try
            {
                // --- A. 向下传播：当前节点改变，所有子节点跟随变 ---
                CheckChildren(e.Node, e.Node.Checked);

                // --- B. 向上传播：当前节点改变，可能导致父节点状态改变 (全选/取消) ---
                CheckParent(e.Node);
            }
            finally
            {
                // Runs in finally so that drawing resumes and the handler is reattached even if
                // propagation throws.
                treeViewBorder.EndUpdate();
                treeViewBorder.AfterCheck += treeViewBorder_AfterCheck;
            }
        }

        /// <summary>
        /// 递归设置所有子节点的状态
        /// </summary>
        /// <param name="node">当前节点</param>
        /// <param name="isChecked">目标状态</param>
        private void CheckChildren(TreeNode node, bool isChecked)
        {
            foreach (TreeNode child in node.Nodes)
            {
                child.Checked = isChecked;
                // 如果该子节点还有孙子节点，继续递归
                if (child.Nodes.Count > 0)
                {
                    CheckChildren(child, isChecked);
                }
            }
        }

        /// <summary>
        /// 向上检查父节点状态 (全选/部分选中)
        /// </summary>
        /// <param name="node">当前节点</param>
        private void CheckParent(TreeNode node)
        {
            if (node.Parent != null)
            {
                TreeNode parent = node.Parent;
                bool allChildrenChecked = true;

                // 遍历该父节点下的所有子节点
                foreach (TreeNode child in parent.Nodes)
                {
                    // 只要有一个子节点未选中，父节点就不能是"全选"状态
                    if (!child.Checked)
                    {
                        allChildrenChecked = false;
                        break;
                    }
                }

                // 只有当父节点当前状态与"应该是的状态"不一致时才更新 (优化性能)
                if (parent.Checked != allChildrenChecked)
                {
                    parent.Checked = allChildrenChecked;
                }

                // 继续向上检查爷爷节点
                CheckParent(parent);
            }
        }


        /// <summary>
        /// Depth-first pre-order walk that adds every ticked node at any depth, parents before
        /// their children.
        /// </summary>
        private void CollectCheckedNodesInternal(TreeNodeCollection nodes, List<TreeNode> list)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked) list.Add(node);
                if (node.Nodes.Count > 0) CollectCheckedNodesInternal(node.Nodes, list);
            }
        }

        /// <summary>
        /// The whole file is read, the records for this ConfigName are replaced, and the full list
        /// is written back, so records for other names survive. Paths here include the root, unlike
        /// the output strings. Any error is swallowed and the dialog still closes.
        /// </summary>
        private void SaveCheckState()
        {
            try
            {
                // 1. 准备两个列表分别收集勾选状态
                List<TreeNode> layerChecked = new List<TreeNode>();
                if (_layerRootNode != null) CollectCheckedNodesInternal(_layerRootNode.Nodes, layerChecked);

                List<TreeNode> rangeChecked = new List<TreeNode>();
                if (_rangeRootNode != null) CollectCheckedNodesInternal(_rangeRootNode.Nodes, rangeChecked);

                // 2. 读取旧文件
                List<SelectionConfig> configs = LoadAllConfigsFromFile();

                // 3. 【关键】清除旧的这两种配置 (按 Key 匹配)
                configs.RemoveAll(c => c.Key == ConfigName);
                // The bare ConfigName key and both suffixed keys are all dropped before new
                // records are added.
                configs.RemoveAll(c => c.Key == ConfigName + "_Layer");
                configs.RemoveAll(c => c.Key == ConfigName + "_Range");

                // 4. 如果有勾选，按 "后缀" 添加新配置
                if (layerChecked.Count > 0)
                {
                    // A record is written only when something is ticked; with nothing ticked the
                    // old record is simply removed.
                    var layerConfig = new SelectionConfig { Key = ConfigName + "_Layer" };
                    foreach (var node in layerChecked)
                    {
                        string path = GetPathManually(node, "\\", true);
                        if (!string.IsNullOrEmpty(path)) layerConfig.CheckedPaths.Add(path);
                    }
                    configs.Add(layerConfig);
                }

                if (rangeChecked.Count > 0)
                {
                    var rangeConfig = new SelectionConfig { Key = ConfigName + "_Range" };
                    foreach (var node in rangeChecked)
                    {
                        string path = GetPathManually(node, "\\", true);
                        if (!string.IsNullOrEmpty(path)) rangeConfig.CheckedPaths.Add(path);
                    }
                    configs.Add(rangeConfig);
                }

                // 5. 写入文件
                XmlSerializer serializer = new XmlSerializer(typeof(List<SelectionConfig>));
                using (StreamWriter writer = new StreamWriter(configFilePath))
                {
                    serializer.Serialize(writer, configs);
                }
            }
            catch (Exception)
            {
                // 忽略保存错误
            }
        }

        /// <summary>
        /// Reads the file and applies the record for each tree whose root exists; a tree with no
        /// matching record keeps its cloned ticks.
        /// </summary>
        private void LoadCheckState()
        {
            try
            {
                List<SelectionConfig> configs = LoadAllConfigsFromFile();
                isUpdating = true;

                // 寻找 _Layer 配置
                if (_layerRootNode != null)
                {
                    var layerRecord = configs.FirstOrDefault(c => c.Key == ConfigName + "_Layer");
                    if (layerRecord != null)
                        RestoreNodeCheckRecursively(_layerRootNode.Nodes, layerRecord.CheckedPaths);
                }

                // 寻找 _Range 配置
                if (_rangeRootNode != null)
                {
                    var rangeRecord = configs.FirstOrDefault(c => c.Key == ConfigName + "_Range");
                    if (rangeRecord != null)
                        RestoreNodeCheckRecursively(_rangeRootNode.Nodes, rangeRecord.CheckedPaths);
                }

                isUpdating = false;
            }
            catch { }
        }

        // 提取出来的私有读取方法，避免代码重复
        private List<SelectionConfig> LoadAllConfigsFromFile()
        {
            // A missing file and an unreadable or malformed file both give an empty list, so
            // callers never receive null from here.
            if (!File.Exists(configFilePath)) return new List<SelectionConfig>();
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<SelectionConfig>));
                using (StreamReader reader = new StreamReader(configFilePath))
                {
                    return (List<SelectionConfig>)serializer.Deserialize(reader);
                }
            }
            catch { return new List<SelectionConfig>(); }
        }

        /// <summary>
        /// Each node's tick is set to whether its full path, root included, is in the saved list,
        /// so nodes not listed are unticked. The parent of each restored tick is expanded so that
        /// it is visible. Renaming a node or its ancestors breaks the match.
        /// </summary>
        private void RestoreNodeCheckRecursively(TreeNodeCollection nodes, List<string> savedPaths)
        {
            foreach (TreeNode node in nodes)
            {
                // 使用同样的路径构建方式比对
                string currentPath = GetPathManually(node, "\\", true);
                node.Checked = savedPaths.Contains(currentPath);

                if (node.Checked && node.Parent != null) node.Parent.Expand();

                if (node.Nodes.Count > 0) RestoreNodeCheckRecursively(node.Nodes, savedPaths);
            }
        }

        /// <summary>
        /// One XML record: the key is ConfigName plus "_Layer" or "_Range", and it holds the
        /// root-inclusive paths of the ticked nodes.
        /// </summary>
        public class SelectionConfig
        {
            public string Key { get; set; } // 队列名称
            public List<string> CheckedPaths { get; set; } = new List<string>(); // 勾选状态
        }

        #endregion
    }
}
