/*
 * Wires the loader form's events to the model. Choosing a tree node sets the import type and
 * rematches columns, the open button loads a file, and the match button rematches. The import
 * button copies the view's connections to the model and imports in the background. ImportStarted
 * and ImportFinished bracket each import, and Finished fires whether or not the import failed.
 */
using System.Threading;
using EltaVik.UCDraw.Service;

namespace EltaVik.UCDraw.UC
{
    /// <summary>
    /// 数据加载Presenter：连接 DataLoaderForm 与 DataLoaderModel
    /// </summary>
    public class DataLoaderPresenter
    {
        private readonly DataLoaderForm view;
        private readonly DataLoaderModel model;

        public event Action ImportStarted;
        public event Action ImportFinished;

        public DataLoaderPresenter(DataLoaderForm view, DataLoaderModel model)
        {
            this.view = view;
            this.model = model;
            // The model is handed to the right-hand control before any event can fire.
            view.RightControl.Model = model;
            view.SelectedNodeChanged += (sender, node) => SelectType(node.Text);
            view.RightControl.OpenButton.Click += async (s, e) =>
            {
                using var dialog = new OpenFileDialog { Filter = "数据文件|*.txt;*.csv;*.xyz;*.dat|所有文件|*.*" };
                if (dialog.ShowDialog(view) == DialogResult.OK) await LoadFile(dialog.FileName);
            };
            view.RightControl.MatchButton.Click += (s, e) => MatchColumns();
            view.RightControl.ImportButton.Click += (s, e) => RightControl_Import(s);
        }

        /// <summary>
        /// 打开数据加载窗口（非模态），导入完成后由 ImportFinished 通知
        /// </summary>
        public void HandleImport(Control owner)
        {
            // Columns are matched and the view refreshed before the window is shown.
            model.MatchColumns();
            view.UpdateView();
            Form form = owner?.FindForm();
            // Shown non-modal; with an owner form it stays above that form.
            if (form != null) view.Show(form); else view.Show();
        }

        public void SelectDataType(string nodeText)
        {
            view.TreeViewSelectNode(nodeText);
        }

        public Task LoadXyzFile(string path) => LoadFile(path);

        public void MatchColumns()
        {
            model.MatchColumns();
            view.UpdateView();
        }

        /// <summary>
        /// async void, so the click handler does not wait; errors are reported in a message box.
        /// </summary>
        public async void RightControl_Import(object sender)
        {
            // Connections the user drew in the view replace the automatic ones, so the import uses
            // what is on screen.
            model.Connections = view.RightControl.GetConnections();
            ImportStarted?.Invoke();
            try
            {
                await model.ImportAsync();
            }
            catch (Exception ex)
            {
                // Shows, for example, the list of missing column mappings from the model's import.
                MessageBox.Show(view, ex.Message, "导入失败");
            }
            finally
            {
                ImportFinished?.Invoke();
            }
        }

        private async Task LoadFile(string path)
        {
            await model.HandleFileAsync(new DataLoaderSettings { FilePath = path }, CancellationToken.None);
            // Starts at row 0 and rematches, so loading a new file discards earlier mappings.
            model.UpdateTable(0, false);
            view.UpdateView();
        }

        private void SelectType(string text)
        {
            // Any text other than the three names, including an unknown node, selects the well
            // type.
            model.CurrentDataType = text switch
            {
                "散点" => DataLoaderModel.ImportDataType.Xyz,
                "断层" => DataLoaderModel.ImportDataType.Fault,
                "边界" => DataLoaderModel.ImportDataType.Boundary,
                _ => DataLoaderModel.ImportDataType.Well,
            };
            MatchColumns();
        }
    }
}
