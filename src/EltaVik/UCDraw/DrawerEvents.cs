/*
 * Defines the argument types that drawing-window events pass: progress text and value, a
 * navigation point with element and layer, a list of selected elements, and a layer's state. It
 * also defines a split button that keeps its own Checked flag and paints a highlight while it is
 * set. The argument classes only hold values set through their constructors or properties.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EltaVik.UCDraw
{
    //绘图窗口的事件处理

    internal class DrawerEvents
    {
    }

    /// <summary>
    /// 进度窗体的参数类
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        /// <summary>
        /// 动作的信息
        /// </summary>
        public string EventInfo { get; set; } = string.Empty;
        /// <summary>
        /// 动作执行的进度
        /// </summary>
        public int Progerss { get; set; } = 0;
        /// <summary>
        /// 进度是否显示
        /// </summary>
        public bool ProgerssVisible { get; set; } = false;

        /// <summary>
        /// Sets all three values at once; the property defaults apply only if the properties are
        /// later assigned directly.
        /// </summary>
        public ProgressEventArgs(string eventInfo, int progerss, bool progerssVisible) 
        {
            this.EventInfo = eventInfo;
            this.Progerss = progerss;
            this.ProgerssVisible = progerssVisible;
        }
    }


    public class NavigationEventArgs : EventArgs
    {
        /// <summary>
        /// 鼠标的全局位置
        /// </summary>
        public System.Drawing.Point GlobalPosition { get; set; }

        /// <summary>
        /// 图元名称
        /// </summary>
        public string ElementName { get; set; }

        /// <summary>
        /// 图元所属图层
        /// </summary>
        public string Layer { get; set; } = string.Empty;

        /// <summary>
        /// 绘制类型
        /// </summary>
        public int DrawType { get; set; } = 0;

        /// <summary>
        /// Leaves GlobalPosition at (0,0), ElementName null, Layer empty and DrawType 0.
        /// </summary>
        public NavigationEventArgs()
        {

        }

        public NavigationEventArgs(System.Drawing.Point pt, string elementName, string layerName, int drawType)
        {
            this.GlobalPosition = pt;
            this.ElementName = elementName;
            this.Layer = layerName;
            this.DrawType = drawType;
        }
    }
    /// <summary>
    /// 用户选中的要素
    /// </summary>
    public class SelectedElementsArgs : EventArgs
    {
        public List<global::SigmaDrawerElement.DrawerElementProperty>? Elements { get; set; }

        /// <summary>
        /// A null Elements list is how this type shows that no list was supplied.
        /// </summary>
        public SelectedElementsArgs()
        {
            this.Elements = null;
        }

        /// <summary>
        /// Keeps the caller's list reference, so later changes to that list show through Elements.
        /// </summary>
        public SelectedElementsArgs(List<global::SigmaDrawerElement.DrawerElementProperty> elements)
        {
            this.Elements = elements;
        }
    }

    /// <summary>
    /// 用户选中的图层
    /// </summary>
    public class LayerElementsArgs : EventArgs
    {
        public string? LayerName { get; set; }
        public int LayerStatus { get; set; }

        public bool IsChecked { get; set; }

        /// <summary>
        /// Leaves LayerName null, LayerStatus 0 and IsChecked false.
        /// </summary>
        public LayerElementsArgs()
        {

        }

        public LayerElementsArgs(string layerName, int layerStatus,bool isChecked)
        {
            this.LayerName=layerName;
            this.LayerStatus=layerStatus;
            this.IsChecked=isChecked;
        }
    }

    /// <summary>
    /// 用于图形选中的按钮
    /// 2022-02-13
    /// </summary>
    public class ExtToolStripSplitButton : ToolStripSplitButton
    {
        protected override void OnButtonClick(EventArgs e)
        {
            base.OnButtonClick(e);
        }
        private bool _Checked = false;
        /// <summary>
        /// The setter returns early when the value is unchanged, so repeated assignments cause no
        /// extra repaint; a real change calls Invalidate so OnPaint redraws the highlight.
        /// </summary>
        public bool Checked
        {
            get
            {
                return _Checked;
            }
            set
            {
                if (_Checked == value) return;
                _Checked = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Order matters: the gradient fill is drawn first, then the border, and base.OnPaint runs
        /// last so the button's image and text are drawn on top of the highlight.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.Checked)
            {
                Rectangle rect = this.ButtonBounds;
                using (Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                    rect,
                    ProfessionalColors.ButtonCheckedGradientBegin,
                    ProfessionalColors.ButtonCheckedGradientEnd,
                    System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
                // Shrinks the rectangle by one pixel on each side; a 40x20 button area at (0,0)
                // becomes 38x18 at (1,1), which keeps the border inside the button.
                rect.Inflate(-1, -1);
                e.Graphics.DrawRectangle(new Pen(ProfessionalColors.ButtonSelectedHighlightBorder), rect);
            }
            base.OnPaint(e);
        }
    }
}
