/*
 * Wraps the geo engine's find-and-replace calls for the drawing control, converting bool options
 * to the 1 or 0 integers the engine takes. FindElementByName calls FindReplacement_Start, finds
 * the next match and activates it with the Select tool, while ElementFindNext only queries and
 * leaves start and activation to its caller. The find/replace and find-all results windows open
 * modeless.
 */
using EltaVik.UCDraw;
using System;
using System.Windows.Forms;

namespace UCDraw
{
    public partial class Drawer
    {
        public int FindElementByName(string content, bool matchAll = false, bool matchCase = false, int elementType = 0, bool editableOnly = true)
        {
            ElementFindStart();
            var nRet = geo.FindReplacement_FindNext(content, matchAll ? 1 : 0, matchCase ? 1 : 0, elementType, editableOnly);
            // Engine results -1 and 1 both become 0, with no activation or redraw. Any other value
            // is returned after the current match is activated.
            if (nRet == -1 || nRet == 1) return 0;
            ElementFindActive();
            ReDraw();

            return nRet;
        }

        public void ShowFindReplace(Boolean isReplace)
        {
            // Each call creates a new dialog and overwrites findReplaceDlg, so an earlier dialog
            // stays open on its own.
            this.findReplaceDlg = new FindReplaceDialog(this);

            if (isReplace)
            {
                findReplaceDlg.ChangeToReplaceTab();
            }

            findReplaceDlg.StartPosition = FormStartPosition.CenterScreen;
            findReplaceDlg.Show();
        }

        public int ElementFindNext(string content, bool matchAll, bool matchCase, int elementType = 0, bool editableOnly = true)
        {
            return geo.FindReplacement_FindNext(content, matchAll ? 1 : 0, matchCase ? 1 : 0, elementType, editableOnly);
        }

        public void ElementFindActive()
        {
            var pos = geo.FindReplace_GetCurrentPostion();
            // A position of zero or less means there is no current match, so nothing is activated.
            if (pos <= 0) return;
            ActiveElement(pos);
        }

        public void ActiveElement(Int64 pos)
        {
            // The Select tool is made active before the engine activates the element, and the
            // property panel then shows it.
            ActiveTool = DrawToolType.Select;
            geo.ActiveEelement(pos);
            RefreshProperty();
        }

        public Int32 ElementFindReplace(String strFind, String strReplace, bool bMatch, bool bCapitalLower)
        {
            return geo.FindReplacement_Replace(strFind, strReplace, bMatch ? 1 : 0, bCapitalLower ? 1 : 0);
        }

        public Int32 ElementFindReplaceAll(String strFind, String strReplace, bool bMatch, bool bCapitalLower)
        {
            return geo.FindReplacement_ReplaceAll(strFind, strReplace, bMatch ? 1 : 0, bCapitalLower ? 1 : 0);
        }

        public void ElementFindStart()
        {
            geo.FindReplacement_Start();
        }

        public void ElementFindAll(String findContent, bool bMatch, bool bCapitalLower)
        {
            geo.FindReplacement_FindAll(findContent, bMatch ? 1 : 0, bCapitalLower ? 1 : 0);

            var findResultForm = new FindAllResultDialog(geo);
            findResultForm.Show(this);
        }
    }
}
