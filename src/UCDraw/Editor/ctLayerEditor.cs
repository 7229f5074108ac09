/*
 * Drop-down list of the current drawing's layers. BeforeShow loads the layer names and marks the
 * property's current value. Picking an entry asks the current viewer to apply that layer to its
 * selection; only if that succeeds does the control store the name, close the drop-down and
 * redraw.
 */
using EltaVikDrawLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace UCDraw.Editor {
    /// <summary>
    /// 图层editor
    /// </summary>
    public class ctLayerEditor : UIDropDownEditorControl<string> {
        /// <summary>
        /// 构造器
        /// </summary>
        public ctLayerEditor() {
            this.SelectedIndexChanged += CtLayerEditor_SelectedIndexChanged;
        }

        /// <summary>
        /// 界面改变
        /// </summary>
        private void CtLayerEditor_SelectedIndexChanged(object sender, EventArgs e) {
            DrawViewer currentViewer = DrawViewer.Current;
            if (currentViewer != null) {
                string layer = this.SelectedItem.ToString();
                // When the viewer rejects the layer, the property is left unchanged and the list
                // stays open.
                if (currentViewer.SelectSetLayerByName(layer)) {
                    Value = layer;

                    CloseDropDwon();

                    currentViewer.Redraw();
                }
            }
        }

        /// <summary>
        /// 编辑开始
        /// </summary>
        public override void BeforeShow() {
            EltaVikXY currentgeo = DrawViewer.Current?.EltaVik;
            if (currentgeo != null) {
                string layers = currentgeo.GetLayers(false);
                // GetLayers returns one name per CRLF-separated line, and empty lines are dropped.
                // Each edit creates a new control, so items are not added twice.
                string[] layerArray = layers.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                this.Items.AddRange(layerArray);
                // Selecting the current value here would fire SelectedIndexChanged, so the handler
                // is detached while the current value is marked.
                this.SelectedIndexChanged -= CtLayerEditor_SelectedIndexChanged;
                SelectedItems.Add(Value);
                this.SelectedIndexChanged += CtLayerEditor_SelectedIndexChanged;

                AutoResize();
            }
        }

        /// <summary>
        /// 编辑结束
        /// </summary>
        public override void AfterShow() {
        }
    }
}
