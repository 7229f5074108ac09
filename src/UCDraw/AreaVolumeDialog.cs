/*
 * Shows a small fixed-size dialog with a read-only text box that reports a Z value, an area and a
 * volume; SetData fills the text, and the close button dismisses the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace UCDraw
{
    public class AreaVolumeDialog : Form
    {
        private RichTextBox richTextBox;
        private Button closeButton;
        private IContainer components = null;

        public AreaVolumeDialog()
        {
            InitializeComponent();
        }

        public void SetData(double zValue, double area, double volume)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("闭合曲线Z:");
            // Z is rounded to two decimals, e.g. 3.14159 shows as "3.14"; area and volume use
            // default formatting.
            builder.Append(zValue.ToString("f2"));
            builder.Append("\r\n");
            builder.Append("面积:");
            builder.Append(area.ToString());
            builder.Append("\r\n");
            builder.Append("体积:");
            builder.Append(volume.ToString());
            builder.Append("\r\n");
            // Replaces any earlier text, so a repeated SetData shows only the latest values.
            richTextBox.Text = builder.ToString();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only base
            // disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AreaVolumeDialog));
            richTextBox = new RichTextBox();
            closeButton = new Button();
            SuspendLayout();

            richTextBox.Location = new Point(5, 6);
            richTextBox.Margin = new Padding(3, 4, 3, 4);
            richTextBox.Name = "richTextBox";
            richTextBox.ReadOnly = true;
            richTextBox.Size = new Size(214, 99);
            richTextBox.TabIndex = 0;
            richTextBox.Text = "";

            closeButton.Location = new Point(138, 113);
            closeButton.Margin = new Padding(3, 4, 3, 4);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(81, 24);
            closeButton.TabIndex = 1;
            closeButton.Text = "关闭";
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new EventHandler(closeButton_Click);

            AutoScaleDimensions = new SizeF(7f, 17f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(223, 142);
            Controls.Add(closeButton);
            Controls.Add(richTextBox);
            Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MaximumSize = new Size(523, 397);
            MinimizeBox = false;
            Name = "AreaVolumeDialog";
            SizeGripStyle = SizeGripStyle.Hide;
            Text = "面积与体积";
            ResumeLayout(false);
        }
    }
}
