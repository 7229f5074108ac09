/*
 * Declares two event delegates that each pass a sender and a bool.
 */
namespace EltaVik.UCDraw.Drawtool
{
    public delegate void CopyImageSenttingEventHandler(object sender, bool isOK);
    public delegate void CopyImageStatusChangedEventHandler(object sender, bool status);
}
