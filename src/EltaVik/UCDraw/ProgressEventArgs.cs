/*
 * Declares the event delegate types for tool buttons, image export, file modification, saving,
 * navigation, progress, tool status and cursor coordinate text.
 */
using System.ComponentModel;
using System.Drawing;

namespace EltaVik.UCDraw
{
    /// <summary>
    /// global:: is needed because, inside EltaVik.UCDraw, the bare name UCDraw would resolve to
    /// this namespace.
    /// </summary>
    public delegate void ButtonStatusChangeEventHanler(global::UCDraw.DrawToolType toolType, bool bChecked);
    public delegate void ExportImageEventHandler(string saveFile, Size fileSize);
    public delegate void FileModifyEventHandle(object sender, bool isModified);
    public delegate void ForceMeshPackEventHandler(object sender, bool force);
    public delegate void LinkChangedHandler(object sender);
    public delegate void ReloadFileHandler();
    /// <summary>
    /// Handlers get a CancelEventArgs, whose Cancel flag can be set to true to signal that the save
    /// should not go ahead.
    /// </summary>
    public delegate void SaveFileEventHandle(CancelEventArgs e);
    public delegate void ShowNavigationEventHandler(object sender, NavigationEventArgs e);
    public delegate void ToolStatusChangedHandler(string toolName, bool enable);
    public delegate void WaitProgressEventHandler(object sender, ProgressEventArgs e);
    public delegate void XyStatusEventHandler(string xyInfo);
}
