/*
 * Keeps the property panel in step with the engine's selection and carries out keyboard shortcut
 * actions: select all, copy, cut, paste, undo, redo, print preview and toggling between the
 * Default and Select tools. Selection is read from the geo engine as JSON and published through
 * InvokeSelectedChanged.
 */
using System;
using System.Windows.Forms;
using SigmaDrawerElement;

namespace UCDraw
{
    public partial class Drawer
    {
        public void UpdateElementSelected()
        {
            String strJsonData = string.Empty;
            Int64 position = 0;
            // A failed lookup or JSON that does not deserialize leaves listeners unnotified.
            var nRet = Geo.SelectGetElement(ref strJsonData, ref position);
            if (!nRet)
            {
                return;
            }

            DrawerElementProperty pro = DrawerElementHelp.Deserialize(strJsonData);
            if (pro == null)
            {
                return;
            }
            InvokeSelectedChanged(pro, position);
        }
        
        public int SelectByNames(string nameData)
        {
            ActiveTool = DrawToolType.Select;
            var re = geo.Select_ByNames(nameData);
            ReDraw();
            return re;
        }

        private void processCtrlA()
        {
            ActiveTool = DrawToolType.Select;
            geo.Select_SelectAll();
            String strJsonData = string.Empty;
            Int64 position = 0;
            var nRet = geo.SelectGetElement(ref strJsonData, ref position);
            // After select all, listeners get a null property with the reported position; the
            // lookup's result is not checked.
            this.InvokeSelectedChanged(null, position);
            ReDraw();
        }

        private void processCtrlC()
        {
            geo.Copy();
        }

        private void processCtrlV()
        {
            Paste();
        }

        private void processCtrlX()
        {
            geo.Cutx();
            ReDraw();
        }

        private void processRedoHotKey()
        {
            // Undo and Redo run only when the engine reports something to undo or redo, so an
            // empty history causes no redraw.
            if (geo.EltaVik_CanRedo())
            {
                Redo();
                ReDraw();
            }
        }

        private void processUndoHotKey()
        {
            if (geo.EltaVik_CanUndo())
            {
                Undo();
                ReDraw();
            }
        }

        private void processPrintPreviewHotKey()
        {
            // Print preview is delegated entirely to the DrawerPrintPreview subscriber; with none
            // attached the shortcut does nothing.
            if (DrawerPrintPreview != null)
            {
                DrawerPrintPreview();
            }
        }

        private void processChangeStatusOfDefaultSelect()
        {
            // Any tool other than Default switches to Default, and Default switches to Select. The
            // cursor is then taken from the newly active tool.
            if (ActiveTool != DrawToolType.Default)
                ActiveTool = DrawToolType.Default;
            else
                ActiveTool = DrawToolType.Select;
            this.Cursor = tools[(int)ActiveTool].ToolCursor;
        }
    }
}
