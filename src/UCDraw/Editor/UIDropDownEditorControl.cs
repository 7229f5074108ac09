/*
 * Base list box shown inside a property-grid drop-down. The creating editor sets Service, Context
 * and Editor before BeforeShow runs. Value reads and writes the edited property directly through
 * the context's property descriptor, so assigning it changes the component at once. ApplyValue
 * forwards the current value to the editor's CommitValue path, and CloseDropDwon ends the
 * drop-down. Subclasses fill Items in BeforeShow and may call AutoResize.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing;

namespace UCDraw.Editor {
    /// <summary>
    /// 用于属性编辑的下拉界面基类 
    /// </summary>
    /// <typeparam name="TObject">实例类型</typeparam>
    public class UIDropDownEditorControl<TObject> : ListBox,IEditorControl {
        /// <summary>
        /// 框架生成的代码编辑服务
        /// </summary>
        public IWindowsFormsEditorService Service { get; set; }
        /// <summary>
        /// 上下文
        /// </summary>
        public ITypeDescriptorContext Context { get; set; }
        /// <summary>
        /// 界面
        /// </summary>
        public Control Control { get => this; }
        /// <summary>
        /// 编辑器
        /// </summary>
        public BaseDropDownUIEditor Editor { get; set; }

        object IEditorControl.Value { get => Value; set => Value = (TObject)value; }
        

        /// <summary>
        /// 编辑的属性的值 值的设置将自动提交
        /// </summary>
        protected new TObject Value { 
            get {
                return (TObject)Context.PropertyDescriptor.GetValue(Context.Instance);
            } set {
                //get value propertydescriptor
                Context.PropertyDescriptor.SetValue(Context.Instance, value);
            }
        }

        public UIDropDownEditorControl() {
            // Lets the list take any height instead of snapping to whole item rows.
            IntegralHeight = false;
        }

        /// <summary>
        /// 线按大小进行窗口自动设置
        /// </summary>
        protected void AutoResize() {
            using (Graphics g = CreateGraphics()) {
                float maximumWidth = 0;
                for (int i = 0; i < Items.Count; i++) {
                    float itemWidth = g.MeasureString(GetItemText(Items[i]), Font).Width;
                    maximumWidth = Math.Max(maximumWidth, itemWidth);
                }
                // Width is the widest item's measured text plus room for a vertical scroll bar.
                // For example, a widest text of 120.4 pixels rounds to 120, and adding a 17-pixel
                // scroll bar gives 137. With no items, only the scroll bar width remains.
                Width = Convert.ToInt32(maximumWidth) + SystemInformation.VerticalScrollBarWidth;
            }
        }

        /// <summary>
        /// 应用当前属性的值
        /// </summary>
        protected void ApplyValue() {
            Editor.ApplyValue(Value);
        }

        protected void CloseDropDwon() {
            Service.CloseDropDown();
        }

        public virtual void BeforeShow() {
        }
        public virtual void AfterShow() {
        }
    }
}
