using EltaVik.SigmaDrawerStyle;

namespace UCDraw
{
    public partial class PanelProperty
    {
        /// <summary>
        /// Adds a new curve decoration of type T to the current layer: the first one creates the
        /// layer's curve style, later ones are appended to it.
        /// </summary>
        private void AddLayerCurveStyle<T>() where T : CurveView, new()
        {
            T curve = NewCurveStyle<T>();
            bool first = !lsvLayer.Items.OfType<ListViewItem>().Any(r => r.Tag is CurveView);
            bool ok = first ? Viewer.CreateLayerCurveStyle(LayerName, curve.StyleType, curve.SerialXml())
                : Viewer.AddLayerCurveStyle(LayerName, curve.StyleType, curve.SerialXml());
            if (!ok)
                return;
            if (currentStyle != null)
            {
                if (currentStyle.CurveStyle == null)
                    currentStyle.CurveStyle = new DrawerCurveStyle();
                currentStyle.CurveStyle.Properties.Add(curve);
            }
            AddCurveStyle(lsvLayer, curve);
        }

        /// <summary>
        /// Adds a new curve decoration of type T to the selected curve element.
        /// </summary>
        private void AddElementCurveStyle<T>() where T : CurveView, new()
        {
            T curve = NewCurveStyle<T>();
            if (elementProperty == null || !Viewer.SelectCreateCurveStyle(curve.StyleType, curve.SerialXml()))
                return;
            if (elementProperty.CurveStyle == null)
                elementProperty.CurveStyle = new DrawerCurveStyle();
            elementProperty.CurveStyle.Properties.Add(curve);
            AddCurveStyle(lsvElement, curve);
        }

        private T NewCurveStyle<T>() where T : CurveView, new()
        {
            T curve = new T();
            curve.Geo = Viewer.Geo;
            if (curve is CurveFillSymbol)
                ConfigCurveFillSymbol(curve);
            return curve;
        }
    }
}
