/*
 * Hosts two tabs for editing drawing styles: one for a named layer's curve and point styles, and
 * one for the selected element's styles and its data object. Assigning CurrentStyle or
 * ElementProperty rebuilds the matching list view, where each row's Tag holds either a curve view
 * or a point-style wrapper, and selecting a row loads that Tag into a property grid. Grid edits
 * and the toolbar actions (add, delete, move, copy, paste, style library) are each sent to Viewer
 * as serialized XML or a row index, followed by a redraw when the viewer accepts the change. The
 * local rows and style objects are then updated to match. Viewer and LayerName must be set before
 * any of this runs, and SetElementUI and OnClipboardChanged recompute button states after each
 * change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EltaVikDrawLib;
using EltaVik.SigmaDrawerStyle;
using EltaVik.SigmaDrawerStyle.UCStyle;
using EltaVik.UCDraw.Custom;
using EltaVik.SigmaDrawerUtil;
using SigmaDrawerElement;
using SigmaDrawerElement.Geometry;
using EltaVik.SigmaDrawerUtil.Controls;
using EltaVik.UCDraw.Drawtool;
using BatchCreateMap;
using System.IO;
using StyleLibManager;
using System.Xml.Linq;
using System.Drawing.Drawing2D;
using EltaVik.UCDraw.UC;

namespace UCDraw
{
    public partial class PanelProperty : UserControl
    {
        /// <summary>
        /// Drawing surface that receives every change made here; the handlers use it without
        /// checking for null, so it must be assigned before a style or element is shown.
        /// </summary>
        public DrawViewer Viewer
        {
            get;
            set;
        }
        /// <summary>
        /// Layer whose styles the layer tab edits; it is passed to every layer-level Viewer call,
        /// such as SetLayerHowtoViewCurve, RemoveCurveStyle and CreateLayerPointStyle.
        /// </summary>
        public string LayerName
        {
            get;
            set;
        }
        /// <summary>
        /// Backing field of CurrentStyle; the delete, clear and paste paths also change its
        /// PontStyle and CurveStyle.Properties directly.
        /// </summary>
        private EltaVik.SigmaDrawerStyle.DrawerStyle currentStyle;
        private int propertyType = 0;
        /// <summary>
        /// Index of the selected row in lsvLayer, or -1 before any row is selected. It is sent to
        /// SetLayerHowtoViewCurve as the slot of the edited curve, which is correct because curve
        /// rows always come before point rows.
        /// </summary>
        private int propertyIndex = -1;
        /// <summary>
        /// Index of the selected row in lsvElement, recorded by lsvElement_SelectedIndexChanged.
        /// </summary>
        private int elementPropertyIndex = -1;
        /// <summary>
        /// 点事件符号
        /// </summary>
        public SymbolSigma GetSigmaEvent { get; set; } = null;
        /// <summary>
        /// 图元位置标识
        /// </summary>
        public long ElementPosition { get; set; } = 0;
        /// <summary>
        /// Backing field of ElementProperty; the delete and clear paths null its PointStyle and
        /// remove entries from its CurveStyle.Properties.
        /// </summary>
        private DrawerElementProperty elementProperty;

        ///  <summary>
        ///  图层变化事件
        ///  </summary>
        public event EventHandler<EventArgs> ElementChanged;
        /// <summary>
        /// Raised by ShowLayerProperty after the layer tab is rebuilt and selected. ElementChanged,
        /// declared above, is raised the same way by ShowElementProperty.
        /// </summary>
        public event EventHandler<EventArgs> LayerChanged;

        /// <summary>
        /// Only builds the designer controls. The clipboard listener is registered later, in
        /// PanelProperty_Load, because it needs a window handle.
        /// </summary>
        public PanelProperty()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 属性排序规则
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void propertyGrid_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Runs only once per subscription: the last line unsubscribes it, so the reordering
            // happens on the first paint after it is attached.
            var pg = sender as PropertyGrid;
            var ot = pg.SelectedObject?.GetType();
            // Only objects that declare a private instance field named categorys (a List<string>)
            // get their categories reordered; any other object just unsubscribes the handler.
            var fi = ot?.GetField("categorys", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (fi != null)
            {
                var category = fi.GetValue(pg.SelectedObject) as List<string>;
                pg.CollapseAllGridItems();
                // Reads the grid's private currentPropEntries collection through reflection,
                // because the public API offers no way to reorder top-level entries.
                var entries = typeof(PropertyGrid).GetField("currentPropEntries", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(pg) as GridItemCollection;
                // Sorts the top-level items by the position of their label in categorys. A label
                // that is not in the list gets IndexOf -1, so it sorts before every listed label.
                // Example: with categorys [B, A] and items A, B, C, the order becomes C, B, A.
                var val = entries.Cast<GridItem>().OrderBy(t => category.IndexOf(t.Label));
                // Writes the sorted array back into the collection's private entries field, so the
                // grid shows the new order without rebuilding its rows.
                entries.GetType().GetField("entries", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(entries, val.ToArray());

                // Collapsing before the reorder and expanding afterwards makes the grid lay out
                // the reordered items again.
                pg.ExpandAllGridItems();
                // Climbs from the selected item up to the root, so the loop below expands every
                // top-level category.
                var gitem = pg.SelectedGridItem;
                while (gitem?.Parent != null)
                {
                    gitem = gitem.Parent;
                }
                foreach (GridItem item in gitem?.GridItems)
                {
                    item.Expanded = true;
                }
            }
            // 去掉重绘
            pg.Paint -= propertyGrid_Paint;
        }

        /// <summary>
        /// 图层属性
        /// </summary>
        public EltaVik.SigmaDrawerStyle.DrawerStyle CurrentStyle
        {
            get { return currentStyle; }
            set
            {
                // The grid and the list are cleared before the null check, so assigning null
                // leaves the layer tab empty while SetElementUI still refreshes the buttons.
                currentStyle = value;
                ppgLayer.SelectedObject = null;
                lsvLayer.Items.Clear();
                if (currentStyle == null)
                {
                    SetElementUI();
                    return;
                }

                if (currentStyle.CurveStyle != null)
                {
                    List<CurveView> properties = currentStyle.CurveStyle.Properties;
                    if (properties != null && properties.Count > 0)
                    {
                        int index = 0;
                        foreach (var style in properties)
                        {
                            // CurveStyleBase entries get no row and use up no number, so the
                            // remaining curves are numbered 1, 2, 3 in list order.
                            if (style is CurveStyleBase)
                                continue;

                            // Incremented before use, so the first row shows 1.
                            index++;
                            ListViewItem item = new ListViewItem(string.Empty + index);
                            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, style.TypeName));
                            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, EltaVik.UCDraw.Properties.Resources.PanelProperty_Curve_TypeName));

                            item.Tag = style;
                            lsvLayer.Items.Add(item);
                        }
                    }
                }
                // Point rows are appended after all curve rows. AddPointStyleItem adds three rows
                // (text, symbol, Z value), all built from this one DrawerPointStyle.
                if (currentStyle.PontStyle != null)
                {
                    AddPointStyleItem(currentStyle.PontStyle, lsvLayer);
                }
                if (lsvLayer.Items.Count > 0)
                {
                    // Selecting the first row fires lsvCurve_SelectedIndexChanged, which loads the
                    // row's Tag into ppgLayer and sets propertyIndex to 0.
                    lsvLayer.Items[0].Selected = true;
                }
                // Widths follow the content, so long type names are not cut off after each
                // rebuild.
                lsvLayer.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                SetElementUI();
            }
        }
        /// <summary>
        /// 目标类型属性
        /// </summary>
        public DrawerElementProperty ElementProperty
        {
            get
            {
                return elementProperty;
            }
            set
            {
                // Both grids and the list are cleared first, so a null property, or one without an
                // Element, leaves the element tab empty; SetElementUI then collapses the style
                // panels.
                elementProperty = value;
                ppgElement.SelectedObject = null;
                ppgData.SelectedObject = null;
                lsvElement.Items.Clear();

                if (elementProperty == null || elementProperty.Element == null)
                {
                    SetElementUI();
                    return;
                }
				string layerName;
                // When the viewer reports a layer name for the current selection, that name
                // overwrites the element's Layer. When the call returns false, the element keeps
                // its existing value.
                if (Viewer.SelectGetLayerName(out layerName))
                {
                    elementProperty.Element.Layer = layerName;
                }

                // The data grid always shows the element object itself, whatever its type; only
                // its styles go into lsvElement.
                ppgData.SelectedObject = elementProperty.Element;
                // For point, text, symbol and Z elements, the three point rows appear only when
                // PointStyle is set. Otherwise the list stays empty and the add-point button is
                // enabled.
                if (IsPointType(elementProperty.Element.ElementType))
                {
                    if (elementProperty.PointStyle != null)
                    {
                        AddPointStyleItem(elementProperty.PointStyle, lsvElement);
                    }
                }
                else if (elementProperty.Element.ElementType == DrawElementType.DRAW_TYPE_LINE)
                {
                    lsvElement.Visible = true;
                    ppgElement.Visible = true;
                    if (elementProperty.CurveStyle != null)
                    {
                        List<CurveView> properties = elementProperty.CurveStyle.Properties;
                        if (properties != null && properties.Count > 0)
                        {
                            // Numbering starts at 1 and advances after each added row, so the
                            // numbers match the ones the layer tab shows.
                            int index = 1;
                            foreach (var style in properties)
                            {
                                if (style is CurveStyleBase)
                                    continue;
                                ListViewItem item = new ListViewItem(string.Empty + index);
                                item.SubItems.Add(new ListViewItem.ListViewSubItem(item, style.TypeName));
                                item.SubItems.Add(new ListViewItem.ListViewSubItem(item, EltaVik.UCDraw.Properties.Resources.PanelProperty_Curve_TypeName));
                                item.Tag = style;
                                lsvElement.Items.Add(item);
                                index++;
                            }
                        }
                    }
                }
                else if (elementProperty.Element.ElementType == DrawElementType.DRAW_TYPE_SURFACE)
                {
                    // Surfaces have no style rows. Instead, a handler is attached to their
                    // gradient-colour update, and only when none is attached yet, so assigning the
                    // same surface again does not stack handlers.
                    var drawerSurface = elementProperty.Element as DrawerSurface;
                    if (drawerSurface.Items.DrawerUpdateEvent == null)
                        drawerSurface.Items.DrawerUpdateEvent += (EltaVik.SigmaDrawerUtil.GradientColors colors) =>
                        {
                            // The handler reads the elementProperty field when it fires, not when
                            // it is attached. It applies the colours, serializes the whole
                            // property, copies RangeZ into RulerRangeZ when AutoUpdate is on, and
                            // redraws only if the viewer accepts the change.
                            drawerSurface.SetColors(colors);
                            var serElementProperty = DrawerElementHelp.Serialize(elementProperty);
                            if (drawerSurface.AutoUpdate)
                            {
                                drawerSurface.RulerRangeZ = drawerSurface.RangeZ;
                            }
                            if (Viewer.SetElementProperty(serElementProperty, drawerSurface.AutoUpdate, drawerSurface.RangeZ.Zmin, drawerSurface.RangeZ.Zmax))
                                Viewer.Redraw();
                        };
                }

                // Auto-selecting the first row fills ppgElement through
                // lsvElement_SelectedIndexChanged.
                if (lsvElement.Items.Count > 0)
                {
                    lsvElement.Items[0].Selected = true;
                }
                lsvElement.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                SetElementUI();
                // Runs after the data grid has its object, so a surface with AutoUpdate on shows
                // its ruler fields as read-only right away.
                SetDataPropertyStatus(ppgData);
            }
        }
        protected override void OnHandleCreated(EventArgs e)
        {
            // The base call comes first so the handle exists before CreateGraphics is used below.
            base.OnHandleCreated(e);
            //获取Windows系统的放大缩放比
            float ratio = EltaVik.SigmaDrawerUtil.AutoResizeForm.GetWindowsZoomRatio(CreateGraphics());
            //只有放大严重的情况下，才会改变图标的大小
            if (ratio == 1)
                return;

            // Scales the icon size by the Windows zoom ratio, truncating each side. Example: the
            // default 16x16 at ratio 1.3 becomes 20x20 (16 * 1.3 = 20.8, cast to 20).
            tsElementToolBar.ImageScalingSize = new Size((int)(tsElementToolBar.ImageScalingSize.Width * ratio), (int)(tsElementToolBar.ImageScalingSize.Height * ratio));
            //**对工具条上面所有Button进行放大处理
            for (int i = 0; i < tsElementToolBar.Items.Count; i++)
            {
                // Separators and other imageless items are skipped.
                if (tsElementToolBar.Items[i].Image == null)
                    continue;
                // A bicubic-resized copy is made before the old image is disposed and replaced, so
                // the item never points to a disposed bitmap while it is assigned.
                var image = EltaVik.SigmaDrawerUtil.AutoResizeForm.ImageBicubicResize(tsElementToolBar.Items[i].Image, ratio);
                tsElementToolBar.Items[i].Image.Dispose();
                tsElementToolBar.Items[i].Image = image;
            }
            // Same scaling for the layer toolbar, which has its own ImageScalingSize and items.
            tsLayerToolBar.ImageScalingSize = new Size((int)(tsLayerToolBar.ImageScalingSize.Width * ratio), (int)(tsLayerToolBar.ImageScalingSize.Height * ratio));
            //**对工具条上面所有Button进行放大处理
            for (int i = 0; i < tsLayerToolBar.Items.Count; i++)
            {
                if (tsLayerToolBar.Items[i].Image == null)
                    continue;
                var image = EltaVik.SigmaDrawerUtil.AutoResizeForm.ImageBicubicResize(tsLayerToolBar.Items[i].Image, ratio);
                tsLayerToolBar.Items[i].Image.Dispose();
                tsLayerToolBar.Items[i].Image = image;
            }
        }
        private void SetPropertyStatus(PropertyGrid ppg)
        {
            // Only CurveProperty objects get read-only rules here; point wrappers and other curve
            // types keep whatever state they already have.
            var obj = ppg.SelectedObject;
            if (obj is CurveProperty prt)
            {
                // The three wave fields are editable only when IsWaveCurve is true. All three
                // calls pass the same object: ppg.SelectedObject, obj and prt are one reference.
                var IsRead = !this.IsWaveCurve(prt);
                PropertyHelp.SetPropertyReadOnly(ppg.SelectedObject, "WaveT", IsRead);
                PropertyHelp.SetPropertyReadOnly(obj, "WaveA", IsRead);
                PropertyHelp.SetPropertyReadOnly(prt, "WaveNum", IsRead);
                // Alpha becomes read-only when Style shares any bit with 4128. Example: a Style of
                // 2048 gives 2048 & 4128 = 0, so Alpha stays editable while the wave fields
                // unlock.
                PropertyHelp.SetPropertyReadOnly(prt, "Alpha", (prt.Base.Style & 4128) != 0);
            }
        }

        private void SetDataPropertyStatus(PropertyGrid ppg)
        {
            var obj = ppg.SelectedObject;
            // While a surface has AutoUpdate on, its point and all six ruler fields are read-only,
            // because the change handlers overwrite RulerRangeZ from RangeZ anyway.
            if (obj is DrawerSurface ds)
            {
                PropertyHelp.SetPropertyReadOnly(obj, "Point", ds.AutoUpdate);
                PropertyHelp.SetPropertyReadOnly(obj, "RulerSize", ds.AutoUpdate);
                PropertyHelp.SetPropertyReadOnly(obj, "RulerTextHeight", ds.AutoUpdate);
                PropertyHelp.SetPropertyReadOnly(obj, "RulerNumber", ds.AutoUpdate);
                PropertyHelp.SetPropertyReadOnly(obj, "RulerDF", ds.AutoUpdate);
                PropertyHelp.SetPropertyReadOnly(obj, "RulerStyleReverse", ds.AutoUpdate);
                PropertyHelp.SetPropertyReadOnly(obj, "RulerRangeZ", ds.AutoUpdate);
            }
            // The refresh runs for any object, so the grid repaints with the read-only flags that
            // were just set.
            ppg.Refresh();
        }
        private void SetElementUI()
        {
            // Adding a layer point style is allowed only while no row holds a point style, which
            // keeps the layer at one set of three point rows.
            this.tsbLayerPropAddPoint.Enabled = !lsvLayer.Items.OfType<ListViewItem>().Any(r => IsPointStyle(r.Tag));
            if (elementProperty != null && elementProperty.Element != null)
            {
                bool isLine = elementProperty.Element.ElementType == DrawElementType.DRAW_TYPE_LINE;
                bool isPoint = IsPointType(elementProperty.Element.ElementType);

                this.tsbElementPropAddLine.Enabled = isLine;
                // For point-like elements, the add button is enabled when there are no point rows
                // or when PointStyle is null. Line elements never get point styles.
                this.tsbElementPropAddPoint.Enabled = (isPoint && (!this.ElementHasPointItems() || elementProperty.PointStyle == null));//点属性只有一项
                // The style library button follows the two add buttons, so it is disabled for
                // surfaces and other element types that cannot take styles.
                this.tsbtnElementStyleLibrary.Enabled = this.tsbElementPropAddPoint.Enabled || this.tsbElementPropAddLine.Enabled;
                this.tsbElementPropMoveUp.Enabled = isLine;
                this.tsbElementPropMoveDown.Enabled = isLine;
                // Lines can always delete; point elements can delete only when point rows exist.
                this.tsbElementPropDel.Enabled = isLine || (isPoint && this.ElementHasPointItems());
                // Point and line elements show the style list and the style grid. Every other type
                // collapses both, leaving only the data grid visible.
                if (isPoint)
                {
                    this.splitElement.Panel1Collapsed = false;
                    this.splitElementGrid.Panel1Collapsed = false;
                }
                else if (isLine)
                {
                    this.splitElement.Panel1Collapsed = false;
                    this.splitElementGrid.Panel1Collapsed = false;
                }
                else
                {
                    this.splitElement.Panel1Collapsed = true;
                    this.splitElementGrid.Panel1Collapsed = true;
                }
            }
            else
            {
                this.splitElement.Panel1Collapsed = true;
                this.splitElementGrid.Panel1Collapsed = true;
                this.tsbElementPropAddLine.Enabled = false;
                this.tsbElementPropAddPoint.Enabled = false;
                this.tsbtnElementStyleLibrary.Enabled = false;
                this.tsbElementPropMoveUp.Enabled = false;
                this.tsbElementPropMoveDown.Enabled = false;
                this.tsbElementPropDel.Enabled = false;
            }

            // Called on every UI refresh so the copy and paste buttons follow the new selection
            // and the current clipboard.
            this.OnClipboardChanged();
        }

        private bool ElementHasPointItems()
        {
            // True when any row's Tag is one of the four point-style types that IsPointStyle
            // accepts.
            return this.lsvElement.Items.OfType<ListViewItem>().Any(r => IsPointStyle(r.Tag));
        }

        private bool IsPointType(DrawElementType elementType)
        {
            // Element types that take a point style: point, text, symbol and Z. Line and surface
            // are handled separately elsewhere.
            return elementType == DrawElementType.DRAW_TYPE_POINT || elementType == DrawElementType.DRAW_TYPE_TEXT || elementType == DrawElementType.DRAW_TYPE_SYMBOL || elementType == DrawElementType.DRAW_TYPE_Z;
        }

        /// <summary>
        /// 显示图层属性
        /// </summary>
        public void ShowLayerProperty(DrawerStyle layerStyle)
        {
            // The style is applied before the tab switch and the LayerChanged event, so
            // subscribers see rows that are already rebuilt.
            CurrentStyle = layerStyle;
            this.tabControl1.SelectTab(0);
            if (LayerChanged != null)
                LayerChanged(this, new EventArgs());
        }
        /// <summary>
        /// 显示图元元素属性，这里传入的是DrawerElementProperty，而不是drawerElement是因为，在更改图元时会新建drawerElement
        /// </summary>
        /// <param name="elementProperty"></param>
        /// <param name="position"></param>
        public void ShowElementProperty(DrawerElementProperty elementProperty, long position)
        {
            // The position is stored before the style is applied. tsbtnElementStyleLibrary_Click
            // uses it to target the element and ignores any reread element whose position differs.
            ElementPosition = position;
            ElementProperty = elementProperty;
            this.tabControl1.SelectTab(1);
            if (ElementChanged != null)
            {
                ElementChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// 显示曲线属性项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsvCurve_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the selection is empty, for example during the deselect step of a change, the
            // grid and propertyIndex keep their previous values.
            if (lsvLayer.SelectedItems.Count > 0)
            {
                ppgLayer.SelectedObject = lsvLayer.SelectedItems[0].Tag;
                propertyType = 0;
                // The index is counted over the whole list, point rows included. For curve rows it
                // equals the curve's slot, because curve rows always come before point rows.
                propertyIndex = lsvLayer.SelectedItems[0].Index;
            }
        }
        /// <summary>
        /// 显示曲线属性项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsvElement_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lsvElement.SelectedItems.Count > 0)
            {
                // Loads the row's curve view or point wrapper into the style grid;
                // ppgElement_SelectedObjectsChanged then applies the read-only rules.
                ppgElement.SelectedObject = lsvElement.SelectedItems[0].Tag;
                elementPropertyIndex = lsvElement.SelectedItems[0].Index;
            }
        }
        /// <summary>
        /// 修改属性响应事件
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void ppgLayer_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            var objStyle = ppgLayer.SelectedObject;
            // The four point branches all serialize the layer's one DrawerPointStyle, either
            // directly or through the wrapper's PointStyle. They send it with
            // SetLayerHowtoViewPoint and redraw only on success.
            if (objStyle is DrawerPointStyle)
            {
                // Changes to a field whose label contains 固定比例 are not sent to the viewer at all;
                // see needResetDraw.
                if (!this.needResetDraw(e.ChangedItem))
                    return;

                var pstyle = ((DrawerPointStyle)objStyle).SerialXml();
                if (Viewer.SetLayerHowtoViewPoint(LayerName, pstyle, true))
                    Viewer.Redraw();
            }
            else if (objStyle is DrawerPointStyleText)
            {
                if (!this.needResetDraw(e.ChangedItem))
                    return;

                DrawerPointStyleText ps = (DrawerPointStyleText)objStyle;
                var pstyle = ps.PointStyle.SerialXml();
                if (Viewer.SetLayerHowtoViewPoint(LayerName, pstyle, true))
                    Viewer.Redraw();
            }
            else if (objStyle is DrawerPointStyleSymbol)
            {
                if (!this.needResetDraw(e.ChangedItem))
                    return;

                DrawerPointStyleSymbol ps = (DrawerPointStyleSymbol)objStyle;
                var pstyle = ps.PointStyle.SerialXml();
                if (Viewer.SetLayerHowtoViewPoint(LayerName, pstyle, true))
                    Viewer.Redraw();

            }
            else if (objStyle is DrawerPointStyleZValue)
            {
                if (!this.needResetDraw(e.ChangedItem))
                    return;

                DrawerPointStyleZValue ps = (DrawerPointStyleZValue)objStyle;
                var pstyle = ps.PointStyle.SerialXml();
                if (Viewer.SetLayerHowtoViewPoint(LayerName, pstyle, true))
                    Viewer.Redraw();

            }
            //****** 系列值变换处理
            else
            {
                // After a change to a field labelled 步长 or 数目, assigning the same object again
                // makes the grid rebuild its rows from the object.
                if (System.Text.RegularExpressions.Regex.IsMatch(e.ChangedItem.Label, "步长|数目"))
                {
                    ppgLayer.SelectedObject = objStyle;
                }
                // Any object that is not one of the four point types is treated as a CurveView.
                var styleObj = (CurveView)objStyle;
                string style = styleObj.SerialXml();
                //**特殊修正点：对波浪线修改sm_bBackground、sm_bShowEdge两个参数会报错，需要处理一下
                style = style.Replace("true", "1");
                // The replacements act on every occurrence of these substrings in the XML, not
                // only on boolean attributes. Example: a text value containing false also becomes
                // 0.
                style = style.Replace("false", "0");

                // propertyIndex tells the viewer which curve slot to replace with the new XML.
                if (Viewer.SetLayerHowtoViewCurve(LayerName, style, propertyIndex))
                    Viewer.Redraw();

                // Runs after every curve edit, so changing Style immediately locks or unlocks the
                // wave and Alpha fields.
                SetPropertyStatus(s as PropertyGrid);
            }
        }

        /// <summary>
        /// 哪些属性属修改后需要重绘
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool needResetDraw(GridItem item)
        {
            // Example: a label containing 固定比例 returns false, so the change is kept locally only;
            // every other label returns true.
            if (item.Label.IndexOf("固定比例") >= 0)
                return false;

            return true;
        }

        /// <summary>
        /// 修改属性响应事件
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void ppgElement_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Wired to both ppgElement and ppgData, so style edits and data edits both go through
            // this one path, which serializes the whole elementProperty.
            if (elementProperty == null || elementProperty.Element == null)
                return;

            // Which branches run depends on what the data grid shows, whichever grid raised the
            // event.
            var propGridObj = ppgData.SelectedObject;
            //保障更新单井
            if (propGridObj is DrawerWellGroup)
            {
                // A well group is recalculated from its parameters plus its current X, Y and Name,
                // and the new group replaces elementProperty.Element before serialization. The
                // data grid still shows the old object.
                var wg = propGridObj as DrawerWellGroup; 
                var param = wg.Parameter;

                WellGroupCreateParameter wellParam = new WellGroupCreateParameter(param);
                wellParam.WellX = wg.X;
                wellParam.WellY = wg.Y;
                wellParam.WellName = wg.Name;

                WellGroupCaculator caculator = new WellGroupCaculator();
                DrawerWellGroup newWellGroup = caculator.CreateWellGroup(wellParam);
                elementProperty.Element = newWellGroup;
            }

            // Non-surface elements are sent with update on and a zero Z range.
            bool needupdate = true;
            double zmin = 0;
            double zmax = 0;
            if (propGridObj is DrawerSurface dSurface)
            {
                // For surfaces, AutoUpdate and the current Z range are passed along; with
                // AutoUpdate on, RulerRangeZ copies RangeZ before the element is serialized.
                needupdate = dSurface.AutoUpdate;
                zmin = dSurface.RangeZ.Zmin;
                zmax = dSurface.RangeZ.Zmax;
                if (needupdate)
                {
                    dSurface.RulerRangeZ = dSurface.RangeZ;
                }
            }

            bool isMulti = false;
            if (propGridObj is DrawerText text)
            {
                // A text element in multi-select mode goes through SetTextsElementProperty
                // instead, and no Z range is passed.
                isMulti = text.IsMultiSelectMode;
            }
            string styleInfo = DrawerElementHelp.Serialize(this.elementProperty);
            bool isSet;
            if (!isMulti)
                isSet = Viewer.SetElementProperty(styleInfo, needupdate, zmin, zmax);
            else
                isSet = Viewer.SetTextsElementProperty(styleInfo);

            // When the viewer rejects the change, there is no redraw, no grid refresh and no
            // read-only update.
            if (!isSet)
                return;

            Viewer.Redraw();

            if (propGridObj is DrawerFrame)
            {
                //属性刷新
                ppgData.SelectedObject = this.elementProperty.Element;
            }

            // Same row rebuild as in the layer handler, applied to the style grid.
            if (System.Text.RegularExpressions.Regex.IsMatch(e.ChangedItem.Label, "步长|数目"))
            {
                ppgElement.SelectedObject = ppgElement.SelectedObject;
            }
            this.SetDataPropertyStatus(ppgData);
            // s is the grid that raised the event, so a data edit passes ppgData, which
            // SetPropertyStatus ignores because it never holds a CurveProperty.
            this.SetPropertyStatus(s as PropertyGrid);
        }

        private void MoveUpCurveStyle(PropertyGrid ppg, ListView lsv, Func<int, bool> pred)
        {
            // The list's selection and the grid's object are expected to match; the grid object
            // decides which row moves.
            var varStyle = ppg.SelectedObject;
            if (varStyle is DrawerPointStyle)//点修饰包含(文本、符号、Z值)
                return;

            // Only curve rows are counted, so index is the curve's slot as the viewer knows it. A
            // selected point wrapper is not found, so index is -1 and nothing moves.
            var items = lsv.Items.OfType<ListViewItem>().Where(r => r.Tag is CurveView).ToList();
            int index = items.FindIndex(r => r.Tag is CurveView && r.Tag == varStyle);
            // The first curve cannot move up. Example: with curves in rows 0 to 2 and row 2
            // selected, pred(2) runs and the row moves to index 1.
            if (index > 0)
            {
                // The row moves only after the viewer confirms, so list order and viewer order
                // stay in step.
                if (pred(index))
                {
                    int swapidx = lsv.Items.IndexOf(items[index]);
                    var item = lsv.Items[swapidx];
                    lsv.Items.RemoveAt(swapidx);
                    lsv.Items.Insert(swapidx - 1, item);
                    Viewer.Redraw();
                }
            }

        }

        private void MoveDownCurveStyle(PropertyGrid ppg, ListView lsv, Func<int, bool> pred)
        {
            var varStyle = ppg.SelectedObject;
            if (varStyle is DrawerPointStyle)
                return;

            var items = lsv.Items.OfType<ListViewItem>().Where(r => r.Tag is CurveView).ToList();
            int index = items.FindIndex(r => r.Tag is CurveView && r.Tag == varStyle);
            // The last curve cannot move down. Example: with three curves, index 2 fails 2 < 2.
            if (index < items.Count - 1)
            {
                if (pred(index))
                {
                    int swapidx = lsv.Items.IndexOf(items[index]);
                    var item = lsv.Items[swapidx];
                    lsv.Items.RemoveAt(swapidx);
                    lsv.Items.Insert(swapidx + 1, item);
                    Viewer.Redraw();
                }
            }
        }

        private void DeleteStyle(PropertyGrid ppg, ListView lsv, bool element, Func<int, bool> predCurve, Func<bool> predPoint)
        {
            // Nothing happens without a selection, including no viewer call.
            if (lsv.SelectedItems.Count == 0)
                return;

            //删除线修饰
            this.DeleteCurveStyles(lsv, element, predCurve);

            //删除点修饰
            this.DeletePointStyles(lsv, element, predPoint);



            //这里处理删除以后默认选择第一个属性项的问题
            if (lsv.Items.Count == 0)
            {
                ppg.SelectedObject = null;
            }
            // After a delete, the first remaining row is selected, so the grid shows something
            // valid.
            if (lsv.Items.Count > 0)
            {
                lsv.Items[0].Selected = true;
            }


            //重新显示序号(重新排序)
            int index = 1;
            // Curve rows are renumbered 1..n after removals. Point rows keep their fixed labels 1,
            // 2, 3 from AddPointStyleItem.
            for (int i = 0; i < lsv.Items.Count; i++)
            {
                var item = lsv.Items[i];
                if (item.Tag is CurveView)
                {
                    item.Text = string.Empty + index++;
                }
            }
            this.SetElementUI();
        }

        private void DeletePointStyles(ListView lsv, bool element, Func<bool> predPoint)
        {
            // Selecting any one of the three point rows removes all of them, because they share
            // one DrawerPointStyle.
            bool isPointStyle = GetSelectedTags(lsv).Any(tag => IsPointStyle(tag));
            if (!isPointStyle)
                return;
            // The viewer is asked first; if it refuses, the rows and the style object stay as they
            // are.
            if (!predPoint())
                return;
            // The loop runs backwards so that removing a row does not shift the rows not yet
            // visited.
            for (int i = lsv.Items.Count - 1; i >= 0; i--)
            {
                if (IsPointStyle(lsv.Items[i].Tag))
                {
                    lsv.Items[i].Remove();
                }
            }
            //这句代码的目的在于删除时不会闪一下
            if (element && elementProperty != null)
                elementProperty.PointStyle = null;
            else if (!element && currentStyle != null)
                currentStyle.PontStyle = null;
        }

        private void DeleteCurveStyles(ListView lsv, bool element, Func<int, bool> predCurve)
        {
            //**删除曲线修饰
            var tags = GetSelectedTags(lsv);
            foreach (var tag in tags)
            {
                var curve = tag as CurveView;
                if (curve != null)
                {
                    for (int j = 0; j < lsv.Items.Count; j++)//列出所有修饰
                    {
                        // The row is searched for again on every pass, so the index sent to the
                        // viewer reflects earlier removals. Example: deleting rows 0 and 2 of
                        // three curves sends 0, then 1, because the old row 2 has moved up to row
                        // 1.
                        if (tag == lsv.Items[j].Tag)//删除被选中修饰
                        {
                            if (predCurve(j))
                            {
                                Viewer.Redraw();
                                lsv.Items[j].Remove();
                                if (element)
                                {
                                    // The curve is also removed from the owning style's list, so
                                    // later copies and serializations no longer include it.
                                    elementProperty?.CurveStyle.Properties.Remove(curve);
                                }
                                else
                                {
                                    currentStyle?.CurveStyle.Properties.Remove(curve);
                                }
                            }
                            // The search stops at the matching row whether or not the viewer
                            // accepted the removal.
                            break;
                        }
                    }
                }
            }
        }

        private List<object> GetSelectedTags(ListView listView)
        {
            // Returns a copied list, so callers can remove rows while iterating over it.
            return listView.SelectedItems.Cast<ListViewItem>().Select(item => item.Tag).ToList();
        }

        private bool IsPointStyle(object style)
        {
            // The four types AddPointStyleItem and the list setters put into point rows.
            return style is DrawerPointStyle || style is DrawerPointStyleText || style is DrawerPointStyleSymbol || style is DrawerPointStyleZValue;
        }

        private void ClearStyle(PropertyGrid ppg, ListView lsv, bool curveStyle, bool pointStyle, bool element, Func<int, bool> predCurve, Func<bool> predPoint)
        {
            // Like DeleteStyle, but it covers every row, filtered by the curveStyle and pointStyle
            // flags; the paste handlers use it to empty one kind before pasting.
            if (lsv.Items.Count == 0)
                return;

            List<object> tags = new List<object>();
            // Snapshot of all tags taken before any removal.
            for (int i = 0; i < lsv.Items.Count; i++)
            {
                tags.Add(lsv.Items[i].Tag);
            }
            foreach (var tag in tags)
            {
                var curve = tag as CurveView;
                if (curve != null && curveStyle)
                {
                    // Each curve is searched for at its current row. Because earlier curves are
                    // already gone, clearing three curves sends index 0 three times.
                    for (int j = 0; j < lsv.Items.Count; j++)//列出所有修饰
                    {
                        if (tag == lsv.Items[j].Tag)//删除被选中修饰
                        {
                            if (predCurve(j))
                            {
                                Viewer.Redraw();
                                lsv.Items[j].Remove();
                                if (element)
                                {
                                    elementProperty?.CurveStyle.Properties.Remove(curve);
                                }
                                else
                                {
                                    currentStyle?.CurveStyle.Properties.Remove(curve);
                                }
                            }
                            break;
                        }
                    }
                }
                else if (IsPointStyle(tag) && pointStyle)
                {
                    // predPoint runs once for each point row in the snapshot; on success only the
                    // row holding this tag is removed.
                    if (predPoint())
                    {
                        Viewer.Redraw();
                        for (int j = 0; j < lsv.Items.Count; j++)
                        {
                            if (tag == lsv.Items[j].Tag)
                            {
                                lsv.Items[j].Remove();
                            }

                        }
                        //这句代码的目的在于删除时不会闪一下
                        if (element && elementProperty != null)
                            elementProperty.PointStyle = null;
                        else if (!element && currentStyle != null)
                            currentStyle.PontStyle = null;

                    }
                }
            }
            //这里处理删除以后默认选择第一个属性项的问题
            if (lsv.Items.Count == 0)
            {
                ppg.SelectedObject = null;
            }
            if (lsv.Items.Count > 0)
            {
                lsv.Items[0].Selected = true;
            }


            //重新显示序号(重新排序)
            int index = 1;
            // Renumbers the curve rows that remain, exactly as DeleteStyle does.
            for (int i = 0; i < lsv.Items.Count; i++)
            {
                var item = lsv.Items[i];
                if (item.Tag is CurveView)
                {
                    item.Text = string.Empty + index++;
                }

            }
            this.SetElementUI();
        }

        private void AddCurveStyle(ListView lsv, CurveView curve)
        {
            // The new row is numbered one past the current curve count. Example: with two curves
            // and three point rows, the new row shows 3 and goes in at index 2.
            Viewer.Redraw();
            int count = lsv.Items.OfType<ListViewItem>().Count(r => r.Tag is CurveView);
            ListViewItem node = new ListViewItem(string.Empty + (count + 1));
            node.SubItems.Add(new ListViewItem.ListViewSubItem(node, curve.TypeName));
            node.SubItems.Add(new ListViewItem.ListViewSubItem(node, EltaVik.UCDraw.Properties.Resources.PanelProperty_Curve_TypeName));

            // The curve gets the viewer's Geo before it is shown, so its grid editors work against
            // the current drawing.
            curve.Geo = Viewer.Geo;

            node.Tag = curve;
            // The new curve row is placed before the point rows (AddPointStyleItem's text, symbol
            // and Z value rows), so the rows keep the order the layer's styles are read back in:
            // curves first, each curve's row being the index the viewer is sent.
            if (lsv.Items.Count > 0)
            {
                var pointItem = lsv.Items.OfType<ListViewItem>().FirstOrDefault(r => !(r.Tag is CurveView));
                if (pointItem != null)
                {
                    lsv.Items.Insert(pointItem.Index, node);
                    lsv.SelectedItems.Clear();
                    node.Selected = true;
                }
                else
                {
                    lsv.Items.Add(node);
                    lsv.SelectedItems.Clear();
                    node.Selected = true;
                }
            }
            else
            {
                lsv.Items.Add(node);
                lsv.SelectedItems.Clear();
                node.Selected = true;
            }
            // Columns are resized and buttons refreshed after each insert; OnClipboardChanged then
            // runs a second time, because SetElementUI already calls it.
            lsv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            this.SetElementUI();
            OnClipboardChanged();
        }

        private void ConfigCurveFillSymbol<T>(T curve) where T : CurveView
        {
            // A new CurveFillSymbol supplies the default values that are copied into curve.
            CurveFillSymbol temp = new CurveFillSymbol();
            temp.Geo = Viewer.Geo;
            // The PropertyInfo objects come from CurveFillSymbol, so SetValue succeeds only when
            // curve is a CurveFillSymbol or a subclass of it.
            var props = temp.GetType().GetProperties();
            foreach (var item in props)
            {
                if (item.Name == "SymbolEditor")
                {
                    temp.Geo = Viewer.Geo;
                    item.SetValue(curve, temp.SymbolEditor);
                }
                // Only Delt, Grid and Scale get the template's values; any other PropertyPoint
                // property is set to a new, empty PropertyPoint.
                if (item.PropertyType.Equals(typeof(PropertyPoint)))
                {
                    PropertyPoint pt = new PropertyPoint();
                    if (item.Name == "Delt")
                        pt = temp.Delt;
                    else if (item.Name == "Grid")
                        pt = temp.Grid;
                    else if (item.Name == "Scale")
                        pt = temp.Scale;
                    item.SetValue(curve, pt);
                }
            }
        }

        private void AddPointStyle(DrawerPointStyle dps, ListView lsv, bool element, Func<DrawerPointStyle, bool> pred)
        {
            // The viewer is asked first; only on success does the style become the owner's
            // PointStyle and get its rows.
            if (pred(dps))
            {
                Viewer.Redraw();
                if (element && elementProperty != null)
                {
                    // For elements, the grid also switches to the new style right away.
                    elementProperty.PointStyle = dps;
                    //***刷新一下
                    ppgElement.SelectedObject = dps;
                }
                else if (!element && currentStyle != null)
                {
                    currentStyle.PontStyle = dps;
                    currentStyle.PontStyle.Geo = Viewer.Geo;
                }

                // The three point rows are appended after any curve rows, and the text row is
                // returned so it can be selected once the buttons are refreshed.
                var node = AddPointStyleItem(dps, lsv);

                lsv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                if (!lsv.Visible)
                {
                    lsv.Visible = true;
                }
                this.SetElementUI();
                node.Selected = true;
            }
            // Runs whether or not the viewer accepted the style.
            this.OnClipboardChanged();
        }

        private static ListViewItem AddPointStyleItem(DrawerPointStyle dps, ListView lsv)
        {
            // Static: works on any list and touches no panel state. The three rows get the fixed
            // labels 1, 2, 3 and share no numbering with the curve rows.
            ListViewItem node = new ListViewItem("1");
            node.SubItems.Add(new ListViewItem.ListViewSubItem(node, "文本"));
            node.SubItems.Add(new ListViewItem.ListViewSubItem(node, "点"));
            // Each wrapper is built from the same dps, and the change handlers serialize that one
            // style through the wrapper's PointStyle.
            var txtPt = new DrawerPointStyleText(dps);
            node.Tag = txtPt;

            lsv.Items.Add(node);

            ListViewItem symNode = new ListViewItem("2");
            symNode.SubItems.Add(new ListViewItem.ListViewSubItem(symNode, "符号"));
            symNode.SubItems.Add(new ListViewItem.ListViewSubItem(symNode, "点"));

            var symbolPt = new DrawerPointStyleSymbol(dps);
            symNode.Tag = symbolPt;

            lsv.Items.Add(symNode);

            ListViewItem zvalueNode = new ListViewItem("3");
            zvalueNode.SubItems.Add(new ListViewItem.ListViewSubItem(zvalueNode, "Z值"));
            zvalueNode.SubItems.Add(new ListViewItem.ListViewSubItem(zvalueNode, "点"));
            var zvalue = new DrawerPointStyleZValue(dps);
            zvalueNode.Tag = zvalue;
            lsv.Items.Add(zvalueNode);

            return node;
        }

        private void AddPointStyle(ListView lsv, bool element, Func<DrawerPointStyle, bool> pred)
        {
            // A new point style starts with 30 x 12 text and a 30 x 30 symbol, then goes through
            // the same path as a pasted style.
            DrawerPointStyle ps = new DrawerPointStyle();
            ps.Text.Height = 30;
            ps.Text.Width = 12;

            ps.Symbol.Height = 30;
            ps.Symbol.Width = 30;
            ps.Geo = Viewer.Geo;
            AddPointStyle(ps, lsv, element, pred);
        }

        #region ***ToolStripMenu

        private void tsbElementPropMoveUp_Click(object sender, EventArgs e)
        {
            // Element moves use the viewer's Select* calls, which act on the current selection
            // instead of a layer name.
            this.MoveUpCurveStyle(ppgElement, lsvElement, idx => Viewer.SelectMoveUpCurveStyle(idx));
        }

        private void tsbElementPropMoveDown_Click(object sender, EventArgs e)
        {
            this.MoveDownCurveStyle(ppgElement, lsvElement, idx => Viewer.SelectMoveDownCurveStyle(idx));
        }

        private void tsbLayerPropMoveUp_Click(object sender, EventArgs e)
        {
            // Layer moves pass LayerName along with the curve slot.
            this.MoveUpCurveStyle(ppgLayer, lsvLayer, idx => Viewer.SetLayerMoveUpCurveStyle(LayerName, idx));
        }

        private void tsbLayerPropMoveDown_Click(object sender, EventArgs e)
        {
            this.MoveDownCurveStyle(ppgLayer, lsvLayer, idx => Viewer.SetLayerMoveDownCurveStyle(LayerName, idx));
        }

        private void tsbLayerPropDel_Click(object sender, EventArgs e)
        {
            // For the layer, curve rows are removed through RemoveCurveStyle by slot, and point
            // rows through one RemovePointStyle call for the whole point style.
            this.DeleteStyle(ppgLayer, lsvLayer, false, idx => Viewer.RemoveCurveStyle(LayerName, idx), () => Viewer.RemovePointStyle(LayerName));
        }

        private void tsbElementPropDel_Click(object sender, EventArgs e)
        {
            // The button is enabled only when there is an element (see SetElementUI), which the
            // cast relies on. For point elements the first row is selected first, so
            // DeletePointStyles finds a point tag among the selected rows.
            if ((elementProperty as DrawerElementProperty).ElementType == DrawElementType.DRAW_TYPE_POINT)
            {
                if (lsvElement.Items.Count > 0)
                {
                    lsvElement.Items[0].Selected = true;
                }
            }
            this.DeleteStyle(ppgElement, lsvElement, true, idx => Viewer.SelectRemoveCurveStyle(idx), () => Viewer.SelectRemovePointStyle());
        }

        private void tsbElementPropAddPoint_Click(object sender, EventArgs e)
        {
            // The new point style is sent as XML to the selected element.
            this.AddPointStyle(lsvElement, true, s => Viewer.SelectCreatePointStyle(s.SerialXml()));
        }

        private void tsbLayerPropAddPoint_Click(object sender, EventArgs e)
        {
            // The new point style is sent as XML to the named layer.
            this.AddPointStyle(lsvLayer, false, s => Viewer.CreateLayerPointStyle(LayerName, s.SerialXml()));
        }

        /// <summary>
        /// Each tsmiLayer handler adds one curve type to the layer through AddLayerCurveStyle; the
        /// type argument alone decides what is created.
        /// </summary>
        private void tsmiLayerPropAddCurveProperty_Click(object sender, EventArgs e)
        {
            AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveProperty>();
        }

        private void tsmiLayerArrowHead_Click(object sender, EventArgs e)
        {
            AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveArrowHead>();
        }

        private void tsmiLayerArrowTail_Click(object sender, EventArgs e)
        {
            AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveArrowTail>();
        }

        private void tsmiLayerPropAddCurveLocation_Click(object sender, EventArgs e)
        {
            AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveLocation>();
        }

        private void tsmiLayerPropAddCurveScaleSymbol_Click(object sender, EventArgs e)
        {
            AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveScaleSymbol>();
        }

        private void tsmiLayerPropAddCurveName_Click(object sender, EventArgs e)
        {
            AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveName>();
        }

        private void tsmiLayerPropAddCurveTwoMark_Click(object sender, EventArgs e)
        {
            AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveTwoMark>();
        }

        private void tsmiLayerPropAddCurveFillSymbol_Click(object sender, EventArgs e)
        {
            AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveFillSymbol>();
        }

        private void tsmiLayerPropAddCurveInName_Click(object sender, EventArgs e)
        {
            AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveInName>();
        }

        private void tsmiLayerPropAddCurveInNameAny_Click(object sender, EventArgs e)
        {
            AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveInNameAny>();
        }

        private void tsmiLayerPropAddCurveEffect_Click(object sender, EventArgs e)
        {
            AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveEffect>();
        }

        private void tsmiLayerPropAddCurveCenterName_Click(object sender, EventArgs e)
        {
            AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveCenterName>();
        }

        /// <summary>
        /// Each tsmiElement handler adds one curve type to the selected element through
        /// AddElementCurveStyle.
        /// </summary>
        private void tsmiElementPropAddCurveProperty_Click(object sender, EventArgs e)
        {
            AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveProperty>();
        }

        private void tsmiElementPropAddCurveLocation_Click(object sender, EventArgs e)
        {
            AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveLocation>();
        }

        private void tsmiElementPropAddCurveScaleSymbol_Click(object sender, EventArgs e)
        {
            AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveScaleSymbol>();
        }

        private void tsmiElementPropAddCurveName_Click(object sender, EventArgs e)
        {
            AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveName>();
        }

        private void tsmiElementPropAddCurveTwoMark_Click(object sender, EventArgs e)
        {
            AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveTwoMark>();
        }

        private void tsmiElementPropAddCurveFillSymbol_Click(object sender, EventArgs e)
        {
            AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveFillSymbol>();
        }

        private void tsmiElementPropAddCurveInName_Click(object sender, EventArgs e)
        {
            AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveInName>();
        }

        private void tsmiElementPropAddCurveInNameAny_Click(object sender, EventArgs e)
        {
            AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveInNameAny>();
        }

        private void tsmiElementPropAddCurveEffect_Click(object sender, EventArgs e)
        {
            AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveEffect>();
        }

        private void tsmiElementPropAddCurveCenterName_Click(object sender, EventArgs e)
        {
            AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveCenterName>();
        }
        #endregion
        #region ***复制与粘贴
        private void OnClipboardChanged(bool clear = false)
        {
            // Only a call with clear set empties the clipboard; the other callers just refresh the
            // buttons.
            if (clear)
                Clipboard.Clear();

            // Copy is enabled only while the matching list has a selection.
            if (lsvLayer.SelectedItems.Count == 0)
            {
                this.tsbLayerPropCopy.Enabled = false;
            }
            else
            {
                this.tsbLayerPropCopy.Enabled = true;
            }
            if (lsvElement.SelectedItems.Count == 0)
            {
                this.tsbElementPropCopy.Enabled = false;
            }
            else
            {
                this.tsbElementPropCopy.Enabled = true;
            }

            // Layer paste follows the clipboard format alone. Element paste is enabled when there
            // is an element and the format is present.
            this.tsbLayerPropPaste.Enabled = this.canPaste();
            if (elementProperty != null && this.canPaste())
            {
                this.tsbElementPropPaste.Enabled = true;
            }
        }

        private bool canPaste()
        {
            // Looks for the custom clipboard format name that both copy handlers write.
            return ClipboardHelper.Check("CfDrawStyleXml");
        }

        private void tsbLayerPropCopy_Click(object sender, EventArgs e)
        {
            // The clipboard is emptied even when nothing gets copied. That clear still raises a
            // clipboard update, which WndProc answers by calling OnClipboardChanged.
            Clipboard.Clear();
            if (lsvLayer.SelectedItems.Count == 0)
                return;

            object tag = null;
            DrawerStyle style = null;
            DrawerCurveStyle curveStyle = null;
            DrawerPointStyle pointStyle = null;
            for (int i = 0; i < lsvLayer.SelectedItems.Count; i++)
            {
                tag = lsvLayer.SelectedItems[i].Tag;
                // Selected curve rows are cloned in selection order into one DrawerCurveStyle.
                var curveView = tag as CurveView;
                if (curveView != null)
                {
                    if (curveStyle == null)
                    {
                        curveStyle = new DrawerCurveStyle();
                    }

                    curveStyle.Properties.Add(curveView.Clone());
                }
                else
                {
                    // Every point row resolves to the layer's one PontStyle, so any number of
                    // selected point rows yields a single cloned point style.
                    var pstyle = IsPointStyle(tag) ? currentStyle?.PontStyle : null;
                    if (pstyle != null)
                    {
                        if (pointStyle == null)
                        {
                            pointStyle = new DrawerPointStyle();
                        }
                        pointStyle = pstyle.Clone();
                    }
                }
            }
            if (curveStyle != null || pointStyle != null)
            {
                style = new DrawerStyle();
                style.CurveStyle = curveStyle;
                style.PontStyle = pointStyle;
                // Curves and the point style are saved together as one DrawerStyle XML string
                // under the custom format.
                ClipboardHelper.SaveObjectToClipboard<string>("CfDrawStyleXml", style.SerialXml());
            }

            this.OnClipboardChanged();
        }

        private void tsbElementCopy_Click(object sender, EventArgs e)
        {
            Clipboard.Clear();
            // Returns here only when the list is hidden and nothing is selected; a visible list
            // with no selection goes on to produce nothing.
            if (!lsvElement.Visible && lsvElement.SelectedItems.Count == 0)
                return;

            if (elementProperty?.Element == null)
                return;
            // Only point and line elements carry styles that can be copied.
            if (elementProperty.ElementType != DrawElementType.DRAW_TYPE_POINT && elementProperty.ElementType != DrawElementType.DRAW_TYPE_LINE)
                return;

            DrawerCurveStyle curveStyle = null;
            DrawerPointStyle pointStyle = null;
            for (int i = 0; i < lsvElement.SelectedItems.Count; i++)
            {
                var tag = lsvElement.SelectedItems[i].Tag;
                var curveView = tag as CurveView;
                if (curveView != null)
                {
                    if (curveStyle == null)
                    {
                        curveStyle = new DrawerCurveStyle();
                    }

                    curveStyle.Properties.Add(curveView.Clone());
                }
                else if (this.IsPointStyle(tag) && elementProperty.PointStyle != null)
                {
                    if (pointStyle == null)
                    {
                        pointStyle = new DrawerPointStyle();
                    }
                    // The element's PointStyle is cloned; several selected point rows give the
                    // same single clone.
                    pointStyle = elementProperty?.PointStyle.Clone();
                }
            }
            if (curveStyle != null || pointStyle != null)
            {
                DrawerStyle style = new DrawerStyle { CurveStyle = curveStyle, PontStyle = pointStyle };
                ClipboardHelper.SaveObjectToClipboard<string>("CfDrawStyleXml", style.SerialXml());
            }

            this.OnClipboardChanged();
        }

        private void tsbLayerPropPaste_Click(object sender, EventArgs e)
        {
            /**步骤
             * 1.检查剪切板内容，让后检查其变量内容(线样式与点样式)
             * 2.清空图层上半边内容
             * 3.创建线样式并添加图层中
             * 4.写试点样式并添加图层中
             */
            //获取内容
            DrawerStyle drawerStyle = null;
            DrawerCurveStyle curveStyle = null;
            DrawerPointStyle pointStyle = null;
            // Missing or empty clipboard content leaves both parts null, so the paste changes
            // nothing but the button states.
            string xml = ClipboardHelper.LoadObjectFromClipboard<string>("CfDrawStyleXml");
            if (!String.IsNullOrEmpty(xml))
            {
                drawerStyle = new DrawerStyle();
                drawerStyle = drawerStyle.DeserialXml(xml);
                curveStyle = drawerStyle.CurveStyle;
                pointStyle = drawerStyle.PontStyle;
            }
            //如果XML有内容
            if (curveStyle != null)
            {
                //清除列表
                this.ClearStyle(ppgLayer, lsvLayer, true, false, false, idx => Viewer.RemoveCurveStyle(LayerName, idx), () => Viewer.RemovePointStyle(LayerName));
                for (int i = 0; i < curveStyle.Properties.Count; i++)
                {
                    var curveObj = curveStyle.Properties[i];
                    //新建
                    if (lsvLayer.Items.Count == 0)
                    {
                        Viewer.CreateLayerCurveStyle(LayerName, curveObj.StyleType, curveObj.SerialXml());
                    }
                    else
                    {
                        Viewer.AddLayerCurveStyle(LayerName, curveObj.StyleType, curveObj.SerialXml());
                    }
                    if (CurrentStyle != null)
                    {
                        if (currentStyle.CurveStyle == null)
                            currentStyle.CurveStyle = new DrawerCurveStyle();

                        // The curve is added both to the layer's style object and, through
                        // AddCurveStyle, to the list.
                        CurrentStyle.CurveStyle.Properties.Add(curveObj);
                    }
                    AddCurveStyle(lsvLayer, curveObj);
                }
            }
            if (pointStyle != null)
            {
                // Clearing with pointStyle set removes the existing point rows through
                // RemovePointStyle before the check below runs.
                this.ClearStyle(ppgLayer, lsvLayer, false, true, false, idx => Viewer.RemoveCurveStyle(LayerName, idx), () => Viewer.RemovePointStyle(LayerName));
                var exisPnt = lsvLayer.Items.OfType<ListViewItem>().FirstOrDefault(it => it.Tag is DrawerPointStyle);
                //移除现有修饰
                if (exisPnt != null)
                {
                    // If a row tagged with a bare DrawerPointStyle is still present, the user must
                    // confirm replacing it. Answering No ends the paste without refreshing the
                    // clipboard buttons.
                    if (MessageBox.Show("是否替换现有点修饰？", "粘贴", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        lsvLayer.Items.Remove(exisPnt);
                        pointStyle.Clone();
                        // The pasted style takes the current viewer's Geo before it is sent to the
                        // layer.
                        pointStyle.Geo = Viewer.Geo;
                        AddPointStyle(pointStyle, lsvLayer, false, s => Viewer.CreateLayerPointStyle(LayerName, s.SerialXml()));
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    pointStyle.Clone();
                    pointStyle.Geo = Viewer.Geo;
                    AddPointStyle(pointStyle, lsvLayer, false, s => Viewer.CreateLayerPointStyle(LayerName, s.SerialXml()));
                }
            }

            this.OnClipboardChanged();
        }

        private void tsbElementPropPaste_Click(object sender, EventArgs e)
        {
            if (elementProperty == null)
                return;
            // Element paste applies only to point and line elements.
            if (elementProperty.ElementType != DrawElementType.DRAW_TYPE_POINT && elementProperty.ElementType != DrawElementType.DRAW_TYPE_LINE)
                return;

            DrawerStyle drawerStyle = null;
            DrawerCurveStyle curveStyle = null;
            DrawerPointStyle pointStyle = null;
            string xml = ClipboardHelper.LoadObjectFromClipboard<string>("CfDrawStyleXml");
            if (!String.IsNullOrEmpty(xml))
            {
                drawerStyle = new DrawerStyle();
                drawerStyle = drawerStyle.DeserialXml(xml);
                curveStyle = drawerStyle.CurveStyle;
                pointStyle = drawerStyle.PontStyle;
            }
            // Pasted curves are used only for a line element; the existing curves are cleared
            // first.
            if (curveStyle != null && elementProperty.ElementType == DrawElementType.DRAW_TYPE_LINE)
            {
                this.ClearStyle(ppgElement, lsvElement, true, false, true, idx => Viewer.SelectRemoveCurveStyle(idx), () => Viewer.SelectRemovePointStyle());

                for (int i = 0; i < curveStyle.Properties.Count; i++)
                {
                    var curveObj = curveStyle.Properties[i];
                    // As in the layer paste, each curve is sent with its own XML.
                    Viewer.SelectCreateCurveStyle(curveObj.StyleType, curveObj.SerialXml());
                    if (elementProperty != null)
                    {
                        if (elementProperty.CurveStyle == null)
                            elementProperty.CurveStyle = new DrawerCurveStyle();

                        elementProperty.CurveStyle.Properties.Add(curveObj);
                    }
                    AddCurveStyle(lsvElement, curveObj);
                }
            }
            // A pasted point style is used only for a point element; curves and points in the
            // clipboard are otherwise ignored.
            if (pointStyle != null && elementProperty.ElementType == DrawElementType.DRAW_TYPE_POINT)
            {
                pointStyle.Clone();
                pointStyle.Geo = Viewer.Geo;
                AddPointStyle(pointStyle, lsvElement, true, s => Viewer.SelectCreatePointStyle(s.SerialXml()));
            }

            this.OnClipboardChanged();
        }

        protected override void WndProc(ref Message m)
        {
            // WM_CLIPBOARDUPDATE
            if (m.Msg == 0x031D)
            {
                // Fires for clipboard changes made by any program, because Load registered this
                // window as a clipboard listener.
                OnClipboardChanged();
            }
            // Every message, including the clipboard one, still reaches the base handler.
            base.WndProc(ref m);
        }
        #endregion

        #region ***属性显示
        private void PanelProperty_Load(object sender, EventArgs e)
        {
            // Registers this control's handle for clipboard update messages; Dispose in the
            // designer file removes it while the handle is still alive.
            EltaVikLib.AddClipboardFormatListener(this.Handle);
        }

        private void ppgElement_SelectedObjectsChanged(object sender, EventArgs e)
        {
            // Reapplies the wave and Alpha read-only rules whenever the style grid gets a new
            // object.
            this.SetPropertyStatus(ppgElement);
        }

        private void ppgData_SelectedObjectsChanged(object sender, EventArgs e)
        {
            if (ppgData.SelectedObject == null) return;
        }

        private void ppgLayer_SelectedObjectsChanged(object sender, EventArgs e)
        {
            // Same read-only refresh for the layer grid.
            this.SetPropertyStatus(ppgLayer);
        }
        #endregion

        #region ***样式库
        private void tsbtnLayerStyleLibrary_Click(object sender, EventArgs e)
        {
            // The callback runs on each style the library dialog applies. It applies the group's
            // style to the layer, redraws, then reads the layer's curve and point XML back to
            // rebuild the tab.
            this.loadStylesLibrary((group, style) =>
            {
                //加载xml
                Viewer.Geo.StyleLibraryApplyStyleTo(group, style, LayerName);
                Viewer.Redraw();
                string curveXml = string.Empty;
                string pointXml = string.Empty;
                // 获取图层信息，设置，刷新界面
                Viewer.GetLayerStyleData(LayerName, ref curveXml, ref pointXml);
                DrawerStyle drawerStyle = new DrawerStyle();
                // An empty string means the layer has no part of that kind after the style was
                // applied.
                if(curveXml != string.Empty)
                {
                    drawerStyle.DeserializeCurve(curveXml);
                    for (int i = 0; i < drawerStyle.CurveStyle.Properties.Count; i++)
                    {
                        // Deserialized curves and points get the viewer's Geo, like styles created
                        // in this panel.
                        drawerStyle.CurveStyle.Properties[i].Geo = Viewer.Geo;
                    }
                }
                if (pointXml != string.Empty)
                {
                    drawerStyle.DeserializePoint(pointXml);
                    drawerStyle.PontStyle.Geo = Viewer.Geo;
                }

                // When neither part exists, the layer tab is shown empty through a null style.
                if (drawerStyle.CurveStyle != null || drawerStyle.PontStyle != null)
                {
                    this.ShowLayerProperty(drawerStyle);
                }
                else
                {
                    this.ShowLayerProperty(null);
                }
            });
        }

        private void tsbtnElementStyleLibrary_Click(object sender, EventArgs e)
        {
            this.loadStylesLibrary((group, style) =>
            {
                // A false result from applying the style to the stored element position ends the
                // callback without a redraw.
                if (this.Viewer.Geo.StyleLibraryApplyStyleToElement(group, style, ElementPosition) == false)
                    return;
                Viewer.Redraw();

                //获取图元信息
                //刷新界面中元素信息
                string info = string.Empty;
                long position = 0;
                // The selected element is read back; if its position is not the stored one, the
                // panel keeps showing the current element.
                if (this.Viewer.Geo.SelectGetElement(ref info, ref position, false))
                {
                    if (position != ElementPosition)
                        return;

                    var elementProp = DrawerElementHelp.Deserialize(info);
                    //修正坡面修改样式后自动拉伸至视域外部分的问题,UpdateSelect后应该强制更新坡面色带
                    if (elementProp != null && elementProp.ElementType == DrawElementType.DRAW_TYPE_SURFACE)
                    {
                        double reMinZ = 0;
                        double reMaxZ = 0;
                        this.Viewer.Geo.SurfaceGetZRange(position, ref reMinZ, ref reMaxZ);
                        var drawerSurface = elementProp.Element as DrawerSurface;
                        drawerSurface.RangeZ.Zmin = reMinZ;
                        drawerSurface.RangeZ.Zmax = reMaxZ;
                    }
                    // Shows the reread element, which replaces elementProperty and refreshes every
                    // list and grid.
                    this.ShowElementProperty(elementProp, position);
                }
            });
        }

        private void loadStylesLibrary(ApplyStyleHandler applyStyleHandler)
        {
            // The library folder is named Style and sits in the parent of the startup folder.
            // Example: startup folder X\bin gives X\Style, which is created if missing.
            string FilePath = Path.Combine(Directory.GetParent(Application.StartupPath).FullName, "Style");
            if (!Directory.Exists(FilePath))
            {
                Directory.CreateDirectory(FilePath);
            }

            FrmStyleMain fsm = new FrmStyleMain(FilePath);
            fsm.ApplyStyle += applyStyleHandler;
            // Modal with Viewer as owner; the handler runs for each style applied while the dialog
            // is open.
            fsm.ShowDialog(Viewer);
        }
        #endregion

        #region ***右键添加点线属性
        /// <summary>
        /// 常规
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NormalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Layer drop-down mapping: 常规 to CurveProperty; the 名字 items to CurveName,
            // CurveInName, CurveCenterName, CurveInNameAny and CurveLocation; the 符号标记 items to
            // CurveArrowHead, CurveArrowTail, CurveTwoMark and CurveScaleSymbol; the 填充 items to
            // CurveFillSymbol and CurveEffect.
            AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveProperty>();
        }

        /// <summary>
        /// 名字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HeadTailNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveName>();
        }

        /// <summary>
        /// 线中心
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CenterLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveInName>();
        }

        /// <summary>
        /// 区域中心
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CenterAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveCenterName>();
        }

        /// <summary>
        /// 任意位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AnyPositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveInNameAny>();
        }

        /// <summary>
        /// 桩号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChainageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveLocation>();
        }

        /// <summary>
        /// 首符号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HeadSymbolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveArrowHead>();
        }

        /// <summary>
        /// 尾符号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TailSymbolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveArrowTail>();
        }

        /// <summary>
        /// 双符号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoubleSymbolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveTwoMark>();
        }

        /// <summary>
        /// 多符号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ManySymbolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveScaleSymbol>();
        }

        /// <summary>
        /// 符号填充
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SymbolFillToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveFillSymbol>();
        }

        /// <summary>
        /// 渐变色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GradientColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddLayerCurveStyle<EltaVik.SigmaDrawerStyle.CurveEffect>();
        }

        private bool IsWaveCurve(CurveProperty curveProperty)
        {
            // True when Style has the 2048 bit set. Example: 2049 gives true and 4096 gives false.
            return (curveProperty.Base.Style & 2048) != 0;
        }


        /// <summary>
        /// 常规
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ElementNormalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The element drop-down uses the same mapping as the layer handlers above, but through
            // AddElementCurveStyle, which targets the selected element.
            AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveProperty>();
        }
        /// <summary>
        /// 名字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ElementHeadTailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveName>();
        }

        /// <summary>
        /// 线中心
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ElementCenterLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveInName>();
        }

        /// <summary>
        /// 区域中心
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ElementCenterAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveCenterName>();
        }

        /// <summary>
        /// 任意位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ElementAnyPositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveInNameAny>();
        }

        /// <summary>
        /// 添加桩号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ElementChainageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveLocation>();
        }

        /// <summary>
        /// 首符号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ElementHeadSymbolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveArrowHead>();
        }
        /// <summary>
        /// 尾符号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ElementTailSymbolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveArrowTail>();
        }
        /// <summary>
        /// 双符号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ElementDoubleSymbolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveTwoMark>();
        }
        /// <summary>
        /// 多符号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ElementManySymbolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveScaleSymbol>();
        }

        /// <summary>
        /// 填充 -> 符号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ElementSymbolFillToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveFillSymbol>();
        }
        /// <summary>
        /// 填充 -> 渐变色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ElementGradientColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddElementCurveStyle<EltaVik.SigmaDrawerStyle.CurveEffect>();
        }

        #endregion

        #region ***只读控制
        /// <summary>
        /// 只读自定义属性表类
        /// </summary>
        public class ReadOnlyPropertyDescriptor : PropertyDescriptor
        {
            /// <summary>
            /// Descriptor that every query and write is forwarded to; only the read-only state is
            /// overridden.
            /// </summary>
            private PropertyDescriptor innerDescriptor;
            private bool isReadOnly = true;

            /// <summary>
            /// The base constructor copies the inner descriptor's name and attributes, so the grid
            /// lists the wrapped property under its usual name and category.
            /// </summary>
            public ReadOnlyPropertyDescriptor(PropertyDescriptor innerDescriptor, bool isReadOnly)
                : base(innerDescriptor)
            {
                this.innerDescriptor = innerDescriptor;
                this.isReadOnly = isReadOnly;
            }

            /// <summary>
            /// The grid sees the property as read-only exactly when isReadOnly is set; SetValue
            /// passes writes on to the inner descriptor only when it is false.
            /// </summary>
            public override bool IsReadOnly
            {
                get
                {
                    return isReadOnly;
                }
            }

            public override Type ComponentType
            {
                get
                {
                    // Forwarded unchanged, so the wrapper stands in for the inner descriptor
                    // wherever the grid checks types.
                    return innerDescriptor.ComponentType;
                }
            }

            public override Type PropertyType
            {
                get
                {
                    return innerDescriptor.PropertyType;
                }
            }

            public override bool CanResetValue(object component)
            {
                return innerDescriptor.CanResetValue(component);
            }

            public override object GetValue(object component)
            {
                // Reads always go to the inner descriptor, so read-only properties still show
                // their current values.
                return innerDescriptor.GetValue(component);
            }

            public override void ResetValue(object component)
            {
                // Reset is forwarded even while read-only; only SetValue checks the flag.
                innerDescriptor.ResetValue(component);
            }

            public override void SetValue(object component, object value)
            {
                if (!this.isReadOnly)
                    innerDescriptor.SetValue(component, value);
            }

            public override bool ShouldSerializeValue(object component)
            {
                // Forwarded so default-value handling, such as showing changed values in bold,
                // matches the unwrapped property.
                return innerDescriptor.ShouldSerializeValue(component);
            }
        }
        #endregion
    }
}
