/*
 * A two-page wizard dialog that collects files and an output-directory choice, then hands a
 * conversion request to geo and polls its progress. The designer lays the two pages side by side:
 * the file list panel with its buttons, and the transformation panel with its buttons. InitPanels
 * stacks page two on page one and hides it, and ChangePanel swaps which pair is visible. The
 * convert button builds a FileTransformationInfo, starts the transformer on geo and starts a
 * one-second timer whose ticks read the current file index. The second-page cancel button, the
 * cancel-transformation button and closing the form each stop both the timer and the transformer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace UCDraw
{
    public class BatchFileTransformationDialog : Form
    {
        /// <summary>
        /// Polls geo once a second, but only after secondFinishButton_Click_1 starts it.
        /// </summary>
        private Timer timer;

        /// <summary>
        /// Added to one panel's width to size the form; with designer sizes, 669 + 20 = 689.
        /// </summary>
        private const int edgeGap = 20;

        /// <summary>
        /// Runs the batch conversion and reports progress through
        /// EltaVik_GetIndexOfFileByFileTransformer.
        /// </summary>
        private EltaVikDrawLib.EltaVikXY geo;
        private FolderBrowserDialog folderBrowserDlg;
        private Button firstCancelButton;
        private Button firstNextButton;
        private Button firstBackButton;
        private Panel firstButtonsPanel;
        private Button secondCancelButton;
        private Button secondFinishButton;
        private Button secondBackButton;
        private Panel secondButtonsPanel;
        private OpenFileDialog openFileDlg;
        private ComboBox directoryKindComboBox;
        private Button findButton;
        private Button addButton;
        private Button clearButton;
        private Label label2;
        private Button specifyDirectorybutton;
        private TextBox directoryTextBox;
        private Panel fileListPanel;
        private Label label1;
        private ListView fileListlistView;
        private Panel transformationPanel;
        private TextBox progressTextBox;
        private Label label3;
        private Button cancelTransformationButton;
        private Label label4;
        private ComboBox kindComboBox;
        private CheckBox clearClassificationUnusedCheckBox;
        private CheckBox clearMarkUnusedCheckBox;
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before InitPanels, which moves the panels it creates.
        /// Setting directoryKindComboBox to index 0 fires its SelectedIndexChanged handler, which
        /// disables the directory controls.
        /// </summary>
        public BatchFileTransformationDialog(EltaVikDrawLib.EltaVikXY geo)
        {
            this.geo = geo;
            InitializeComponent();
            InitPanels();
            this.DialogResult = DialogResult.Cancel;
            directoryKindComboBox.SelectedIndex = 0;
            kindComboBox.SelectedIndex = 0;
            // Pins the form to the narrowed width InitPanels just set, so it cannot be resized.
            System.Drawing.Size size = new System.Drawing.Size(this.Width, this.Height);
            this.MaximumSize = size;
            this.MinimumSize = size;
            InitFileListView();
            timer = new Timer();
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(timer_Tick);
        }

        /// <summary>
        /// The designer places transformationPanel at x=702, beside fileListPanel at x=7. Moving it
        /// onto page one and shrinking the form to one panel's width hides the side-by-side layout.
        /// </summary>
        protected void InitPanels()
        {
            transformationPanel.Hide();
            this.secondButtonsPanel.Hide();
            transformationPanel.Location = this.fileListPanel.Location;
            this.secondButtonsPanel.Location = this.firstButtonsPanel.Location;

            this.Width = this.transformationPanel.Width + edgeGap;
        }

        /// <summary>
        /// Any name other than the two handled leaves the panels unchanged.
        /// </summary>
        protected void ChangePanel(string pageName)
        {
            if (pageName == "FirstPage")
            {
                transformationPanel.Hide();
                this.secondButtonsPanel.Hide();
                this.fileListPanel.Show();
                this.firstButtonsPanel.Show();
            }
            else if (pageName == "SecondPage")
            {
                this.fileListPanel.Hide();
                this.firstButtonsPanel.Hide();
                transformationPanel.Show();
                this.secondButtonsPanel.Show();

            }
        }

        /// <summary>
        /// Decodes the index geo reports. 1000 means done: stop and close. -1000 means cancelled:
        /// stop only, leaving Back and Convert disabled. Any other negative is a failure, which
        /// re-enables them. Otherwise the value is a zero-based index.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            int currentIndex;

            currentIndex = currentIndex = geo.EltaVik_GetIndexOfFileByFileTransformer();
            if (currentIndex == 1000)
            {
                this.timer.Stop();
                MessageBox.Show("转换完毕");

                this.Close();
            }
            else if (currentIndex == -1000)
            {
                this.timer.Stop();
                MessageBox.Show("转换取消");

            }
            else if (currentIndex < 0)
            {
                this.secondBackButton.Enabled = true;
                this.secondFinishButton.Enabled = true;
                this.timer.Stop();
                MessageBox.Show("转换失败");
            }
            else
            {
                // Shows the index as one-based: index 2 of 5 listed files reads as file 3 of 5.
                this.progressTextBox.Text = string.Format("正在转换第{0}个文件，共{1}个文件", currentIndex + 1, fileListlistView.Items.Count);
            }

        }

        private void InitFileListView()
        {
            this.fileListlistView.View = View.Details;
            ColumnHeader header;
            header = new ColumnHeader();
            header.Text = "文件全名";
            header.TextAlign = HorizontalAlignment.Left;
            // A width of -1 asks the ListView to size the column to its content.
            header.Width = -1;
            this.fileListlistView.Columns.Add(header);
        }

        /// <summary>
        /// No duplicate check, so adding the same file twice lists it twice. BeginUpdate/EndUpdate
        /// avoids a redraw per item.
        /// </summary>
        private void AddFilesNameToFileListView(string[] fileNames)
        {
            fileListlistView.BeginUpdate();
            foreach (string strName in fileNames)
            {
                ListViewItem item = new ListViewItem();
                item.Text = strName;
                fileListlistView.Items.Add(item);
            }
            fileListlistView.EndUpdate();
        }

        /// <summary>
        /// Disables Back and Convert first so a second click cannot start another run. It also
        /// stops any previous transformer and timer before a new start.
        /// </summary>
        private void secondFinishButton_Click_1(object sender, EventArgs e)
        {
            this.secondBackButton.Enabled = false;
            this.secondFinishButton.Enabled = false;
            this.geo.EltaVik_StopFileTransformer();
            timer.Stop();

            EltaVikDrawLib.FileTransformationInfo info = new EltaVikDrawLib.FileTransformationInfo();
            info.fileNamesSelected = null;
            foreach (ListViewItem item in this.fileListlistView.Items)
            {
                // Adding to a null string yields the text, so two items give "a.kev;b.pcg;".
                info.fileNamesSelected += item.Text + ";";
            }
            // Index 0 is the first directory entry, for which the text box was cleared; index 1
            // uses directoryTextBox.
            info.kindOfoutputDirectory = directoryKindComboBox.SelectedIndex;
            // An empty list leaves the field null, so the buttons are re-enabled and nothing
            // starts.
            if (info.fileNamesSelected == null || info.fileNamesSelected.Length == 0)
            {
                MessageBox.Show("未选择切图文件。请选择。");
                this.secondBackButton.Enabled = true;
                this.secondFinishButton.Enabled = true;
                return;
            }

            // Drops the trailing separator: "a.kev;b.pcg;" becomes "a.kev;b.pcg".
            info.fileNamesSelected = info.fileNamesSelected.Substring(0, info.fileNamesSelected.Length - 1);
            info.outputDirectorySpecified = this.directoryTextBox.Text;
            // Index 0 maps to TXTFILE_2015 and index 1 to PCG_7. Any other index, including -1
            // with nothing selected, gives UNKNOWN.
            if (kindComboBox.SelectedIndex == 0)
            {
                info.format = EltaVikDrawLib.DDWHFileFormatKind.DDWH_FORMAT_TXTFILE_2015;
            }
            else if (kindComboBox.SelectedIndex == 1)
            {
                info.format = EltaVikDrawLib.DDWHFileFormatKind.DDWH_FORMAT_PCG_7;
            }
            else
                info.format = EltaVikDrawLib.DDWHFileFormatKind.DDWH_FORMAT_UNKNOWN;

            // Both options are passed as integer flags, 1 when checked and 0 otherwise.
            if (clearMarkUnusedCheckBox.Checked)
                info.bMark = 1;
            else
                info.bMark = 0;
            if (clearClassificationUnusedCheckBox.Checked)
                info.bClassification = 1;
            else
                info.bClassification = 0;

            // The timer starts only after the start call returns, so the first tick reads an
            // already started transformer.
            this.geo.EltaVik_StartToFileTransformer(ref info);
            timer.Start();

        }

        private void firstNextButton_Click_1(object sender, EventArgs e)
        {
            ChangePanel("SecondPage");
        }

        private void firstCancelButton_Click_1(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void secondBackButton_Click_1(object sender, EventArgs e)
        {
            ChangePanel("FirstPage");
        }

        /// <summary>
        /// Files are added only when FindFilesDialog returns OK.
        /// </summary>
        private void findButton_Click_1(object sender, EventArgs e)
        {
            FindFilesDialog dialog = new FindFilesDialog();
            DialogResult result = dialog.ShowDialog();

            if (result != DialogResult.OK)
                return;

            List<string> names = dialog.GetFileNames();
            this.AddFilesNameToFileListView(names.ToArray());
        }

        /// <summary>
        /// Compares the selected text with the first entry. Choosing it clears the directory so no
        /// stale path is sent.
        /// </summary>
        private void directoryKindComboBox_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (directoryKindComboBox.Text == "源文件所在目录")
            {
                directoryTextBox.Clear();
                directoryTextBox.Enabled = false;
                specifyDirectorybutton.Enabled = false;
            }
            else
            {
                directoryTextBox.Enabled = true;
                specifyDirectorybutton.Enabled = true;
            }

        }

        /// <summary>
        /// directoryTextBox is read-only, so this browser is the only way to fill it.
        /// </summary>
        private void specifyDirectorybutton_Click_1(object sender, EventArgs e)
        {
            DialogResult result = this.folderBrowserDlg.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }

            directoryTextBox.Text = folderBrowserDlg.SelectedPath;
        }

        private void clearButton_Click_1(object sender, EventArgs e)
        {
            this.fileListlistView.Items.Clear();
        }

        /// <summary>
        /// Closing also raises FormClosed, which stops the timer and transformer once more.
        /// </summary>
        private void secondCancelButton_Click_1(object sender, EventArgs e)
        {
            timer.Stop();
            geo.EltaVik_StopFileTransformer();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The filter is reset on every click, and several files may be picked at once.
        /// </summary>
        private void addButton_Click_1(object sender, EventArgs e)
        {
            openFileDlg.Filter = "KE Files (*.kev)|*.kev|PCG (*.pcg)|*.pcg|DoubleFox Ascii Files (*.dfd;*.xyz)|*.dfd;*.xyz|All Files(*.*)|*.*";
            openFileDlg.Title = "添加文件";
            openFileDlg.Multiselect = true;
            DialogResult result = openFileDlg.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            string[] names = this.openFileDlg.FileNames;
            AddFilesNameToFileListView(names);
        }

        /// <summary>
        /// Stays on page two; Back and Convert remain disabled after this.
        /// </summary>
        private void cancelTransformationButton_Click(object sender, EventArgs e)
        {
            geo.EltaVik_StopFileTransformer();
            this.timer.Stop();
        }

        /// <summary>
        /// Runs on every close, including the close after a finished conversion, so the transformer
        /// is always told to stop.
        /// </summary>
        private void BatchFileTransformationDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.timer.Stop();
            geo.EltaVik_StopFileTransformer();
        }

        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: both pages and their button panels are built at separate x positions
        /// inside a 1403-wide client area until InitPanels overlays them.
        /// </summary>
        private void InitializeComponent()
        {
            this.folderBrowserDlg = new FolderBrowserDialog();
            this.firstCancelButton = new Button();
            this.firstNextButton = new Button();
            this.firstBackButton = new Button();
            this.firstButtonsPanel = new Panel();
            this.secondCancelButton = new Button();
            this.secondFinishButton = new Button();
            this.secondBackButton = new Button();
            this.secondButtonsPanel = new Panel();
            this.openFileDlg = new OpenFileDialog();
            this.directoryKindComboBox = new ComboBox();
            this.findButton = new Button();
            this.addButton = new Button();
            this.clearButton = new Button();
            this.label2 = new Label();
            this.specifyDirectorybutton = new Button();
            this.directoryTextBox = new TextBox();
            this.fileListPanel = new Panel();
            this.label1 = new Label();
            this.fileListlistView = new ListView();
            this.transformationPanel = new Panel();
            this.cancelTransformationButton = new Button();
            this.label4 = new Label();
            this.kindComboBox = new ComboBox();
            this.progressTextBox = new TextBox();
            this.label3 = new Label();
            this.clearMarkUnusedCheckBox = new CheckBox();
            this.clearClassificationUnusedCheckBox = new CheckBox();
            this.firstButtonsPanel.SuspendLayout();
            this.secondButtonsPanel.SuspendLayout();
            this.fileListPanel.SuspendLayout();
            this.transformationPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // firstCancelButton
            // 
            this.firstCancelButton.Location = new System.Drawing.Point(515, 5);
            this.firstCancelButton.Margin = new Padding(4);
            this.firstCancelButton.Name = "firstCancelButton";
            this.firstCancelButton.Size = new System.Drawing.Size(135, 29);
            this.firstCancelButton.TabIndex = 2;
            this.firstCancelButton.Text = "取消";
            this.firstCancelButton.UseVisualStyleBackColor = true;
            this.firstCancelButton.Click += new System.EventHandler(this.firstCancelButton_Click_1);
            // 
            // firstNextButton
            // 
            this.firstNextButton.Location = new System.Drawing.Point(397, 5);
            this.firstNextButton.Margin = new Padding(4);
            this.firstNextButton.Name = "firstNextButton";
            this.firstNextButton.Size = new System.Drawing.Size(100, 29);
            this.firstNextButton.TabIndex = 1;
            this.firstNextButton.Text = "下一步";
            this.firstNextButton.UseVisualStyleBackColor = true;
            this.firstNextButton.Click += new System.EventHandler(this.firstNextButton_Click_1);
            // 
            // firstBackButton
            // 
            this.firstBackButton.Enabled = false;
            this.firstBackButton.Location = new System.Drawing.Point(289, 5);
            this.firstBackButton.Margin = new Padding(4);
            this.firstBackButton.Name = "firstBackButton";
            this.firstBackButton.Size = new System.Drawing.Size(100, 29);
            this.firstBackButton.TabIndex = 0;
            this.firstBackButton.Text = "上一步";
            this.firstBackButton.UseVisualStyleBackColor = true;
            // 
            // firstButtonsPanel
            // 
            this.firstButtonsPanel.Controls.Add(this.firstCancelButton);
            this.firstButtonsPanel.Controls.Add(this.firstNextButton);
            this.firstButtonsPanel.Controls.Add(this.firstBackButton);
            this.firstButtonsPanel.Location = new System.Drawing.Point(7, 331);
            this.firstButtonsPanel.Margin = new Padding(4);
            this.firstButtonsPanel.Name = "firstButtonsPanel";
            this.firstButtonsPanel.Size = new System.Drawing.Size(669, 45);
            this.firstButtonsPanel.TabIndex = 14;
            // 
            // secondCancelButton
            // 
            this.secondCancelButton.Location = new System.Drawing.Point(505, 5);
            this.secondCancelButton.Margin = new Padding(4);
            this.secondCancelButton.Name = "secondCancelButton";
            this.secondCancelButton.Size = new System.Drawing.Size(135, 29);
            this.secondCancelButton.TabIndex = 5;
            this.secondCancelButton.Text = "取消";
            this.secondCancelButton.UseVisualStyleBackColor = true;
            this.secondCancelButton.Click += new System.EventHandler(this.secondCancelButton_Click_1);
            // 
            // secondFinishButton
            // 
            this.secondFinishButton.Location = new System.Drawing.Point(397, 5);
            this.secondFinishButton.Margin = new Padding(4);
            this.secondFinishButton.Name = "secondFinishButton";
            this.secondFinishButton.Size = new System.Drawing.Size(100, 29);
            this.secondFinishButton.TabIndex = 4;
            this.secondFinishButton.Text = "转换";
            this.secondFinishButton.UseVisualStyleBackColor = true;
            this.secondFinishButton.Click += new System.EventHandler(this.secondFinishButton_Click_1);
            // 
            // secondBackButton
            // 
            this.secondBackButton.Location = new System.Drawing.Point(289, 5);
            this.secondBackButton.Margin = new Padding(4);
            this.secondBackButton.Name = "secondBackButton";
            this.secondBackButton.Size = new System.Drawing.Size(100, 29);
            this.secondBackButton.TabIndex = 3;
            this.secondBackButton.Text = "上一步";
            this.secondBackButton.UseVisualStyleBackColor = true;
            this.secondBackButton.Click += new System.EventHandler(this.secondBackButton_Click_1);
            // 
            // secondButtonsPanel
            // 
            this.secondButtonsPanel.Controls.Add(this.secondCancelButton);
            this.secondButtonsPanel.Controls.Add(this.secondFinishButton);
            this.secondButtonsPanel.Controls.Add(this.secondBackButton);
            this.secondButtonsPanel.Location = new System.Drawing.Point(702, 331);
            this.secondButtonsPanel.Margin = new Padding(4);
            this.secondButtonsPanel.Name = "secondButtonsPanel";
            this.secondButtonsPanel.Size = new System.Drawing.Size(669, 45);
            this.secondButtonsPanel.TabIndex = 13;
            // 
            // openFileDlg
            // 
            this.openFileDlg.FileName = "openFileDialog1";
            // 
            // directoryKindComboBox
            // 
            this.directoryKindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.directoryKindComboBox.FormattingEnabled = true;
            this.directoryKindComboBox.Items.AddRange(new object[] {
            "源文件所在目录",
            "指定目录"});
            this.directoryKindComboBox.Location = new System.Drawing.Point(83, 280);
            this.directoryKindComboBox.Margin = new Padding(4);
            this.directoryKindComboBox.Name = "directoryKindComboBox";
            this.directoryKindComboBox.Size = new System.Drawing.Size(180, 23);
            this.directoryKindComboBox.TabIndex = 3;
            this.directoryKindComboBox.SelectedIndexChanged += new System.EventHandler(this.directoryKindComboBox_SelectedIndexChanged_1);
            // 
            // findButton
            // 
            this.findButton.Location = new System.Drawing.Point(515, 66);
            this.findButton.Margin = new Padding(4);
            this.findButton.Name = "findButton";
            this.findButton.Size = new System.Drawing.Size(135, 29);
            this.findButton.TabIndex = 11;
            this.findButton.Text = "查找";
            this.findButton.UseVisualStyleBackColor = true;
            this.findButton.Click += new System.EventHandler(this.findButton_Click_1);
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(515, 30);
            this.addButton.Margin = new Padding(4);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(135, 29);
            this.addButton.TabIndex = 10;
            this.addButton.Text = "增加";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click_1);
            // 
            // clearButton
            // 
            this.clearButton.Location = new System.Drawing.Point(515, 139);
            this.clearButton.Margin = new Padding(4);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(135, 29);
            this.clearButton.TabIndex = 9;
            this.clearButton.Text = "清空";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click_1);
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 285);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "输出目录";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // specifyDirectorybutton
            // 
            this.specifyDirectorybutton.Location = new System.Drawing.Point(515, 280);
            this.specifyDirectorybutton.Margin = new Padding(4);
            this.specifyDirectorybutton.Name = "specifyDirectorybutton";
            this.specifyDirectorybutton.Size = new System.Drawing.Size(135, 26);
            this.specifyDirectorybutton.TabIndex = 8;
            this.specifyDirectorybutton.Text = "指定目录";
            this.specifyDirectorybutton.UseVisualStyleBackColor = true;
            this.specifyDirectorybutton.Click += new System.EventHandler(this.specifyDirectorybutton_Click_1);
            // 
            // directoryTextBox
            // 
            this.directoryTextBox.Location = new System.Drawing.Point(272, 280);
            this.directoryTextBox.Margin = new Padding(4);
            this.directoryTextBox.Name = "directoryTextBox";
            this.directoryTextBox.ReadOnly = true;
            this.directoryTextBox.Size = new System.Drawing.Size(224, 25);
            this.directoryTextBox.TabIndex = 4;
            // 
            // fileListPanel
            // 
            this.fileListPanel.Controls.Add(this.findButton);
            this.fileListPanel.Controls.Add(this.addButton);
            this.fileListPanel.Controls.Add(this.clearButton);
            this.fileListPanel.Controls.Add(this.label2);
            this.fileListPanel.Controls.Add(this.specifyDirectorybutton);
            this.fileListPanel.Controls.Add(this.directoryTextBox);
            this.fileListPanel.Controls.Add(this.directoryKindComboBox);
            this.fileListPanel.Controls.Add(this.label1);
            this.fileListPanel.Controls.Add(this.fileListlistView);
            this.fileListPanel.Location = new System.Drawing.Point(7, 8);
            this.fileListPanel.Margin = new Padding(4);
            this.fileListPanel.Name = "fileListPanel";
            this.fileListPanel.Size = new System.Drawing.Size(669, 315);
            this.fileListPanel.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 11);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "文件列表";
            // 
            // fileListlistView
            // 
            this.fileListlistView.HideSelection = false;
            this.fileListlistView.Location = new System.Drawing.Point(7, 30);
            this.fileListlistView.Margin = new Padding(4);
            this.fileListlistView.Name = "fileListlistView";
            this.fileListlistView.Size = new System.Drawing.Size(489, 242);
            this.fileListlistView.TabIndex = 1;
            this.fileListlistView.UseCompatibleStateImageBehavior = false;
            // 
            // transformationPanel
            // 
            this.transformationPanel.Controls.Add(this.clearClassificationUnusedCheckBox);
            this.transformationPanel.Controls.Add(this.clearMarkUnusedCheckBox);
            this.transformationPanel.Controls.Add(this.cancelTransformationButton);
            this.transformationPanel.Controls.Add(this.label4);
            this.transformationPanel.Controls.Add(this.kindComboBox);
            this.transformationPanel.Controls.Add(this.progressTextBox);
            this.transformationPanel.Controls.Add(this.label3);
            this.transformationPanel.Location = new System.Drawing.Point(702, 8);
            this.transformationPanel.Margin = new Padding(4);
            this.transformationPanel.Name = "transformationPanel";
            this.transformationPanel.Size = new System.Drawing.Size(669, 315);
            this.transformationPanel.TabIndex = 12;
            // 
            // cancelTransformationButton
            // 
            this.cancelTransformationButton.Location = new System.Drawing.Point(536, 160);
            this.cancelTransformationButton.Name = "cancelTransformationButton";
            this.cancelTransformationButton.Size = new System.Drawing.Size(112, 32);
            this.cancelTransformationButton.TabIndex = 4;
            this.cancelTransformationButton.Text = "取消转换";
            this.cancelTransformationButton.UseVisualStyleBackColor = true;
            this.cancelTransformationButton.Click += new System.EventHandler(this.cancelTransformationButton_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "转换状态";
            // 
            // kindComboBox
            // 
            this.kindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.kindComboBox.FormattingEnabled = true;
            this.kindComboBox.Items.AddRange(new object[] {
            "双狐格式===>双狐文本格式",
            "双狐格式===>双狐PCG格式"});
            this.kindComboBox.Location = new System.Drawing.Point(102, 23);
            this.kindComboBox.Name = "kindComboBox";
            this.kindComboBox.Size = new System.Drawing.Size(546, 23);
            this.kindComboBox.TabIndex = 2;
            // 
            // progressTextBox
            // 
            this.progressTextBox.Location = new System.Drawing.Point(102, 117);
            this.progressTextBox.Name = "progressTextBox";
            this.progressTextBox.ReadOnly = true;
            this.progressTextBox.Size = new System.Drawing.Size(546, 25);
            this.progressTextBox.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "转换方式";
            // 
            // clearMarkUnusedCheckBox
            // 
            this.clearMarkUnusedCheckBox.AutoSize = true;
            this.clearMarkUnusedCheckBox.Location = new System.Drawing.Point(27, 75);
            this.clearMarkUnusedCheckBox.Name = "clearMarkUnusedCheckBox";
            this.clearMarkUnusedCheckBox.Size = new System.Drawing.Size(149, 19);
            this.clearMarkUnusedCheckBox.TabIndex = 5;
            this.clearMarkUnusedCheckBox.Text = "清除不使用的符号";
            this.clearMarkUnusedCheckBox.UseVisualStyleBackColor = true;
            // 
            // clearClassificationUnusedCheckBox
            // 
            this.clearClassificationUnusedCheckBox.AutoSize = true;
            this.clearClassificationUnusedCheckBox.Location = new System.Drawing.Point(230, 75);
            this.clearClassificationUnusedCheckBox.Name = "clearClassificationUnusedCheckBox";
            this.clearClassificationUnusedCheckBox.Size = new System.Drawing.Size(149, 19);
            this.clearClassificationUnusedCheckBox.TabIndex = 6;
            this.clearClassificationUnusedCheckBox.Text = "清除不使用的类别";
            this.clearClassificationUnusedCheckBox.UseVisualStyleBackColor = true;
            // 
            // BatchFileTransformationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1403, 392);
            this.Controls.Add(this.firstButtonsPanel);
            this.Controls.Add(this.secondButtonsPanel);
            this.Controls.Add(this.fileListPanel);
            this.Controls.Add(this.transformationPanel);
            this.MaximizeBox = false;
            this.Name = "BatchFileTransformationDialog";
            this.Text = "批量转换";
            this.FormClosed += new FormClosedEventHandler(this.BatchFileTransformationDialog_FormClosed);
            this.firstButtonsPanel.ResumeLayout(false);
            this.secondButtonsPanel.ResumeLayout(false);
            this.fileListPanel.ResumeLayout(false);
            this.fileListPanel.PerformLayout();
            this.transformationPanel.ResumeLayout(false);
            this.transformationPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
