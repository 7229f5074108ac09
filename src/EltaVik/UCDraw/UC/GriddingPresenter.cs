/*
 * Mediates between the PanelGraph view and the GriddingModel. It binds the view to the model's
 * settings object, wraps the model's asynchronous work in view busy/enable notifications, and
 * validates parameters before gridding. It also opens a data-loader dialog, whose results (file
 * paths, well column names and XYZ extents) are copied back into the settings and the area cache.
 */
using System.Threading.Tasks;

namespace EltaVik.UCDraw.UC
{
    /// <summary>
    /// 网格化出图Presenter
    /// </summary>
    class GriddingPresenter
    {
        private readonly PanelGraph view;
        private readonly GriddingModel model;
        /// <summary>
        /// Created once per presenter, so the folder path and import results persist across
        /// repeated HandleImport calls.
        /// </summary>
        private DataLoaderModel importModel = new DataLoaderModel();

        public GriddingPresenter(PanelGraph view, GriddingModel model)
        {
            this.view = view;
            this.model = model;
            // The view is bound to the same settings instance that the model and the parameter
            // extensions read and write.
            this.view.BindingParameter(this.model.GriddingSettings);
        }

        #region Public Members

        /// <summary>
        /// 参数发生变动后，应使用本方法初始化区域数据缓存
        /// </summary>
        public async Task HandleParameterChanged(string name = "")
        {
            // Reuses the import busy notifications. The finally block clears the busy state even
            // when the model throws, but UpdateView runs only when the model call completes
            // normally.
            ImportPresenter_ImportStarted();
            try
            {
                await model.HandleParameterChanged(name);
            }
            finally
            {
                ImportPresenter_ImportFinished();
            }

            view.UpdateView();
        }

        public async Task<bool> GriddingAsync(string targetFilePath)
        {
            // Any validation messages are joined one per line and shown, and the method returns
            // false before the view state is touched.
            var errorMsg = model.ValidateParameter();
            if (errorMsg.Length > 0)
            {
                view.ShowMessage(string.Join("\n", errorMsg));
                return false;
            }

            EltaVik.UCDraw.Service.GriddingResult result;
            try
            {
                view.DisableGridding();
                // The started notification is skipped when CreateType holds its enum default
                // value, while the finished notification below is always sent.
                if (model.GriddingSettings.CreateType != default(Construction.BatchCreateMap.ModelCreateType))
                {
                    view.NotifyGriddingStarted(targetFilePath);
                }

                result = await model.GriddingAsync(targetFilePath);
            }
            finally
            {
                // Gridding is re-enabled and the finish notified whether the model call succeeds
                // or throws.
                view.EnableGridding();
                view.NotifyGriddingFinished(targetFilePath);
            }

            // A null result counts as success; only a non-null result with Success false shows its
            // error and returns false.
            if (result != null && !result.Success)
            {
                view.ShowMessage(result.ErrorMessage);
                return false;
            }
            return true;
        }

        public void HandleImport()
        {

            // A new dialog is created on every call.
            DataLoaderForm dataLoaderForm = new DataLoaderForm();

            // 导入界面初始化时，自动导入文件夹的文件
            this.importModel.ImportDirPath = this.model.DataImportPath;
            this.importModel.CurrentDataType = EltaVik.UCDraw.DataLoaderModel.ImportDataType.Well;


            this.ImportPresenter = new DataLoaderPresenter(dataLoaderForm, this.importModel);
            // These handlers are attached before HandleImport runs, so any start or finish raised
            // during it reaches the view.
            this.ImportPresenter.ImportStarted += ImportPresenter_ImportStarted;
            this.ImportPresenter.ImportFinished += ImportPresenter_ImportFinished;


            this.ImportPresenter.HandleImport(this.view);
            // Attached only after HandleImport returns, so results are applied only on an
            // ImportFinished raised after this point.
            this.ImportPresenter.ImportFinished += () =>
            {
                ApplyImportResultsToModel();
                this.view.UpdateView();
            };
        }

        public DataLoaderPresenter ImportPresenter { get; private set; }

        /// <summary>
        /// Paths are overwritten only when the import produced a non-blank value, while the well
        /// column names are always replaced. XyzMin[0] equal to double.MaxValue is treated as "no
        /// extents", which clears the cache; otherwise the cache takes the X, Y and Z ranges from
        /// indices 0, 1 and 2, keyed to the possibly updated Input path.
        /// </summary>
        private void ApplyImportResultsToModel()
        {
            model.GriddingSettings.WellColumns.DropdownNames = importModel.WellColumns;

            if (!string.IsNullOrWhiteSpace(importModel.XyzFilePath))
            {
                model.GriddingSettings.Input = importModel.XyzFilePath;
            }
            if (!string.IsNullOrWhiteSpace(importModel.FaultFilePath))
            {
                model.GriddingSettings.Faultage = importModel.FaultFilePath;
            }
            if (!string.IsNullOrWhiteSpace(importModel.BorderFilePath))
            {
                model.GriddingSettings.Outline = importModel.BorderFilePath;
            }

            if (importModel.XyzMin[0] != double.MaxValue)
            {
                this.model.XyzAreaCache = new GriddingAreaCache(
                    model.GriddingSettings.Input,
                    importModel.XyzMin[0],
                    importModel.XyzMax[0],
                    importModel.XyzMin[1],
                    importModel.XyzMax[1],
                    importModel.XyzMin[2],
                    importModel.XyzMax[2]);
            }
            else
            {
                model.XyzAreaCache = null;
            }

            // Runs last, so it sees the updated paths and cache.
            model.UpdatePointInfo();
        }

        private void ImportPresenter_ImportFinished()
        {
            this.view.NotifyImportFinished();
        }

        private void ImportPresenter_ImportStarted()
        {
            this.view.NotifyImportStarted();
        }

        /// <summary>
        /// ImportPresenter is assigned only in HandleImport; until HandleImport has been called,
        /// this method and FinishImport dereference null.
        /// </summary>
        public async Task MatchColumns()
        {
            ImportPresenter.MatchColumns();
        }

        public async Task FinishImport()
        {

            ImportPresenter.RightControl_Import(null);
        }

        #endregion
    }
}
