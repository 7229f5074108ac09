/*
 * Text box that drops keystrokes other than control keys, digits, and at most one minus sign and
 * one decimal point.
 */
using System.Windows.Forms;

namespace EltaVik.UCDraw.UC
{
    public class NumberTextBox : TextBox
    {//限制只能输入数值小数和负号的文本框
        private System.ComponentModel.IContainer components = null;

        public NumberTextBox()
        {
            InitializeComponent();
        }

        //自定义输入事件 
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters such as backspace pass; any other key is dropped unless it is a
            // digit, '-' or '.'.
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && (e.KeyChar != '-')
                && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }

            // 只允许一个负号
            if ((e.KeyChar == '-') && ((Text.IndexOf('-') > -1)))
            {
                // The test looks at the whole current text, so a second '-' is refused even when
                // the existing one is selected for replacement.
                e.Handled = true;
            }

            // 只允许有一个'.'
            if (e.KeyChar == '.'
                && Text.Contains('.'))
            {
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
