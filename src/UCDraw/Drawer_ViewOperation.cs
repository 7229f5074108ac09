/*
 * Carries out shortcut-driven view changes for the drawing control: zoom in, zoom out or pan
 * around the mouse pointer, and toggle the background grid. Each change marks isViewStatusChanged
 * and redraws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SigmaDrawerElement;

namespace UCDraw
{
    public partial class Drawer
    {
        private void processZoomInByMousePoint()
        {
            var ptMouse = Control.MousePosition;
            Point ptMouseClient = this.PointToClient(ptMouse);

            // The screen position is converted to client coordinates. A pointer outside the
            // control, for example when the shortcut is pressed while hovering another window,
            // leaves the view unchanged.
            if (!this.ClientRectangle.Contains(ptMouseClient))
                return;
            geo.ViewEnlargeByMousePoint(ptMouseClient.X, ptMouseClient.Y);

            // The flag is set before ReDraw so the redraw sees the view change already marked.
            this.isViewStatusChanged = true;
            ReDraw();
        }

        private void processZoomOutByMousePoint()
        {
            var ptMouse = Control.MousePosition;
            Point ptMouseClient = this.PointToClient(ptMouse);

            if (!this.ClientRectangle.Contains(ptMouseClient))
                return;
            geo.ViewReduceByMousePoint(ptMouseClient.X, ptMouseClient.Y);

            this.isViewStatusChanged = true;
            ReDraw();
        }

        private void processPanByMousePoint()
        {
            var ptMouse = Control.MousePosition;
            Point ptMouseClient = this.PointToClient(ptMouse);
            if (!this.ClientRectangle.Contains(ptMouseClient))
                return;
            geo.ViewPanTo(ptMouseClient.X, ptMouseClient.Y);

            this.isViewStatusChanged = true;
            ReDraw();
        }

        /// <summary>
        /// The local flag is the engine state toggled, as the toolbar and the grid dialog also set it;
        /// the engine takes 1 or 0 rather than a bool.
        /// </summary>
        private void processShowBKGrid()
        {
            bShowBKGrird = !geo.SigmaView_IsShowBKGrid();

            if (bShowBKGrird)
                geo.SigmaView_ShowBKGrid(1);
            else
                geo.SigmaView_ShowBKGrid(0);

            ReDraw();
        }
    }
}
