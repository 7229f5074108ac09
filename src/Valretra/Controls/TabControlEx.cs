/*
 * Owner-draws each tab header with the page's back color, an optional image from ImageList, and
 * the page text. The constructor switches on fixed-size owner drawing, so the framework calls
 * OnDrawItem once per tab. OnDrawItem shifts the text area right past any image, then draws
 * selected tabs in bold with an offset shadow and other tabs in the regular font near the bottom.
 * The brushes and string formats are fields reused on every draw, and the background brush's color
 * is reassigned per tab. Controls added to the tab control get their back color, margin and
 * padding reset.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
namespace Valretra.Controls
{
    /// <summary>
    /// A Windows Forms TabControl that shows images and text in tab selectors
    /// </summary>
    [DesignerCategory("code")]
    public class TabControlEx : TabControl
    {

        /// <summary>
        /// The constructor sets this to true, which matches the declared DefaultValue.
        /// </summary>
        [Description("Gets or sets a value indicating whether the tab headers should be drawn"),
        DefaultValue(true)]
        public bool ShowTabHeaders
        {
            get;
            set;
        }

        /// <summary>
        /// How far in from the left edge of the tab the image starts
        /// </summary>
        private readonly int kImageHorizontalMargin = 3;

        /// <summary>
        /// How far above and below the image the top and button of the tab are
        /// </summary>
        private readonly int kImageVerticalMargin = 3;

        /// <summary>
        /// The shadow text is drawn this many pixels right of and below the main text.
        /// </summary>
        private readonly int kShadowOffset = 1;

        private readonly Size kDefaultItemSize = new Size(60, 20);

        /// <summary>
        /// Unselected text is centered horizontally and sits at the bottom of its rectangle;
        /// selected text is centered both ways.
        /// </summary>
        private StringFormat kUnFocusFormat = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far };
        private StringFormat kFocusFormat = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
        private SolidBrush kBackgroundBrush = new SolidBrush(SystemColors.Control);
        private SolidBrush kForegroundBrush = new SolidBrush(Color.Black);
        private SolidBrush kForegroundShadowBrush = new SolidBrush(Color.FromArgb(65, Color.Gray));

        /// <summary>
        /// Create a TabControlEx with the default size for the tabs
        /// </summary>
        public TabControlEx()
        {
            // With OwnerDrawFixed, every tab uses ItemSize, and OnDrawItem does all header
            // painting.
            this.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.ShowTabHeaders = true;
            this.ItemSize = kDefaultItemSize;
        }

        /// <summary>
        /// Respond to the drawing of a tab
        /// </summary>
        /// <param name="e">Paint arguments</param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            TabPage TP = this.TabPages[e.Index];
            Rectangle BackRect=e.Bounds;
            Rectangle TextBounds = e.Bounds;
            //画整个tab的背景色
            kBackgroundBrush.Color = TP.BackColor;
            e.Graphics.FillRectangle(kBackgroundBrush, e.Bounds);
            
            if (this.ImageList != null)
            {
                if (TP.ImageIndex > -1)
                {
                    Image img = this.ImageList.Images[TP.ImageIndex];
                    // X is the tab's left edge plus 3. For a selected tab the Y value centers the
                    // image, e.g. tab height 20 and image height 16 give (20-16)/2 = 2. Unselected
                    // tabs use a fixed 3.
                    Rectangle ImageRect = new Rectangle(
                        new Point(e.Bounds.Left + this.kImageHorizontalMargin, e.State == DrawItemState.Selected ? (e.Bounds.Height - img.Height)/2:this.kImageVerticalMargin),
                        img.Size);

                    e.Graphics.DrawImage(img, ImageRect);
                    // For a 16-pixel image, the text starts 19 pixels further right and loses 19
                    // pixels of width.
                    TextBounds.X += ImageRect.Width + this.kImageHorizontalMargin;
                    TextBounds.Width -= ImageRect.Width + this.kImageHorizontalMargin;
                }
            }
            // The bold, shadowed branch runs only when State equals Selected exactly. Any other
            // flag combination takes the default branch.
            switch(e.State)
            {
                case DrawItemState.Selected:
                    #region 选中 画选中效果
                    Font focusedFont = new Font(e.Font, FontStyle.Bold);
                    //** 在前景字符象素后封装了的文本的显示矩形
                    RectangleF shadowRect = new RectangleF(new PointF(TextBounds.Left + this.kShadowOffset, TextBounds.Top + this.kShadowOffset), TextBounds.Size);
                    
                    // The shadow is drawn first so the main text covers it.
                    e.Graphics.DrawString(TP.Text, focusedFont, this.kForegroundShadowBrush, shadowRect, this.kFocusFormat);
                    e.Graphics.DrawString(TP.Text, focusedFont, this.kForegroundBrush, TextBounds, this.kFocusFormat);
                    focusedFont.Dispose();
                    #endregion
                    break;
                default:
                    #region 未选中
                    e.Graphics.DrawString(TP.Text, e.Font, this.kForegroundBrush, TextBounds, this.kUnFocusFormat);
                    #endregion
                    break;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            // Each added control gets these values before the base handler runs.
            e.Control.BackColor = SystemColors.Control;
            e.Control.Margin = new Padding(0);
            e.Control.Padding = new Padding(0);
            base.OnControlAdded(e);
        }
    }
}
