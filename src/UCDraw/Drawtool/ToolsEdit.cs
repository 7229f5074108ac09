/*
 * Editing tools built on DrawTool. DrawToolPickOp subclasses run one engine call on the selection:
 * at once in Start when enough is already selected, otherwise after clicks. Many other tools only
 * choose an engine item and command text and let the engine handle the clicks.
 * DrawToolContourName, DrawToolDeletionCondition and DrawToolFindCurveOfEmptyName do their whole
 * job in Start, then set ActiveTool to Finsih. Calibration collects clicked points paired with
 * typed coordinates. The static classes run selection operations straight on a Drawer, without a
 * tool.
 */
using System.Xml.Linq;
using EltaVikDrawLib;
using EltaVikViewer;

namespace UCDraw
{
    /// <summary>
    /// 选择集操作工具: the operation runs on the selection at Start when enough is selected (then the
    /// tool ends); otherwise each click picks an element (adding to the pick when two are needed)
    /// and the operation runs on what is picked.
    /// </summary>
    public class DrawToolPickOp : DrawTool
    {
        /// <summary>
        /// Receives drawer.Geo, the engine object the selection lives in.
        /// </summary>
        private readonly Action<EltaVikXY> operation;
        /// <summary>
        /// Selected elements the operation needs: 1 by default, 2 for alignment, link and merge.
        /// </summary>
        private readonly int needCount;

        public DrawToolPickOp(DrawToolType type, Action<EltaVikXY> operation, int needCount = 1)
        {
            Init(type, DrawItemType.ITEM_SELECT_ELEMENT, CustomDrawCursors.SelectElement);
            this.operation = operation;
            this.needCount = needCount;
        }

        public override void Start()
        {
            // base.Start runs first, so the select item, cursor and CommandStart are in place
            // before the operation may run.
            base.Start();
            if (drawer?.Geo != null && drawer.Geo.SelectGetCount() >= needCount)
            {
                Run();
                drawer.ActiveTool = DrawToolType.Finsih;
            }
        }

        /// <summary>
        /// Shift is added to both press and release, so with two needed each click adds to the
        /// pick.
        /// </summary>
        public override void OnLButtonDown(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None) =>
            base.OnLButtonDown(drawArea, e, needCount > 1 ? key | Keys.Shift : key);

        public override void OnLButtonUp(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None)
        {
            base.OnLButtonUp(drawArea, e, needCount > 1 ? key | Keys.Shift : key);
            // With needCount 2, the first click leaves the count at 1 and nothing runs; the second
            // click makes it 2 and runs the operation.
            if (drawArea.Geo != null && drawArea.Geo.SelectGetCount() >= needCount)
                Run();
        }

        private void Run()
        {
            operation(drawer.Geo);
            // Clearing the pair means the next click starts a new pair. Without it, the count
            // would stay at 2 or more and every later click would run the operation again.
            if (needCount > 1)
                drawer.Geo.Select_ClearAll();
            drawer.ReDraw();
            drawer.RefreshProperty();
        }
    }

    // 显示顺序、对齐、镜像：作用于选中的图元
    public class DrawToolDisplayOrderTop : DrawToolPickOp { public DrawToolDisplayOrderTop() : base(DrawToolType.DisplayOrderTop, g => g.DisplayOrder_Set(0)) { } }
    public class DrawToolDisplayOrderBottom : DrawToolPickOp { public DrawToolDisplayOrderBottom() : base(DrawToolType.DisplayOrderBottom, g => g.DisplayOrder_Set(1)) { } }
    public class DrawToolDisplayOrderFront : DrawToolPickOp { public DrawToolDisplayOrderFront() : base(DrawToolType.DisplayOrderFront, g => g.DisplayOrder_Set(2)) { } }
    public class DrawToolDisplayOrderBack : DrawToolPickOp { public DrawToolDisplayOrderBack() : base(DrawToolType.DisplayOrderBack, g => g.DisplayOrder_Set(3)) { } }
    /// <summary>
    /// The six alignment tools need two picked elements and differ only in the code passed to
    /// Select_Align.
    /// </summary>
    public class DrawToolLeftAlignment : DrawToolPickOp { public DrawToolLeftAlignment() : base(DrawToolType.LeftAlignment, g => g.Select_Align(0), 2) { } }
    public class DrawToolRightAlignment : DrawToolPickOp { public DrawToolRightAlignment() : base(DrawToolType.RighttAlignment, g => g.Select_Align(1), 2) { } }
    public class DrawToolTopAlignment : DrawToolPickOp { public DrawToolTopAlignment() : base(DrawToolType.TopAlignment, g => g.Select_Align(2), 2) { } }
    public class DrawToolBottomAlignment : DrawToolPickOp { public DrawToolBottomAlignment() : base(DrawToolType.BottomAlignment, g => g.Select_Align(3), 2) { } }
    public class DrawToolHCenterAlignment : DrawToolPickOp { public DrawToolHCenterAlignment() : base(DrawToolType.HCenterAlignment, g => g.Select_Align(4), 2) { } }
    public class DrawToolVCenterAlignment : DrawToolPickOp { public DrawToolVCenterAlignment() : base(DrawToolType.VCenterAlignment, g => g.Select_Align(5), 2) { } }
    public class DrawToolHorizontalMirror : DrawToolPickOp { public DrawToolHorizontalMirror() : base(DrawToolType.HorizontalMirror, g => g.Select_Mirror(0)) { } }
    public class DrawToolVerticalMirror : DrawToolPickOp { public DrawToolVerticalMirror() : base(DrawToolType.VerticalMirror, g => g.Select_Mirror(1)) { } }

    // 曲线编辑：拾取曲线后执行
    public class DrawToolReverseCurve : DrawToolPickOp { public DrawToolReverseCurve() : base(DrawToolType.ReverseCurve, g => g.Select_Reverse()) { } }
    public class DrawToolCloseCurve : DrawToolPickOp { public DrawToolCloseCurve() : base(DrawToolType.CurveClose, g => g.Select_CloseCurve()) { } }
    /// <summary>
    /// Joining and merging need two curves picked.
    /// </summary>
    public class DrawToolLinkCurve : DrawToolPickOp { public DrawToolLinkCurve() : base(DrawToolType.LinkCurve, g => g.Select_JoinCurves(), 2) { } }
    /// <summary>合并曲线：合并方式由 SetLinkCurveMergeMode 事先设定。</summary>
    public class DrawToolMergeCurve : DrawToolPickOp { public DrawToolMergeCurve() : base(DrawToolType.MergeCurve, g => g.Select_MergeCurves(), 2) { } }
    public class DrawToolNameToZ : DrawToolPickOp { public DrawToolNameToZ() : base(DrawToolType.CurveNameToZ, g => g.Select_NameToZ()) { } }
    public class DrawToolZToName : DrawToolPickOp { public DrawToolZToName() : base(DrawToolType.CurveZToName, g => g.Select_ZToName()) { } }
    /// <summary>
    /// Delete-in and delete-out share one engine call and differ only by the flag.
    /// </summary>
    public class DrawToolDeleteIn : DrawToolPickOp { public DrawToolDeleteIn() : base(DrawToolType.DeleteIn, g => g.Select_DeleteInRange(true)) { } }
    public class DrawToolDeleteOut : DrawToolPickOp { public DrawToolDeleteOut() : base(DrawToolType.DeleteOut, g => g.Select_DeleteInRange(false)) { } }

    // 拾取式工具：the engine item acts on the clicks
    public class DrawToolDelete : DrawTool { public DrawToolDelete() => Init(DrawToolType.Delete, DrawItemType.ITEM_DELETE, CustomDrawCursors.SelectElement); }
    public class DrawToolBreak : DrawTool { public DrawToolBreak() => Init(DrawToolType.BreakPickup, DrawItemType.ITEM_BREAK_CURVE, CustomDrawCursors.SelectElement); }
    public class DrawToolBreakDirect : DrawTool { public DrawToolBreakDirect() => Init(DrawToolType.BreakDraw, DrawItemType.ITEM_BREAK_CURVE_DIRECT); }
    public class DrawToolExtendCurve : DrawTool { public DrawToolExtendCurve() => Init(DrawToolType.CurveExtend, DrawItemType.ITEM_EXTEND_CURVE, CustomDrawCursors.SelectElement); }
    public class DrawToolTrimCurve : DrawTool { public DrawToolTrimCurve() => Init(DrawToolType.CurveTrim, DrawItemType.ITEM_TRIM_CURVE, CustomDrawCursors.SelectElement); }
    public class DrawToolMoveCurveName : DrawTool { public DrawToolMoveCurveName() => Init(DrawToolType.CurveMoveName, DrawItemType.ITEM_CURVE_INNAME, CustomDrawCursors.SelectElement); }
    /// <summary>
    /// Four tools share ITEM_CURVE_PROCESS; the command text sent at Start selects smooth,
    /// to-curve, broaden or simplify.
    /// </summary>
    public class DrawToolCurveSmooth : DrawTool { public DrawToolCurveSmooth() => Init(DrawToolType.CurveSmooth, DrawItemType.ITEM_CURVE_PROCESS, CustomDrawCursors.SelectElement, "Smooth"); }
    public class DrawToolArcToCurve : DrawTool { public DrawToolArcToCurve() => Init(DrawToolType.ArcToCurve, DrawItemType.ITEM_CURVE_PROCESS, CustomDrawCursors.SelectElement, "ToCurve"); }
    public class DrawToolCurveBroaden : DrawTool { public DrawToolCurveBroaden() => Init(DrawToolType.CurveBroaden, DrawItemType.ITEM_CURVE_PROCESS, CustomDrawCursors.SelectElement, "Broaden"); }
    public class DrawToolFaultSymply : DrawTool { public DrawToolFaultSymply() => Init(DrawToolType.FaultSimplify, DrawItemType.ITEM_CURVE_PROCESS, CustomDrawCursors.SelectElement, "Simplify"); }
    public class DrawToolCurveZFromSurface : DrawTool { public DrawToolCurveZFromSurface() => Init(DrawToolType.CurveZFromSurface, DrawItemType.ITEM_CURVE_Z_SETTING, CustomDrawCursors.SelectElement); }
    public class DrawToolCurveNameSetting : DrawTool { public DrawToolCurveNameSetting() => Init(DrawToolType.CurveNameSetting, DrawItemType.ITEM_CURVE_NAME_AUTO, CustomDrawCursors.SelectElement); }
    /// <summary>所有曲线名字从图层名获取。</summary>
    public class DrawToolContourName : DrawTool
    {
        public DrawToolContourName() => Init(DrawToolType.ContourName, DrawItemType.ITEM_SET_CONTOUR_NAME);

        public override void Start()
        {
            base.Start();
            // Runs over the document at Start with no click, then leaves the tool.
            drawer.Geo.Curve_NameByLayer();
            drawer.ReDraw();
            drawer.ActiveTool = DrawToolType.Finsih;
        }
    }
    public class DrawToolEditWellBranchCurve : DrawTool { public DrawToolEditWellBranchCurve() => Init(DrawToolType.EditWellBranchCurve, DrawItemType.ITEM_WELL_BRANCH_CURVE_EDIT, CustomDrawCursors.Select); }
    /// <summary>
    /// The point and curve property tools pair one edit item with a "set" or "clear" command.
    /// DrawToolEditCurveNode sends its node commands to the same ITEM_CURVE_EDIT item.
    /// </summary>
    public class DrawToolPointPropertyClear : DrawTool { public DrawToolPointPropertyClear() => Init(DrawToolType.PointPropertyClear, DrawItemType.ITEM_POINT_EDIT, CustomDrawCursors.SelectElement, "clear"); }
    public class DrawToolPointPropertySet : DrawTool { public DrawToolPointPropertySet() => Init(DrawToolType.PointPropertySet, DrawItemType.ITEM_POINT_EDIT, CustomDrawCursors.SelectElement, "set"); }
    public class DrawToolCurvePropertyClear : DrawTool { public DrawToolCurvePropertyClear() => Init(DrawToolType.CurvePropertyClear, DrawItemType.ITEM_CURVE_EDIT, CustomDrawCursors.SelectElement, "clear"); }
    public class DrawToolCurvePropertySet : DrawTool { public DrawToolCurvePropertySet() => Init(DrawToolType.CurvePropertySet, DrawItemType.ITEM_CURVE_EDIT, CustomDrawCursors.SelectElement, "set"); }
    public class DrawToolPositiveNegativeSign : DrawTool { public DrawToolPositiveNegativeSign() => Init(DrawToolType.PositiveNegativeSign, DrawItemType.ITEM_POINT_PROCESS, CustomDrawCursors.SelectElement); }
    public class DrawToolSaveAsSymbol : DrawTool { public DrawToolSaveAsSymbol() => Init(DrawToolType.SaveAsSymbol, DrawItemType.ITEM_SAVE_TO_MARK, CustomDrawCursors.Range); }
    public class DrawToolCalibrationTwo : DrawToolCalibration { public DrawToolCalibrationTwo() : base(DrawToolType.CalibrationTwo, 2) { } }
    public class DrawToolCalibrationFour : DrawToolCalibration { public DrawToolCalibrationFour() : base(DrawToolType.CalibrationFour, 4) { } }
    /// <summary>
    /// Cut-out and cut-in each come in two forms: "rect" uses a range cursor, "pick" a select
    /// cursor.
    /// </summary>
    public class DrawToolCutOutByRect : DrawTool { public DrawToolCutOutByRect() => Init(DrawToolType.RangeCutOut, DrawItemType.ITEM_CUT_OUT, CustomDrawCursors.Range, "rect"); }
    public class DrawToolCutOutByPickup : DrawTool { public DrawToolCutOutByPickup() => Init(DrawToolType.PointCutout, DrawItemType.ITEM_CUT_OUT, CustomDrawCursors.SelectElement, "pick"); }
    public class DrawToolCutInByRect : DrawTool { public DrawToolCutInByRect() => Init(DrawToolType.RangeCutIn, DrawItemType.ITEM_CUT_IN, CustomDrawCursors.Range, "rect"); }
    public class DrawToolCutInByPickup : DrawTool { public DrawToolCutInByPickup() => Init(DrawToolType.PointCutin, DrawItemType.ITEM_CUT_IN, CustomDrawCursors.SelectElement, "pick"); }
    public class DrawToolEditGridPoint : DrawTool { public DrawToolEditGridPoint() => Init(DrawToolType.EditGridPoint, DrawItemType.ITEM_MESH_PROCESS, CustomDrawCursors.SelectElement); }

    /// <summary>两点/四点校正：单击图上的点，输入它的实际坐标；点数够了，整幅图按拟合的变换校正。右键“取消”放弃已给的点。</summary>
    public class DrawToolCalibration : DrawTool
    {
        /// <summary>
        /// Points needed before calibrating: 2 or 4 in the subclasses.
        /// </summary>
        private readonly int count;
        /// <summary>
        /// Both lists hold flattened pairs in click order, x1, y1, x2, y2 and so on. measured holds
        /// world coordinates under the clicks; truth holds the values typed for them.
        /// </summary>
        private readonly List<double> measured = new List<double>(), truth = new List<double>();

        protected DrawToolCalibration(DrawToolType type, int count)
        {
            Init(type, DrawItemType.ITEM_CALIBRATE);
            this.count = count;
        }

        public override void Start()
        {
            // Cleared at each Start, so points from an earlier run are never reused.
            measured.Clear();
            truth.Clear();
            base.Start();
        }

        /// <summary>
        /// The press is swallowed; this tool handles the click itself on release.
        /// </summary>
        public override void OnLButtonDown(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None) { }

        public override void OnLButtonUp(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None)
        {
            if (drawArea.Geo == null)
                return;
            double x = 0, y = 0;
            // The clicked screen point is turned into world coordinates, which the dialog shows as
            // its starting values.
            drawArea.EltaVik_ScreenToWorld(e.X, e.Y, ref x, ref y);
            // The point number is measured.Count / 2 + 1; after one point, Count is 2 and the
            // title asks for point 2.
            using (var dialog = new Drawtool.CoordinateDialog(x, y) { Text = $"第{measured.Count / 2 + 1}点的实际坐标" })
            {
                // Cancelling drops only this click; earlier points are kept.
                if (dialog.ShowDialog(drawArea) != DialogResult.OK)
                    return;
                measured.AddRange(new[] { x, y });
                truth.AddRange(new[] { dialog.X, dialog.Y });
            }
            // With count 2, calibration waits for 4 numbers, that is, after the second accepted
            // point.
            if (measured.Count < 2 * count)
                return;
            drawArea.Geo.Calibrate(measured.ToArray(), truth.ToArray());
            drawArea.ReDraw();
            drawArea.ActiveTool = DrawToolType.Finsih;
        }

        public override void Execute(string cmdString)
        {
            base.Execute(cmdString);
            // "cancel" first sends Escape through the base, then leaves the tool; the next Start
            // clears the collected points.
            if (drawer != null && cmdString == "cancel")
                drawer.ActiveTool = DrawToolType.Finsih;
        }
    }

    /// <summary>编辑曲线节点。CursorType: 2 添加节点, 3 删除节点, 4 删除范围内节点, 0 移动节点; the engine item hears the mode by name.</summary>
    public class DrawToolEditCurveNode : DrawTool
    {
        /// <summary>
        /// Node edit mode: 0 move, 2 add, 3 delete, 4 delete in a range.
        /// </summary>
        public int CursorType { get; private set; }

        public DrawToolEditCurveNode() => Init(DrawToolType.EditCurveNode, DrawItemType.ITEM_CURVE_EDIT, CustomDrawCursors.CurveMovePoint);

        public override void Start()
        {
            // Each Start returns to move mode. ItemCommand is set before base.Start, so "MoveNode"
            // is the item text sent to the engine.
            CursorType = 0;
            ItemCommand = "MoveNode";
            base.Start();
        }

        public override void Execute(string cmdString)
        {
            // Mode names are matched exactly. Anything else goes to the base commands and returns
            // before SetItemText.
            switch (cmdString)
            {
                case "MoveNode": CursorType = 0; break;
                case "AddNode": CursorType = 2; break;
                case "DeleteNode": CursorType = 3; break;
                case "DeleteMultNode": CursorType = 4; break;
                default: base.Execute(cmdString); return;
            }
            // Switches the running item's mode without restarting the tool. ItemCommand stays
            // "MoveNode", so the next Start goes back to move mode.
            drawer?.Geo?.SetItemText(cmdString);
        }
    }

    /// <summary>条件删除：按对话框给出的条件删除图元。</summary>
    public class DrawToolDeletionCondition : DrawTool
    {
        /// <summary>
        /// The position in this array is the condition code, 0 to 4. A string not found gives -1,
        /// which Math.Max turns into 0.
        /// </summary>
        private static readonly string[] conditions = { "<门限值", "<=门限值", "=门限值", ">=门限值", ">门限值" };

        public DrawToolDeletionCondition() => Init(DrawToolType.DeleteInEx, DrawItemType.ITEM_DELETE, CustomDrawCursors.SelectElement);

        public override void Start()
        {
            base.Start();
            var dlg = new DeletionCondinationDialog();
            var p = dlg.GetProperty();
            // Preset to the current layer before the dialog opens; the value read after OK is
            // whatever the dialog leaves there.
            p.LayerName = drawer.Geo.GetCurrentLayer();
            if (dlg.ShowDialog(drawer) == DialogResult.OK)
            {
                var con = new DeletionCondition
                {
                    kind = p.Kind == EltaVik.SigmaDrawerStyle.ConditionDeletionKind.Line ? 0 : p.Kind == EltaVik.SigmaDrawerStyle.ConditionDeletionKind.Polygon ? 1 : 2,
                    threshold = p.Threshold,
                    ConditionDeletion = Math.Max(0, Array.IndexOf(conditions, p.ConditionDeletion)),
                    layerName = p.LayerName
                };
                // Deletes only after OK; the tool ends whether or not the user confirmed.
                drawer.Geo.Delete_Condition(con);
                drawer.ReDraw();
            }
            drawer.ActiveTool = DrawToolType.Finsih;
        }
    }

    /// <summary>查找名字为空的曲线：结果列到统计表。</summary>
    public class DrawToolFindCurveOfEmptyName : DrawTool
    {
        public DrawToolFindCurveOfEmptyName() => Init(DrawToolType.CurveEmptyName, DrawItemType.ITEM_FIND, CustomDrawCursors.Select);

        public override void Start()
        {
            base.Start();
            // Asks the engine for element statistics as XML.
            string xml = drawer.Geo.Statisc(null, true, (int)MainViewBottomType.Element, -1);
            if (!string.IsNullOrEmpty(xml))
            {
                var root = XElement.Parse(xml);
                // MainView adds the totals row itself
                foreach (var item in root.Elements("Item").ToList())
                    if ((string)item.Element("Type") != "曲线" || !string.IsNullOrEmpty((string)item.Element("Name")))
                        item.Remove();
                // Handler gets the filtered XML without formatting; with no handler the result is
                // not shown.
                drawer.ENCurveLoadHandler?.Invoke(root.ToString(SaveOptions.DisableFormatting));
            }
            drawer.ActiveTool = DrawToolType.Finsih;
        }
    }

    /// <summary>首尾相连：选中两条以上曲线时连成一条，只选中一条时闭合。</summary>
    public static class DrawToolCurveConnect
    {
        /// <returns>0-失败 1-连线成功 2-首尾相连 3-闭合成功</returns>
        public static int Excute(Drawer drawer, bool deleteOrignalCurves)
        {
            // Without a drawer or engine the result is 0 and nothing is redrawn.
            var geo = drawer?.Geo;
            if (geo == null)
                return 0;
            int count = geo.SelectGetCount(), result = 0;
            if (count >= 2)
            {
                // When the originals are to be kept, the selection is copied before the join and
                // pasted back only if the join reports success.
                if (!deleteOrignalCurves)
                    geo.Copy();
                // A positive join result maps to 2; zero or less leaves 0.
                result = geo.Select_JoinCurves() > 0 ? 2 : 0;
                if (result > 0 && !deleteOrignalCurves)
                    geo.Paste(false);
            }
            else if (count == 1 && geo.Select_GetKindOfSelectedElement() == (int)DrawElementType.CURVE)
            {
                geo.Select_CloseCurve();
                result = 3;
            }
            // Redraws in every case that reached the engine, including failure.
            drawer.ReDraw();
            return result;
        }
    }

    /// <summary>节点加密：选中曲线按设置的方式插值加密。</summary>
    public static class DrawToolCurveDensityNode
    {
        public static void ExcuteDensity(Drawer drawer)
        {
            if (drawer?.Geo == null)
                return;
            // Acts on the current selection; the density settings come from elsewhere.
            drawer.Geo.Select_CurveDensity();
            drawer.ReDraw();
        }
    }

    /// <summary>节点冗余：去掉选中曲线上多余的节点。</summary>
    public static class DrawToolCurveRedundancy
    {
        public static void ExcuteRedundancy(Drawer drawer)
        {
            if (drawer?.Geo == null)
                return;
            // Acts on the current selection and then redraws.
            drawer.Geo.Select_CurveRedundancy();
            drawer.ReDraw();
        }
    }
}
