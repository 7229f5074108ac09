/*
 * User control pairing a DevExpress property grid that shows a GriddingParameter with load and
 * gridding buttons, handing the work to a GriddingPresenter built over a GriddingModel. The
 * presenter is given this control, and the public methods such as BindingParameter, UpdateView,
 * EnableGridding and the Notify methods are what it can call; the Notify methods raise the panel's
 * events. LoadXyzFile, MatchColumns, Import and GriddingASync each run one presenter step through
 * UiDispatcher and await it. Every gridding run of one panel writes to the same file name, chosen
 * once in the constructor, under the Output folder beside the executable.
 */
using Construction.BatchCreateMap;
using DevExpress.XtraVerticalGrid.Events;
using EltaVikDrawLib;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using UCDraw;

namespace EltaVik.UCDraw.UC
{
    /// <summary>
    /// 图形生成参数面板控件
    /// 负责界面交互，将用户操作转发给Presenter处理
    /// </summary>
    public class PanelGraph : UserControl
    {
        /// <summary>
        /// Presenter实例，负责处理业务逻辑
        /// </summary>
        private GriddingPresenter presenter;

        /// <summary>
        /// Model实例，负责管理业务数据
        /// </summary>
        private GriddingModel model;

        /// <summary>
        /// Created in InitializeComponent; the constructor hooks its CellValueChanged only after
        /// that call, since the field is null before it.
        /// </summary>
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGrid;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SimpleButton loadButton;
        private DevExpress.XtraEditors.SimpleButton griddingButton;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 生成开始事件
        /// </summary>
        public event GriddingEventHandler GriddingStarted;

        /// <summary>
        /// 生成结束事件
        /// </summary>
        public event GriddingEventHandler GriddingFinished;

        /// <summary>
        /// 导入开始事件
        /// </summary>
        public event ImportEventHandler ImportStarted;

        /// <summary>
        /// 导入结束事件
        /// </summary>
        public event ImportEventHandler ImportFinished;

        /// <summary>
        /// Static, so the counter is shared by every panel in the process and grows with each
        /// construction.
        /// </summary>
        private static int id = 1;
        private string fileName = string.Empty;

        /// <summary>
        /// 输出文件路径
        /// </summary>
        public string OutputFilePath { get; set; } = string.Empty;

        /// <summary>
        /// 构造函数
        /// 初始化Model和Presenter实例
        /// </summary>
        public PanelGraph()
        {
            InitializeComponent();
            propertyGrid.CellValueChanged += PropertyGrid_CellValueChanged;
            model = new GriddingModel();
            presenter = new GriddingPresenter(this, model);

            // 使用时间戳和序号生成唯一文件名
            string timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
            // Starting at 1 and incremented before use, the first panel's name is the 14-digit
            // timestamp followed by 2 and ".kev".
            int currentId = System.Threading.Interlocked.Increment(ref id);
            fileName = $"{timestamp}{id}.kev";
        }

        /// <summary>
        /// 属性网格编辑器显示事件处理
        /// </summary>
        private void PropertyGrid_ShownEditor(object sender, EventArgs e)
        {
            var editor = propertyGrid.ActiveEditor;
            // Removing before adding leaves one subscription even when the grid shows the same
            // editor instance again.
            editor.EditValueChanged -= BaseEdit_EditValueChanged;
            editor.EditValueChanged += BaseEdit_EditValueChanged;
        }

        /// <summary>
        /// 基础编辑控件值改变事件处理
        /// </summary>
        private void BaseEdit_EditValueChanged(object? sender, EventArgs e)
        {
            // 将编辑器修改的值刷新到绑定对象
            propertyGrid.PostEditor();
        }

        /// <summary>
        /// 绑定参数到属性网格
        /// </summary>
        /// <param name="parameter">生成参数对象</param>
        public void BindingParameter(GriddingParameter parameter)
        {
            // Import and GriddingASync later read this object back from SelectedObject to change
            // its DataType or CreateType.
            propertyGrid.SelectedObject = parameter;
        }

        /// <summary>
        /// 刷新属性网格显示
        /// </summary>
        public void UpdateView()
        {
            propertyGrid.Refresh();
        }

        /// <summary>
        /// 禁用生成按钮
        /// </summary>
        public void DisableGridding()
        {
            // Both buttons are switched together, so neither load nor gridding can start while the
            // other is disabled.
            griddingButton.Enabled = false;
            loadButton.Enabled = false;
        }

        /// <summary>
        /// 启用生成按钮
        /// </summary>
        public void EnableGridding()
        {
            griddingButton.Enabled = true;
            loadButton.Enabled = true;
        }

        /// <summary>
        /// 通知生成开始
        /// </summary>
        /// <param name="filePath">生成文件路径</param>
        public void NotifyGriddingStarted(string? filePath)
        {
            GriddingStarted?.Invoke(this, filePath);
        }

        /// <summary>
        /// 通知生成完成
        /// </summary>
        /// <param name="filePath">生成文件路径</param>
        public void NotifyGriddingFinished(string? filePath)
        {
            GriddingFinished?.Invoke(this, filePath);
        }

        /// <summary>
        /// 显示消息提示
        /// </summary>
        /// <param name="message">消息内容</param>
        public void ShowMessage(string message)
        {
            MessageBox.Show(message);
        }

        /// <summary>
        /// 通知导入开始
        /// </summary>
        public void NotifyImportStarted()
        {
            ImportStarted?.Invoke(this);
        }

        /// <summary>
        /// 通知导入结束
        /// </summary>
        public void NotifyImportFinished()
        {
            ImportFinished?.Invoke(this);
        }

        // ========== 对外接口：线程安全 + 返回 Task，可 await ==========

        public async Task<OperationResult> LoadXyzFile(string path)
        {
            // Post queues HandleImport without waiting for it; the data type selection and file
            // load that follow each wait for their own dispatcher request.
            UiDispatcher.Instance.Post(() => presenter.HandleImport());
            await UiDispatcher.Instance.RequestAsync(() =>
            {
                presenter.ImportPresenter?.SelectDataType("散点");
                return OperationResult.Success();
            });

            await UiDispatcher.Instance.RequestAsync(async () =>
            {
                await presenter.ImportPresenter?.LoadXyzFile(path)!;
            });

            // Success is returned whenever the awaited requests complete; no result from the
            // presenter is inspected.
            return OperationResult.Success();
        }

        public async Task<OperationResult> MatchColumns()
        {
            await UiDispatcher.Instance.RequestAsync(async () =>
            {
                await presenter.MatchColumns();
            });
            return OperationResult.Success();
        }

        public async Task<OperationResult> Import()
        {
            await UiDispatcher.Instance.RequestAsync(async () =>
            {
                await presenter.FinishImport();
                // 自动将输出格式设置为XYZ格式
                var griddingParams = this.propertyGrid.SelectedObject;
                // Only when the grid holds a GriddingParameter is DataType set to XYZ; the grid is
                // refreshed either way so the change is shown.
                if (griddingParams is GriddingParameter param)
                {
                    param.DataType = GraphDataType.XYZ;
                }
                propertyGrid.Refresh();
            });
            return OperationResult.Success();
        }



        public async Task<OperationResult> GriddingASync()
        {
            await UiDispatcher.Instance.RequestAsync(async () =>
            {
                var griddingParams = this.propertyGrid.SelectedObject;
                if (griddingParams is GriddingParameter param)
                {
                    // CreateType is set to Auto before gridding; the bool from GriddingAsync is
                    // not read, so a run cancelled by BeforeGridding still returns Success.
                    param.CreateType = ModelCreateType.Auto;
                }
                await GriddingAsync();
            });
            return OperationResult.Success();
        }


        /// <summary>
        /// 属性网格单元格值改变事件处理
        /// 提取参数名称并通知Presenter处理
        /// </summary>
        private async void PropertyGrid_CellValueChanged(object? sender, CellValueChangedEventArgs e)
        {
            // DevExpress row names carry a "row" prefix that is cut off; a row named rowXMin
            // reaches the presenter as XMin, and a name without the prefix is passed whole.
            string rowName = e.Row.Name;
            string prefix = "row";

            // 确保rowName以"row"开头，避免未来命名变更风险
            string name = rowName.StartsWith(prefix)
                ? rowName.Substring(prefix.Length)
                : rowName;

            // 通知Presenter处理参数改变
            await presenter.HandleParameterChanged(name);
        }

        /// <summary>
        /// 生成按钮点击事件处理
        /// 验证输出文件夹，然后调用Presenter开始生成
        /// </summary>
        private async void GriddingButton_Click(object? sender, EventArgs e)
        {
            // Async void, as an event handler must be; the result of GriddingAsync is ignored
            // here.
            await GriddingAsync();
        }

        /// <summary>
        /// 执行生成操作
        /// 验证输出文件夹，然后调用Presenter开始生成
        /// </summary>
        /// <returns>返回 true 表示继续后续操作，false 表示终止后续操作</returns>
        private async Task<bool> GriddingAsync()
        {
            // 触发 BeforeGridding 事件，允许外部取消操作
            var cancelArgs = new CancelEventArgs();
            // Every subscriber sees the same args, and any one setting Cancel stops the run before
            // a path is built.
            BeforeGridding?.Invoke(this, cancelArgs);
            if (cancelArgs.Cancel)
            {
                return false;
            }

            // The output path is fixed per panel: Output under Application.StartupPath combined
            // with the name made in the constructor.
            string targetDirPath = Path.Combine(Application.StartupPath, "Output");
            // 使用临时文件名,生成完成后再改名
            string filePath = Path.Combine(targetDirPath, fileName);
            await presenter.GriddingAsync(filePath);
            return true;
        }

        /// <summary>
        /// 加载数据按钮点击事件处理
        /// 通知Presenter处理导入
        /// </summary>
        private void loadButton_Click(object sender, EventArgs e)
        {
            presenter.HandleImport();
        }

        /// <summary>
        /// Designer components go first, then the model, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // 释放Model资源
            model?.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a vertical split with a fixed 22-pixel top panel holding the two 70×20 buttons
        /// side by side and the property grid filling the lower panel.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(PanelGraph));
            propertyGrid = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            griddingButton = new DevExpress.XtraEditors.SimpleButton();
            loadButton = new DevExpress.XtraEditors.SimpleButton();
            ((ISupportInitialize)propertyGrid).BeginInit();
            ((ISupportInitialize)splitContainerControl1).BeginInit();
            splitContainerControl1.SuspendLayout();
            SuspendLayout();
            // 
            // propertyGrid
            // 
            propertyGrid.Cursor = Cursors.Default;
            propertyGrid.Dock = DockStyle.Fill;
            propertyGrid.Location = new Point(0, 0);
            propertyGrid.Margin = new Padding(0);
            propertyGrid.Name = "propertyGrid";
            propertyGrid.Size = new Size(516, 872);
            propertyGrid.TabIndex = 0;
            // 
            // splitContainerControl1
            // 
            splitContainerControl1.Dock = DockStyle.Fill;
            splitContainerControl1.Horizontal = false;
            splitContainerControl1.IsSplitterFixed = true;
            splitContainerControl1.Location = new Point(0, 0);
            splitContainerControl1.Margin = new Padding(0);
            splitContainerControl1.Name = "splitContainerControl1";
            splitContainerControl1.Panel1.Controls.Add(griddingButton);
            splitContainerControl1.Panel1.Controls.Add(loadButton);
            splitContainerControl1.Panel1.Text = "Panel1";
            splitContainerControl1.Panel2.Controls.Add(propertyGrid);
            splitContainerControl1.Panel2.Text = "Panel2";
            splitContainerControl1.ShowSplitGlyph = DevExpress.Utils.DefaultBoolean.False;
            splitContainerControl1.Size = new Size(516, 904);
            splitContainerControl1.SplitterPosition = 22;
            splitContainerControl1.TabIndex = 1;
            // 
            // griddingButton
            // 
            griddingButton.AllowFocus = false;
            griddingButton.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("griddingButton.ImageOptions.SvgImage");
            griddingButton.ImageOptions.SvgImageSize = new Size(16, 16);
            griddingButton.Location = new Point(78, 2);
            griddingButton.MaximumSize = new Size(70, 20);
            griddingButton.MinimumSize = new Size(70, 20);
            griddingButton.Name = "griddingButton";
            griddingButton.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            griddingButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            griddingButton.Size = new Size(70, 20);
            griddingButton.TabIndex = 1;
            griddingButton.Text = "生成    ";
            griddingButton.Click += GriddingButton_Click;
            // 
            // loadButton
            // 
            loadButton.AllowFocus = false;
            loadButton.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("loadButton.ImageOptions.SvgImage");
            loadButton.ImageOptions.SvgImageSize = new Size(16, 16);
            loadButton.Location = new Point(2, 2);
            loadButton.MaximumSize = new Size(70, 20);
            loadButton.MinimumSize = new Size(70, 20);
            loadButton.Name = "loadButton";
            loadButton.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            loadButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            loadButton.Size = new Size(70, 20);
            loadButton.TabIndex = 0;
            loadButton.Text = "数据加载";
            loadButton.Click += loadButton_Click;
            // 
            // PanelGraph
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(splitContainerControl1);
            Name = "PanelGraph";
            Size = new Size(516, 904);
            ((ISupportInitialize)propertyGrid).EndInit();
            ((ISupportInitialize)splitContainerControl1).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// 生成前事件，可取消生成操作
        /// </summary>
        public event EventHandler<CancelEventArgs>? BeforeGridding;
    }
}
