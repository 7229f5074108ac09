/*
 * A small dialog that shows one file's name, size and system icon, and lets the user pass that
 * file on by dragging it out of the form or by copying it to the clipboard as a file-drop list.
 * The path comes either from the constructor or from a file dropped onto the form. Both routes go
 * through SetFilePath, which is the only place that stores the path and which ignores paths that
 * do not exist. Dragging out and copying both read that stored path, and they do nothing while it
 * is still empty.
 */
using DevExpress.XtraEditors;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EltaVik.UCDraw
{
    public class FormShareFile : XtraForm
    {
        /// <summary>
        /// Holds the last path that passed the existence check in SetFilePath. It stays null until
        /// then, and the drag and copy handlers test for that before acting.
        /// </summary>
        private string _currentFilePath;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="filePath">传入的文件路径（可选）</param>
        public FormShareFile(string filePath = "")
        {
            InitializeComponent();

            // 设置窗口边框稍微有点细节，不可调整大小
            this.MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;

            // 绑定事件
            this.DragEnter += FormShareFile_DragEnter;
            this.DragDrop += FormShareFile_DragDrop;

            // 文件信息区域：鼠标按下开始拖拽（复用外部传入的路径）
            pnlFileCard.MouseDown += FileControl_MouseDown;
            picFileIcon.MouseDown += FileControl_MouseDown;
            // The card panel, the icon and the name label all start the same drag, so a press on
            // any of them hands out the file.
            lblFileName.MouseDown += FileControl_MouseDown;

            // 复制按钮点击事件
            pnlCopyAction.Click += (s, e) => CopyFileToClipboard();
            lblCopyText.Click += (s, e) => CopyFileToClipboard();

            // 如果传入了路径，直接初始化
            if (!string.IsNullOrEmpty(filePath))
            {
                SetFilePath(filePath);
            }
        }

        // --- 交互逻辑 ---

        /// <summary>
        /// 文件信息区域拖拽发起
        /// </summary>
        private void FileControl_MouseDown(object sender, MouseEventArgs e)
        {
            // A drag starts only on a left-button press and only after a file has been accepted.
            if (e.Button == MouseButtons.Left && !string.IsNullOrEmpty(_currentFilePath))
            {
                string[] files = new[] { _currentFilePath };
                // FileDrop data is a string array of paths, so the single path is wrapped in a
                // one-element array that drop targets such as Explorer can read.
                DataObject data = new DataObject(DataFormats.FileDrop, files);
                // DoDragDrop blocks until the drag ends. Only Copy is offered, and the
                // form does nothing with the result.
                this.DoDragDrop(data, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// 核心：设置文件信息并加载图标
        /// </summary>
        public void SetFilePath(string filePath)
        {
            // A missing path, or a null or empty one, leaves the previous file's path, name, size
            // and icon unchanged.
            if (!File.Exists(filePath)) return; // 如果文件不存在直接返回，防止报错

            _currentFilePath = filePath;
            FileInfo fi = new FileInfo(filePath);

            // 更新文本
            lblFileName.Text = fi.Name;
            // For example, a 1536-byte file shows as "1.5 KB".
            lblFileSize.Text = FormatSize(fi.Length);

            // 获取系统图标
            try
            {
                // ToBitmap creates a separate bitmap, so the icon can be disposed right after. If
                // extraction throws, the icon that was shown before stays in place.
                using (Icon sysIcon = Icon.ExtractAssociatedIcon(filePath))
                {
                    // 转换为高质量图片
                    picFileIcon.Image = sysIcon.ToBitmap();
                }
            }
            catch
            {
                // 获取图标失败的兜底操作
            }
        }

        // --- 拖拽响应 ---
        private void FormShareFile_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect. Other data keeps the default None effect, so
            // the cursor shows no-drop and DragDrop is not raised for it.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy;
        }

        private void FormShareFile_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is used, and it still has to pass the existence check in
            // SetFilePath.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files != null && files.Length > 0)
                SetFilePath(files[0]);
        }

        // --- 复制逻辑 ---
        private void CopyFileToClipboard()
        {
            if (string.IsNullOrEmpty(_currentFilePath)) return;

            StringCollection files = new StringCollection { _currentFilePath };
            // Replaces the clipboard contents with a one-entry file-drop list, so pasting in a
            // file manager copies the file itself rather than its path text.
            Clipboard.SetFileDropList(files);

            // 简单的视觉反馈
            labelCopy.Text = "已复制";
            labelCopy.Appearance.ForeColor = Color.Green;
        }

        private string FormatSize(long bytes)
        {
            string[] suffix = { "B", "KB", "MB", "GB" };
            double d = bytes;
            int i = 0;
            // The value is divided by 1024 until it drops below 1024 or reaches GB. For example,
            // 3,221,225,472 becomes 3 GB, and 5 TB stays at 5120 GB because there is no larger
            // suffix.
            while (d >= 1024 && i < suffix.Length - 1) { d /= 1024; i++; }
            // The "0.##" format keeps at most two decimals and drops trailing zeros, so 1,048,576
            // bytes prints as "1 MB".
            return $"{d:0.##} {suffix[i]}";
        }

        #region 必须保留的 InitializeComponent 代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed 338×160 layout: a white file card on top holding the icon, name, size
        /// and hint, and a copy strip below it. The copy icon's image is loaded from the form's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormShareFile));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            pnlFileCard = new DevExpress.XtraEditors.PanelControl();
            lblFileSize = new DevExpress.XtraEditors.LabelControl();
            lblFileName = new DevExpress.XtraEditors.LabelControl();
            picFileIcon = new DevExpress.XtraEditors.PictureEdit();
            lblDragHint = new DevExpress.XtraEditors.LabelControl();
            pnlCopyAction = new DevExpress.XtraEditors.PanelControl();
            labelCopy = new DevExpress.XtraEditors.LabelControl();
            lblCopyText = new DevExpress.XtraEditors.LabelControl();
            picCopyIcon = new DevExpress.XtraEditors.PictureEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pnlFileCard).BeginInit();
            pnlFileCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pnlCopyAction).BeginInit();
            pnlCopyAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            SuspendLayout();

            // layoutControl1
            layoutControl1.AllowDrop = true;
            layoutControl1.Controls.Add(pnlFileCard);
            layoutControl1.Controls.Add(pnlCopyAction);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(338, 160);
            layoutControl1.TabIndex = 0;

            // pnlFileCard
            pnlFileCard.AllowDrop = true;
            pnlFileCard.Appearance.BackColor = Color.White;
            pnlFileCard.Appearance.Options.UseBackColor = true;
            pnlFileCard.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            pnlFileCard.Controls.Add(lblFileSize);
            pnlFileCard.Controls.Add(lblFileName);
            pnlFileCard.Controls.Add(picFileIcon);
            pnlFileCard.Controls.Add(lblDragHint);
            pnlFileCard.Location = new Point(12, 12);
            pnlFileCard.Name = "pnlFileCard";
            pnlFileCard.Size = new Size(312, 80);
            pnlFileCard.TabIndex = 4;

            // lblFileSize
            lblFileSize.Appearance.ForeColor = Color.Gray;
            lblFileSize.Appearance.Options.UseForeColor = true;
            lblFileSize.Location = new Point(75, 42);
            lblFileSize.Name = "lblFileSize";
            lblFileSize.Size = new Size(0, 14);
            lblFileSize.TabIndex = 0;

            // lblFileName
            lblFileName.Appearance.Font = new Font("微软雅黑", 10F);
            lblFileName.Appearance.Options.UseFont = true;
            lblFileName.Location = new Point(75, 16);
            lblFileName.Name = "lblFileName";
            lblFileName.Size = new Size(56, 20);
            lblFileName.TabIndex = 1;
            lblFileName.Text = "文件名称";

            // picFileIcon
            picFileIcon.Location = new Point(15, 15);
            picFileIcon.Name = "picFileIcon";
            picFileIcon.Size = new Size(48, 48);
            picFileIcon.TabIndex = 2;

            // lblDragHint
            lblDragHint.Anchor = AnchorStyles.Right;
            lblDragHint.Appearance.ForeColor = Color.Silver;
            lblDragHint.Appearance.Options.UseForeColor = true;
            lblDragHint.Location = new Point(216, 35);
            lblDragHint.Name = "lblDragHint";
            lblDragHint.Size = new Size(72, 14);
            lblDragHint.TabIndex = 3;
            lblDragHint.Text = "拖拽文件发送";

            // pnlCopyAction
            pnlCopyAction.Controls.Add(labelCopy);
            pnlCopyAction.Controls.Add(lblCopyText);
            pnlCopyAction.Controls.Add(picCopyIcon);
            pnlCopyAction.Location = new Point(12, 100);
            pnlCopyAction.Name = "pnlCopyAction";
            pnlCopyAction.Size = new Size(312, 50);
            pnlCopyAction.TabIndex = 5;

            // labelCopy
            labelCopy.Anchor = AnchorStyles.Right;
            labelCopy.Appearance.ForeColor = Color.Silver;
            labelCopy.Appearance.Options.UseForeColor = true;
            labelCopy.Location = new Point(216, 18);
            labelCopy.Name = "labelCopy";
            labelCopy.Size = new Size(36, 14);
            labelCopy.TabIndex = 4;
            labelCopy.Text = "未复制";

            // lblCopyText
            lblCopyText.Location = new Point(45, 18);
            lblCopyText.Name = "lblCopyText";
            lblCopyText.Size = new Size(48, 14);
            lblCopyText.TabIndex = 1;
            lblCopyText.Text = "复制文件";

            // picCopyIcon
            picCopyIcon.EditValue = resources.GetObject("picCopyIcon.EditValue");
            picCopyIcon.Location = new Point(0, 0);
            picCopyIcon.Name = "picCopyIcon";
            picCopyIcon.Size = new Size(39, 50);
            picCopyIcon.TabIndex = 2;

            // Root
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Name = "Root";
            Root.Size = new Size(338, 160);

            AllowDrop = true;
            ClientSize = new Size(338, 160);
            Controls.Add(layoutControl1);
            Name = "FormShareFile";
            Text = "分享文件"; // 标题
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pnlFileCard).EndInit();
            pnlFileCard.ResumeLayout(false);
            pnlFileCard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pnlCopyAction).EndInit();
            pnlCopyAction.ResumeLayout(false);
            pnlCopyAction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ResumeLayout(false);
        }

        #endregion

        // --- 字段声明 ---
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.PanelControl pnlFileCard;
        private DevExpress.XtraEditors.LabelControl lblFileSize;
        private DevExpress.XtraEditors.LabelControl lblFileName;
        private DevExpress.XtraEditors.PictureEdit picFileIcon;
        private DevExpress.XtraEditors.LabelControl lblDragHint;
        private DevExpress.XtraEditors.PanelControl pnlCopyAction;
        private DevExpress.XtraEditors.LabelControl lblCopyText;
        private DevExpress.XtraEditors.PictureEdit picCopyIcon;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelCopy;
        private System.ComponentModel.IContainer components = null;
    }
}
