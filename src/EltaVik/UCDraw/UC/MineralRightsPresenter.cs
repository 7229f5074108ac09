/*
 * Links a mineral-rights panel view to the main drawing view. Initialize fills the view's layer
 * combo from the geo layer list, and picking a layer makes it current in the main layer tree. The
 * unclosed, overlap, gap and auto-fix commands end any curve edit, run the geo check on the
 * selected layer, then reload the layer tree and redraw. Edit commands force snapping on, and
 * Dispose restores the snap state read in the constructor.
 */
using EltaVik.UCDraw.Tool;
using EltaVikDrawLib;
using System.Linq;
using UCDraw;

namespace EltaVik.UCDraw.UC
{
    public class MineralRightsPresenter : IDisposable
    {
        /// <summary>
        /// Passed unchanged as the third argument of MineralRightsAutoFix; nothing else here reads
        /// it.
        /// </summary>
        private const int Degrees = 5;
        private readonly IMineralRightsView view;
        private readonly MainView mainView;
        private readonly Drawer drawer;
        private EltaVikXY geo;
        /// <summary>
        /// True only while LoadLayers fills the combo, so an OnLayerSelected call raised by that
        /// programmatic selection returns at once.
        /// </summary>
        private bool isSuppressingEvents = false;
        /// <summary>
        /// Snap state captured at construction, put back by Dispose after PerformEditCommand has
        /// forced snapping on.
        /// </summary>
        private bool isSnapEnabled = false;

        public MineralRightsPresenter(IMineralRightsView view, MainView mainView)
        {
            if (view == null) throw new ArgumentNullException(nameof(view));
            if (mainView == null) throw new ArgumentNullException(nameof(mainView));
            this.view = view;
            this.mainView = mainView;
            drawer = this.mainView.ViewControl.Drawer;
            geo = mainView.ViewControl.Geo;
            isSnapEnabled = geo.IsSnapEnabled();
        }

        public void Initialize()
        {
            LoadLayers();
        }


        private void LoadLayers()
        {
            string em = mainView.ViewControl.Geo.GetLayers(false);
            // The layer list arrives as one newline-separated string; blank rows are dropped and
            // the order reversed before LayerUtils.CompleteMissingLayers processes them.
            string[] rows = em.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Reverse().ToArray();
            var lineLayers = LayerUtils.CompleteMissingLayers(rows);

            isSuppressingEvents = true;
            view.PopulateLayerCombo(lineLayers);
            view.SetComboSelectedIndex(0);
            isSuppressingEvents = false;
        }

        public void OnLayerSelected()
        {
            if (isSuppressingEvents)
            {
                return;
            }

            string layerName = view.GetSelectedLayerName();
            // With no layer name, no current layer is set; the tree is only reloaded and the view
            // redrawn.
            if (string.IsNullOrEmpty(layerName))
            {
                RefreshSystem();
                return;
            }

            mainView.LayerTreeControl.SetCurrentLayer(layerName);
        }

        public void OnFormClosing()
        {
            mainView.ToolDefault();
            RefreshSystem();
        }

        public void OnUnclosedDetection()
        {
            // Each check ends the curve edit first and calls RefreshSystem last, so the reloaded
            // layer tree and the redraw come after the geo call.
            EndCurveEdit();
            string layerName = view.GetSelectedLayerName();
            geo.MineralRightsUnclosedDetection(layerName);
            RefreshSystem();
        }

        public void OnOverlapDetection()
        {
            EndCurveEdit();
            string layerName = view.GetSelectedLayerName();
            geo.MineralRightsOverlapDetection(layerName);
            RefreshSystem();
        }

        public void OnGapDetection()
        {
            EndCurveEdit();
            string layerName = view.GetSelectedLayerName();
            double distance = view.GetGapValue();
            geo.MineralRightsGapDetection(layerName, distance);
            RefreshSystem();
        }
        public void OnAutoFix()
        {
            EndCurveEdit();
            string layerName = view.GetSelectedLayerName();
            double distance = view.GetGapValue();
            // The gap value fills three of the five arguments, with Degrees in between; a gap of
            // 0.5 calls MineralRightsAutoFix(layer, 0.5, 5, 0.5, 0.5).
            geo.MineralRightsAutoFix(layerName, distance, Degrees, distance, distance);
            RefreshSystem();
        }

        public void OnDrawMineralRights()
        {
            EndCurveEdit();
            mainView.ViewControl.ActiveTool = DrawToolType.Curve;
        }

        public void OnEditLine()
        {
            PerformEditCommand("DragSegment");
        }

        public void OnEditNode()
        {
            PerformEditCommand("line");
        }

        private void PerformEditCommand(string command)
        {
            // Snapping is turned on whatever its previous state, the selected element enters edit
            // mode, and the command string runs only if the active tool is a DrawToolCurve.
            geo.EnableSnape(true);
            drawer.EditSelectedElement();

            DrawToolCurve drawToolCurve = drawer.ActiveDrawTool as DrawToolCurve;
            if (drawToolCurve != null)
            {
                drawToolCurve.Execute(command);
            }
        }
        private void RefreshSystem()
        {
            mainView.LoadLayerTree();
            mainView.ViewControl.Redraw();
        }

        public void Dispose()
        {   
            // Ends the edit, calls EditSelectedElement once more, then restores the snap state
            // saved in the constructor.
            EndCurveEdit();
            drawer.EditSelectedElement();
            geo.EnableSnape(isSnapEnabled);
        }

        private void EndCurveEdit()
        {
            drawer.EndCurrentEdit();
        }
    }
}
