/*
 * A property-grid editor for a symbol-name value. EditValue opens a symbol dialog through the
 * editor service and returns the dialog's value when the user confirms. PaintValue draws a
 * thumbnail of the matching mark in the grid cell. The editor keeps its state across calls: _items
 * caches mark items between paints, and nodeTxt is filled in by the dialog during EditValue. That
 * means a node name exists only after the dialog has been shown, and PaintValue's fallback to a
 * mark file uses that name.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms.Design;
using EltaVik.SigmaDrawerStyle;
using EltaVikDrawLib;
using Drawer = EltaVikDrawLib.EltaVikXY;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Drawing.Drawing2D;



namespace UCDraw.Editor
{
    /// <summary>
    /// 脚本生成选项
    /// </summary>
    public class ScriptGenerateOption
    {
        #region 属性
        /// <summary>
        /// 起始符
        /// </summary>
        public string UpScript { get; set; }
        /// <summary>
        /// 截至符
        /// </summary>
        public string DownScript { get; set; }
        #endregion
    }
    /// <summary>
    /// 标记编辑器
    /// </summary>
    public class MarkEditor : DialogUIEditor<string, frmSymbolEditor>
    {
        #region 属性字段
        /// <summary>
        /// Holds the value passed to the most recent EditValue call.
        /// </summary>
        private SymbolNameWrapper wrapper;
        private MethodInfo methodInfo;
        /// <summary>
        /// Cache of mark items kept across PaintValue calls. Items are found by Name but merged by
        /// Id, so a renamed document mark updates its cached entry instead of adding a second one.
        /// </summary>
        private List<MarkItem> _items = new List<MarkItem>();
        /// <summary>
        /// Set only through SetNodeText, which the dialog raises. PaintValue uses it to choose the
        /// .kev mark file when no image can be built from the document.
        /// </summary>
        private string nodeTxt = string.Empty;
        #endregion
        #region 创建与释放
        /// <summary>
        /// 用户界面编辑器创建
        /// </summary>
        public MarkEditor()
            : base()
        {

        }
        #endregion
        #region 方法
        private frmSymbolEditor iDialog = null;
        private EltaVikXY geoCurr = null;
        /// <summary>
        /// Handler for the dialog's GetNodeTextEvent, wired up in EditValue.
        /// </summary>
        public void SetNodeText(string nodeText)
        {
            nodeTxt = nodeText;
        }
        public void GetGeoView(EltaVikXY geo)
        {
            this.geoCurr = geo;
        }
        /// <summary>
        /// 检查属性管理器中指定对象的 GetPaintValueSupported 方法的返回值。
        /// </summary>
        /// <param name="context">一个 ITypeDescriptorContext，它可用于从设计容器中获取其他上下文</param>
        /// <returns>如果 GetPaintValueSupported 应被调用，则为 true；否则为 false。</returns>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context) => true;
        /// <summary>
        /// 编辑指定对象的值
        /// </summary>
        /// <param name="context">一个 System.Windows.Forms.Design.IWindowsFormsEditorService 对象，该对象提供编辑值所需的上下文
        /// or.ITypeDescriptorContext，它可用于从设计容器中获取其他上下文信息。
        /// </param>
        /// <param name="provider">一个 System.IServiceProvider，此编辑器可使用该对象获取
        /// 支持值编辑的服务</param>
        /// <param name="value">要编辑的对象</param>
        /// <returns>编辑器已修改过的新的对象值。如果未对该对象进行更改，则返回原始的没有
        /// 经过修改的对象。</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            //获取上下文和提供程序不为空
            if (context != null && context.Instance != null && provider != null)
            {
                //获取编辑器服务
                this.editorService =
                    (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (this.editorService != null)
                {
                    //获取CommitValue方法信息
                    this.methodInfo = this.editorService.GetType().GetMethod("CommitValue",
                        BindingFlags.NonPublic | BindingFlags.Instance,
                        null, CallingConventions.Any,
                        new[] { typeof(object) }, null);
                    iDialog = this.OnCreateEditor(context) as frmSymbolEditor;

                    // Each edit creates a new dialog, so the handler is attached every time and
                    // node text flows back into this editor.
                    iDialog.GetNodeTextEvent += new MarkEditNode(SetNodeText);


                    this.wrapper = value as SymbolNameWrapper;
                    // The dialog works on the same drawing geometry as the wrapped value.
                    iDialog.DrawerGeo = wrapper.DrawerGeo;
                    // Only an OK result notifies the designer and replaces the value. Any other
                    // result falls through and returns the original value unchanged.
                    if (this.editorService.ShowDialog(this.iDialog.Dialog) == DialogResult.OK)
                    {
                        context.OnComponentChanged();//通知对象可更改或已更改
                        return this.iDialog.Value;
                    }
                }
            }
            return value;
        }
        /// <summary>
        /// 绘制属性网格属性值的表示形式
        /// </summary>
        /// <param name="e">包含相关信息的 
        ///System.Drawing.Design.PaintValueEventArgs，用于绘制并且包含用于绘制的 Graphics 对象。
        /// </param>
        public override void PaintValue(PaintValueEventArgs e)
        {
            //判断是否是SymbolNameWrapper类型
            if (e.Value is SymbolNameWrapper wrapper)
            {
                string strName = wrapper.SymbolName;
                // The document is queried only on a cache miss, so names already cached are never
                // refreshed here.
                MarkItem existItem = _items.FirstOrDefault(r => r.Name == strName);
                if (existItem == null)
                {
                    //获取文档标记项
                    var documentMarkItems = MarkLibrary.GetDocumentMarks(wrapper.DrawerGeo);
                    var documentMarkItem = documentMarkItems.FirstOrDefault(r => r.Name == strName);
                    // No document mark has this name. If the name is non-empty, an image-less
                    // placeholder is cached with Id equal to Name, so the lookup at the end of
                    // this block can still find it.
                    if (documentMarkItems.Count == 0 || documentMarkItem == null)
                    {
                        if (!string.IsNullOrEmpty(strName))
                        {
                            LibraryMarkItem libraryMarkItem = new LibraryMarkItem
                            {
                                Name = strName,
                                Id = strName
                            };
                            _items.Add(libraryMarkItem);
                        }
                    }
                    // Merges all document marks into the cache. An unknown Id is appended; a known
                    // Id gets its Name and Image overwritten.
                    foreach (var markItem in documentMarkItems)
                    {
                        var existItems = _items.FirstOrDefault(r => r.Id == markItem.Id);
                        if (existItems == null)
                        {
                            _items.Add(markItem);
                        }
                        else
                        {
                            existItems.Name = markItem.Name;
                            existItems.Image = markItem.Image;
                        }
                    }
                    // This can still be null, for example when the name is empty and the document
                    // has no mark with that name.
                    existItem = _items.FirstOrDefault(r => r.Name == strName);
                }
                if (existItem != null)
                {
                    // Fits a centred square into the cell. For bounds 20×16 at (0,0): length = 16,
                    // x = 0 + (20-16)/2 = 2, y = 0.
                    var length = Math.Min(e.Bounds.Width, e.Bounds.Height);
                    var x = e.Bounds.X + (e.Bounds.Width - length) / 2;
                    var y = e.Bounds.Y + (e.Bounds.Height - length) / 2;
                    //判断标记图片是否为null
                    if (existItem.Image == null)
                    {
                        //生成文档图像
                        MarkLibrary.GenerateDocumentImage(new[] { existItem }, wrapper.DrawerGeo, length * 2, length * 2);
                    }
                    //判断标记图片是否为null
                    if (existItem.Image == null)
                    {
                        Drawer tmpGeo = new Drawer();
                        // Builds the path from the parent of the startup folder, then Mark, then
                        // nodeTxt plus ".kev"; for node text "abc" that is <parent>\Mark\abc.kev.
                        string strName1 = Directory.GetParent(Application.StartupPath)?.ToString() + "\\Mark\\" + nodeTxt + ".kev";
                        var existItemsTmp = tmpGeo.OpenFile(strName1, EltaVikXY.eViewType.esDraft);
                        MarkLibrary.GenerateDocumentImage(new[] { existItem }, existItemsTmp, length * 2, length * 2);
                        // Stores the opened drawing back into the wrapper, so later paints and
                        // edits use this geometry.
                        wrapper.DrawerGeo = existItemsTmp;
                    }
                    if (existItem.Image != null)
                    {
                        // Bicubic interpolation smooths the 2× image as it is reduced into the
                        // cell.
                        e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        e.Graphics.DrawImage(existItem.Image, x, y, length, length);
                    }
                }
            }
            // Runs after the thumbnail so the base editor's painting is applied on top of it.
            base.PaintValue(e);
        }
        #endregion
    }
    #region 类：标记项
    /// <summary>
    /// Common shape of cached marks. Id is the merge key, Name is the lookup key, and Image stays
    /// null until GenerateDocumentImage fills it in.
    /// </summary>
    public abstract class MarkItem
    {
        public string Name { get; set; }
        public string Id { get; set; }
        public Image Image { get; set; }
    }
    /// <summary>
    /// 文档标记项
    /// </summary>
    public class DocumentMarkItem : MarkItem
    {
        #region 创建释放
        public DocumentMarkItem() { }
        #endregion
    }
    /// <summary>
    /// 库名标记项
    /// </summary>
    public class LibraryMarkItem : MarkItem
    {
        #region 创建释放
        /// <summary>
        /// The type PaintValue uses for the placeholder it creates when a name is not among the
        /// document's marks.
        /// </summary>
        public LibraryMarkItem() { }
        #endregion
    }
    #endregion
}
