/*
 * Drives a find-and-replace dialog over a Drawer's elements. The active tab decides which text box
 * and which pair of option check boxes supply the search text, the whole-word flag and the case
 * flag. Find-next calls ElementFindStart once per run, guarded by bFirstFind, then steps with
 * ElementFindNext. The replace buttons call the Drawer's replace methods, then activate the
 * element and redraw. Editing any text box or option restarts the Drawer's search, and find-all is
 * passed to subscribers of the FindAll event.
 */
using System;
using System.Windows.Forms;

namespace UCDraw
{
    /// <summary>
    /// Raised by find-all; the third argument is true when matching should ignore case, the inverse
    /// of the case-sensitive check box.
    /// </summary>
    public delegate void FindAllHandler(string content, bool wholrWord, bool ignoreCase);
    public partial class FindReplaceDialog : Form {
        private Drawer drawer = null;
        /// <summary>
        /// True until the current run has called ElementFindStart; reset after a not-found or
        /// end-reached result so the next find-next starts from the beginning.
        /// </summary>
        private bool bFirstFind = true;
        public event FindAllHandler FindAll;
        private bool isReplacement = false;

        public FindReplaceDialog(Drawer drawer) {
            InitializeComponent();
            this.drawer = drawer;
            // The dialog opens on the find tab, so the replace buttons stay hidden until the
            // replace tab is selected.
            ShowOrHideReplace(false);// 隐藏替换按钮

            // Enter in the find-tab text box acts as find-next.
            findContentTextBox.KeyDown += FindContentTextBox_KeyDown;
        }

        private void FindContentTextBox_KeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Enter) {
                FindNextButton_Click(this, new EventArgs());
            }
        }

        public void ChangeToFindTab() {
            tabControl.SelectedIndex = 0;
            ShowOrHideReplace(false);
        }

        public void ChangeToReplaceTab() {
            tabControl.SelectedIndex = 1;
            ShowOrHideReplace(true);
        }

        /// <summary>
        /// Any key press reaching the form itself runs a find-next before the base handling.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e) {
            FindNextButton_Click(this, new EventArgs());
            base.OnKeyDown(e);
        }

        private void FindNextButton_Click(object sender, EventArgs e) {//查找下一个
            string searchContent;
            bool wholeWord = false;
            bool caseSensitive = false;
            if(tabControl.SelectedTab == findTabPage) {
                searchContent = findContentTextBox.Text;
                wholeWord = matchInFindCheckBox.Checked;
                caseSensitive = capitalLowerInFindCheckBox.Checked;
            } else {
                searchContent = findContentInReplaceTextBox.Text;
                wholeWord = matchInReplaceCheckBox.Checked;
                caseSensitive = capitalLowerInReplcaeCheckBox.Checked;
            }
            // Empty text returns at once, leaving bFirstFind and the Drawer's search state
            // unchanged.
            if(string.IsNullOrEmpty(searchContent)) return;
            if(bFirstFind) {
                drawer.ElementFindStart();
                bFirstFind = false;
            }
            // The result is handled as follows: -1 or 1 means not found, 2 means the end was
            // reached, and any other value is a match to activate and draw.
            int result = drawer.ElementFindNext(searchContent, wholeWord, caseSensitive, 0, true);
            if(result == -1 || result == 1) {
                MessageBox.Show("未找到");
                bFirstFind = true;
            } else if(result == 2) {
                bFirstFind = true;
                // bFirstFind is already true here, so OK re-enters this method and
                // ElementFindStart restarts from the beginning; Cancel also disables single
                // replace because no match is current.
                DialogResult bResult = MessageBox.Show("已查找到结尾，是否重新开始?", "提示", MessageBoxButtons.OKCancel);
                if(bResult == DialogResult.Cancel) {
                    bFirstFind = true;
                    replaceButton.Enabled = false;
                } else {
                    bFirstFind = true;
                    FindNextButton_Click(sender, e);
                }
            } else {
                // A match is now current, so single replace becomes available.
                replaceButton.Enabled = true;
                drawer.ElementFindActive();
                drawer.ReDraw();
            }
        }

        private string GetSearchText() {
            // Picks the tab by its caption rather than by its page object, and trims the text,
            // which find-next does not do.
            if(tabControl.SelectedTab.Text == "查找") {
                return findContentTextBox.Text.Trim();
            } else {
                return findContentInReplaceTextBox.Text.Trim();
            }
        }

        private void FindAllButton_Click(object sender, EventArgs e) {//查找全部
            string searchContent = GetSearchText();
            if(string.IsNullOrEmpty(searchContent)) return;
            bool wholeWord = tabControl.SelectedTab == findTabPage ? matchInFindCheckBox.Checked : matchInReplaceCheckBox.Checked;
            bool caseSensitive = tabControl.SelectedTab == findTabPage ? capitalLowerInFindCheckBox.Checked : capitalLowerInReplcaeCheckBox.Checked;
            // The case flag is inverted to fit the handler's ignore-case parameter; with no
            // subscriber nothing happens.
            FindAll?.Invoke(searchContent, wholeWord, !caseSensitive);
        }

        private void CancelButton_Click(object sender, EventArgs e) {
            // Resets the Drawer's search and hides the form instead of closing it, so the same
            // instance can be shown again; with bFirstFind false, the next find-next skips
            // ElementFindStart.
            drawer.ElementFindStart();
            bFirstFind = false;
            this.Hide();
        }

        private void ReplaceButton_Click(object sender, EventArgs e) {//替换
            bool wholeWord = false;
            bool caseSensitive = false;
            wholeWord = matchInReplaceCheckBox.Checked;
            caseSensitive = capitalLowerInReplcaeCheckBox.Checked;
            // Replace always reads the replace tab's fields, whichever tab is shown; a result of 1
            // counts as success.
            int result = drawer.ElementFindReplace(findContentInReplaceTextBox.Text, replaceContentTextBox.Text, wholeWord, caseSensitive);
            if(result == 1) {
                isReplacement = true;
                // After replacing, moves on to the next match, then activates and redraws the
                // current element.
                FindNextButton_Click(sender, e);
                drawer.ElementFindActive();
                drawer.ReDraw();
            } else {
                MessageBox.Show("替换失败", "提示");
            }
        }

        private void ReplaceAllButton_Click(object sender, EventArgs e) {//全部替换
            bool wholeWord = false;
            bool caseSensitive = false;
            wholeWord = matchInReplaceCheckBox.Checked;
            caseSensitive = capitalLowerInReplcaeCheckBox.Checked;
            int result = drawer.ElementFindReplaceAll(findContentInReplaceTextBox.Text, replaceContentTextBox.Text,
                wholeWord, caseSensitive);
            // A positive count counts as success; zero or less reports that nothing was found.
            if(result > 0) {
                isReplacement = true;
                drawer.ElementFindActive();
                drawer.ReDraw();
            } else {
                MessageBox.Show("未找到图元，替换失败。", "提示");
            }
        }

        private void ShowOrHideReplace(bool bShow) {
            if(bShow) {
                // Single replace starts disabled each time the replace buttons appear, until a
                // find-next finds a match.
                replaceButton.Enabled = false;
                replaceButton.Show();
                replaceAllButton.Show();
            } else {
                replaceButton.Hide();
                replaceAllButton.Hide();
            }
        }

        private void TabControl_SelectedIndexChanged(object sender, EventArgs e) {
            if(tabControl.SelectedTab == findTabPage) {
                ShowOrHideReplace(false);
            } else {
                ShowOrHideReplace(true);
            }
        }

        private void findContentTextBox_TextChanged(object sender, EventArgs e) {
            // Any change to a search criterion restarts the Drawer's search, so the next find does
            // not continue from a position found with the old criteria.
            drawer.ElementFindStart();
        }

        private void findContentInReplaceTextBox_TextChanged(object sender, EventArgs e) {
            drawer.ElementFindStart();
        }

        private void replaceContentTextBox_TextChanged(object sender, EventArgs e) {
            drawer.ElementFindStart();
        }

        private void FindReplaceDialog_FormClosing(object sender, FormClosingEventArgs e) {

        }

        private void FindReplaceDialog_FormClosed(object sender, FormClosedEventArgs e) {

        }

        private void matchInFindCheckBox_CheckStateChanged(object sender, EventArgs e) {
            drawer.ElementFindStart();
        }

        private void capitalLowerInFindCheckBox_CheckStateChanged(object sender, EventArgs e) {
            drawer.ElementFindStart();

        }

        private void matchInReplaceCheckBox_CheckStateChanged(object sender, EventArgs e) {
            drawer.ElementFindStart();
        }

        private void capitalLowerInReplcaeCheckBox_CheckStateChanged(object sender, EventArgs e) {
            drawer.ElementFindStart();
        }

        private void FindReplaceDialog_Load(object sender, EventArgs e) {
            // The only Drawer call here that is guarded against a null Drawer.
            drawer?.ElementFindStart();
        }
    }
}
