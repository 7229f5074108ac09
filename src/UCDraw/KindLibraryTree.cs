/*
 * A TreeView that fills itself, when constructed, from Mark\Default.tree under the application
 * base directory. The file is parsed recursively, with braces nesting children under the previous
 * name. Selecting a node without children passes its FullPath to ChangeLeftNodeHandler.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace UCDraw
{
    /// <summary>
    /// 树双击时触发的回调(type为绘图元素的FullName字符串)
    /// </summary>
    /// <param name="typeFullName"></param>
    public delegate void KindLibraryTreeChangeLeftNodeHandler(string typeFullName);

    /// <summary>
    /// 树控件(加载树文件，然后创建树)
    /// </summary>
    public class KindLibraryTree : TreeView
    {
        /// <summary>
        /// 监听者
        /// </summary>
        public KindLibraryTreeChangeLeftNodeHandler ChangeLeftNodeHandler;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public KindLibraryTree()
        {
            // Loading happens here in the constructor. With no Mark folder the tree stays empty,
            // but if the folder exists without Default.tree, opening the file throws.
            this.InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.KindLibraryTree_AfterSelect);
            this.ResumeLayout(false);

            string fileName = Path.Combine(new string[] { System.AppDomain.CurrentDomain.BaseDirectory });
            fileName += "Mark";
            if (!System.IO.Directory.Exists(fileName))
            {
                return;
            }
            fileName += @"\Default.tree";

            using (StreamReader sr = new StreamReader(fileName, Encoding.Default))
            {
                TreeNode rootNode = this.ParseAndCreateTree(sr, null);
                if (rootNode != null)
                {
                    this.Nodes.Add(rootNode);
                    this.ExpandAll();
                }
            }
        }

        /// <summary>
        /// 解析树文件，把树节点命名放到树上
        /// </summary>
        /// <param name="sr"></param>
        /// <param name="parentNode"></param>
        /// <returns></returns>
        private TreeNode ParseAndCreateTree(StreamReader sr, TreeNode parentNode)
        {
            // Each line holds one node name after any tabs or spaces. A '{' line parses the
            // following lines as children of the last name read, a '}' or blank line ends the
            // current level, and lines starting with '/' are skipped. For Root, {, A, B, }, the
            // top call makes Root, the nested call adds A and B under it, and Root is returned. At
            // the top level there is no parent, so only the last name read there is returned.
            int i = 0;
            TreeNode rootNode = null;

            while (true)
            {
                string line = sr.ReadLine();
                if (line == null || line.Length == 0)
                {
                    return rootNode;
                }

                for (i = 0; i < line.Length; i++)
                {
                    if (line[i] != '\t' && line[i] != ' ')
                        break;
                }

                if (i >= line.Length)
                    return rootNode;

                if (line[i] == '}')
                    return rootNode;

                if (line[i] == '/')
                {
                }
                else if (line[i] == '{')
                {
                    this.ParseAndCreateTree(sr, rootNode);
                }
                else
                {
                    StringBuilder nodeName = new StringBuilder();
                    while (i < line.Length)
                    {
                        nodeName.Append(line[i]);
                        i++;
                    }

                    if (nodeName.Length == 0)
                        return rootNode;

                    rootNode = new TreeNode(nodeName.ToString());
                    if (parentNode != null)
                        parentNode.Nodes.Add(rootNode);
                }
            }
        }

        private void KindLibraryTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null) return;

            if (e.Node.Nodes.Count != 0)
            {
                return;
            }

            // FullPath joins the ancestor texts with the tree's PathSeparator, for example Root\A.
            ChangeLeftNodeHandler?.Invoke(e.Node.FullPath);
        }
    }
}
