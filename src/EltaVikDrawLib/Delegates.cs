/*
 * Declares the callback types of the drawing library's events: many are parameterless
 * notifications, several carry one string such as a layer name, info text, XML or a title, and the
 * view and mouse ones follow the WinForms sender and EventArgs pattern.
 */
namespace EltaVikDrawLib
{
    /// <summary>
    /// FrmStyleMain raises this with the group, a sub-folder name, and the style, a file name
    /// without extension.
    /// </summary>
    public delegate void ApplyStyleHandler(string group, string style);
    public delegate void DrawerChangedViewBySynchronizeEventHandler(object sender, EventArgs e);
    public delegate void DrawerChangedViewWindowEventHandler(object sender, EventArgs e);
    public delegate void DrawerChangeLayerEvent(string eventKind);
    public delegate void DrawerCurveAddNodeHandler();
    public delegate void DrawerCurveDeleteNodeHandler();
    public delegate void DrawerElementMovedEventHandler(object sender, EventArgs e);
    public delegate void DrawerEmptyNameCurveHandler(string xml);
    public delegate void DrawerEndHandler();
    public delegate void DrawerMouseDownHandler(object sender, MouseEventArgs e);
    public delegate void DrawerMouseMoveEventHandler(object sender, MouseEventArgs e);
    public delegate void DrawerNeedOverlay();
    public delegate void DrawerOnPaintHandler();
    public delegate void DrawerPrintPreviewHandler();
    public delegate void DrawerScreenLocationChangedHandler();
    public delegate void DrawerScrollHandler(ScrollKind kind);
    public delegate void DrawerViewHandler(string info);
    public delegate void DrawerViewPanHander();
    public delegate void DrawerWheelHandler(bool up);
    public delegate void DrawerZoomHandler();
    public delegate void EndStatisticsHandler(string title);
    public delegate void MainViewInfoHandler(string info);
    public delegate void MarkEditNode(string nodeText);
    public delegate void NodeActived(string layerName);
    public delegate void NodeViewToggleHandler(string layerName, LayerStatus status);
    public delegate void RedrawedEventHandler();
    /// <summary>
    /// The mesh comes as a raw native pointer, so this signature says nothing about who frees it.
    /// </summary>
    public delegate void SetVtkMainMeshHandler(string fileName, IntPtr mesh);
    /// <summary>
    /// The engine's event callback: a JSON event in unmanaged memory (see Drawer.OnListener).
    /// </summary>
    public delegate void WellPoleWndCallback(IntPtr buffer);
}
