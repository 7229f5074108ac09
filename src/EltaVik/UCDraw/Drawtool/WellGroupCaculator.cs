/*
 * Builds a multi-branch well group figure from a parameter object, and defines that parameter
 * object with its display-style settings. CreateWellGroup first lays out branch segments in
 * coordinates local to the well: right-hand branches from CreateBranchs, then left-hand ones. It
 * rotates them all about the local origin by the branch angle, then calls Offset with the well's X
 * and Y. After that it attaches the well, start and end point styles and the two line styles to
 * each branch, and names each branch's points after the well. WellGroupCreateParameter exposes the
 * well name and coordinates as pass-throughs to its WellPoint and holds three symbol wrappers that
 * share one DrawerGeo setting.
 */
using EltaVik.UCDraw.UC;
using SigmaDrawerElement;
using System;
using System.Collections.Generic;

namespace EltaVik.UCDraw.Drawtool
{
    /// <summary>
    /// 井组计算器
    /// </summary>
    public class WellGroupCaculator
    {
        /// <summary>
        /// 根据参数创建井组对象
        /// </summary>
        /// <param name="parameter">井组创建参数</param>
        /// <returns>创建的井组对象</returns>
        public DrawerWellGroup CreateWellGroup(WellGroupCreateParameter parameter)
        {
            // The name is read once here, from WellPoint.Name through the WellName pass-through,
            // and reused for every branch point label further down.
            string wellName = parameter.WellName;
            DrawerWellGroup wellGroup = new DrawerWellGroup();
            wellGroup.Name = wellName;
            double fDistanceRight = parameter.BranchDistanceRight;
            double fDistanceLeft = parameter.BranchDistanceLeft;
            double angle = parameter.BranchAngle;
            double fBranchSpace = parameter.BranchSpace;
            double fBranchLength = parameter.BranchLength;
            int nBranchCount = parameter.BranchCountRight;
            // Right branches are built even when BranchCountRight is zero or negative;
            // CreateBranchs then returns an empty list because both of its loops run zero times,
            // e.g. a count of 0 gives Math.Ceiling(0) = 0 iterations and the second loop's bound
            // is also not reached.
            List<WellBranch> rightBranchs = CreateBranchs(fDistanceRight, fBranchSpace, fBranchLength, nBranchCount, true);
            wellGroup.WellBranches.AddRange(rightBranchs);
            nBranchCount = parameter.BranchCountLeft;
            // Left branches come after all right branches in WellBranches, which fixes the
            // numbering used for point names later: with 3 right and 2 left branches, the left
            // ones become numbers 4 and 5.
            if (nBranchCount > 0)
            {
                List<WellBranch> leftBranchs = CreateBranchs(fDistanceLeft, fBranchSpace, fBranchLength, nBranchCount, false);
                wellGroup.WellBranches.AddRange(leftBranchs);
            }
            // An angle of exactly 0 skips the trigonometry and leaves the coordinates as
            // CreateBranchs produced them.
            if (parameter.BranchAngle != 0)
            {
                // BranchAngle is taken in degrees and converted to radians for RotatePoint, e.g.
                // 90 becomes π/2.
                double fRadianAngle = parameter.BranchAngle * Math.PI / 180;
                int count = wellGroup.WellBranches.Count;
                for (int nIndex = 0; nIndex < count; nIndex++)
                {
                    WellBranch branch = wellGroup.WellBranches[nIndex];
                    // Rotation pivots on (0, 0), which is the well position while coordinates are
                    // still local, so it has to run before Offset is called with WellX and WellY.
                    // Only X and Y are copied back, so each branch point keeps its own name and
                    // remaining fields rather than those of the point RotatePoint returns.
                    DrawerPoint startWell = RotatePoint(branch.PointStart.X, branch.PointStart.Y, 0, 0, fRadianAngle);
                    branch.PointStart.X = startWell.X;
                    branch.PointStart.Y = startWell.Y;
                    DrawerPoint endWell = RotatePoint(branch.PointEnd.X, branch.PointEnd.Y, 0, 0, fRadianAngle);
                    branch.PointEnd.X = endWell.X;
                    branch.PointEnd.Y = endWell.Y;
                }
            }
            wellGroup.Offset(parameter.WellX, parameter.WellY);
            wellGroup.Z = parameter.WellPoint.Z;
            // The group keeps the object returned by parameter.Clone(), not the caller's parameter
            // instance itself.
            wellGroup.Parameter = parameter.Clone();

            // MainPoint
            EltaVik.SigmaDrawerStyle.DrawerPointStyle wellPointStyle = new EltaVik.SigmaDrawerStyle.DrawerPointStyle();
            wellPointStyle.AlignHorizion = 2;
            wellPointStyle.AlignVertical = 8;
            // The label is offset vertically by half the symbol size, e.g. SymbolSize 100 gives an
            // offset of 50.
            wellPointStyle.Offset = new EltaVik.SigmaDrawerStyle.PropertyPoint(0, parameter.SymbolSize * 0.5);
            EltaVik.SigmaDrawerStyle.PropertySize textSize = new EltaVik.SigmaDrawerStyle.PropertySize();
            // Text width is derived as 0.4 of the font height, so the default FontHeight of 100
            // gives a 40 by 100 text box.
            textSize.Width = parameter.FontHeight * 0.4;
            textSize.Height = parameter.FontHeight;
            textSize.FixScale = true;
            // The well symbol is square, using SymbolSize cast to float for both width and height.
            System.Drawing.SizeF innerPointSize = new System.Drawing.SizeF((float)parameter.SymbolSize, (float)parameter.SymbolSize);
            wellPointStyle.TextSize = textSize;
            wellPointStyle.SymbolSize = innerPointSize;
            wellPointStyle.SymbolName = parameter.SymbolWell.SymbolName;
            wellGroup.WellPointStyle = wellPointStyle;

            // BranchPointAndLine
            int nCount = wellGroup.WellBranches.Count;
            for (int nIndex = 0; nIndex < nCount; nIndex++)
            {
                var branch = wellGroup.WellBranches[nIndex];
                branch.PointStyles = new List<EltaVik.SigmaDrawerStyle.DrawerPointStyle>();
                // Start and end styles are clones of the well style, so they inherit its
                // alignment, label offset and text size, and only name, symbol and size are
                // replaced; the size is half the well symbol, e.g. 100 becomes 50 by 50.
                var branchStartStyle = wellPointStyle.Clone();
                branchStartStyle.Name = "start";
                branchStartStyle.SymbolName = parameter.SymbolStart.SymbolName;
                branchStartStyle.SymbolSize = new System.Drawing.SizeF((float)(innerPointSize.Width * 0.5), (float)(innerPointSize.Height * 0.5));
                branch.PointStyles.Add(branchStartStyle);
                var branchEndStyle = wellPointStyle.Clone();
                branchEndStyle.Name = "end";
                branchEndStyle.SymbolName = parameter.SymbolEnd.SymbolName;
                branchEndStyle.SymbolSize = new System.Drawing.SizeF((float)(innerPointSize.Width * 0.5), (float)(innerPointSize.Height * 0.5));
                branch.PointStyles.Add(branchEndStyle);

                // Labels number branches from 1 in list order, with suffix A for the start point
                // and B for the end point; for a well named W1 the second branch gets W1-2A and
                // W1-2B.
                branch.PointStart.Name = $"{wellName}-{nIndex + 1}A";
                branch.PointEnd.Name = $"{wellName}-{nIndex + 1}B";

                // BranchLine
                branch.LineStyles = new List<EltaVik.SigmaDrawerStyle.DrawerCurveStyle>();
                EltaVik.SigmaDrawerStyle.DrawerCurveStyle offsetStyle = new EltaVik.SigmaDrawerStyle.DrawerCurveStyle();
                offsetStyle.Name = "offset";
                EltaVik.SigmaDrawerStyle.CurveProperty curOffsetProperty = new EltaVik.SigmaDrawerStyle.CurveProperty();
                curOffsetProperty.Width = parameter.OffsetLineWidth;
                curOffsetProperty.LineColor = parameter.OffsetColor;
                offsetStyle.Properties.Add(curOffsetProperty);
                branch.LineStyles.Add(offsetStyle);
                EltaVik.SigmaDrawerStyle.DrawerCurveStyle horizonStyle = new EltaVik.SigmaDrawerStyle.DrawerCurveStyle();
                horizonStyle.Name = "horizon";
                EltaVik.SigmaDrawerStyle.CurveProperty curHorizonProperty = new EltaVik.SigmaDrawerStyle.CurveProperty();
                curHorizonProperty.Width = parameter.HorizonLineWidth;
                curHorizonProperty.LineColor = parameter.HorizonColor;
                horizonStyle.Properties.Add(curHorizonProperty);
                branch.LineStyles.Add(horizonStyle);
            }
            return wellGroup;
        }

        /// <summary>
        /// Produces nBranchCount parallel segments centred vertically on the well, spaced
        /// dBranchSpace apart and ordered from top to bottom. Each starts dDistance from the well
        /// along X and runs dBranchLength further; for the left side both X values are negated, so
        /// a left branch runs from -dDistance to -(dDistance + dBranchLength).
        /// </summary>
        private List<WellBranch> CreateBranchs(double dDistance, double dBranchSpace, double dBranchLength, int nBranchCount, bool isRight)
        {
            List<WellBranch> branchs = new List<WellBranch>();
            // Half of this value is the Y of the top branch, so the branches spread dBranchSpace ×
            // (nBranchCount − 1) in total, evenly around zero.
            double fValueY = dBranchSpace * (nBranchCount - 1);
            // Only the upper half, rounded up, is computed directly and the rest are mirror
            // images; with 4 branches at space 100, fValueY is 300, nMax is 2 and this loop yields
            // Y = 150 and 50, while 3 branches give 100 and 0.
            int nMax = (int)(Math.Ceiling((nBranchCount * 0.5)));
            for (int nIndex = 0; nIndex < nMax; nIndex++)
            {
                double dx1 = dDistance;
                // Doubling the step here and halving at the end places branch i at fValueY / 2 −
                // dBranchSpace × i, so consecutive branches are exactly one spacing apart.
                double dy1 = fValueY - dBranchSpace * nIndex * 2;
                double dx2 = dx1 + dBranchLength;
                double dy2 = fValueY - dBranchSpace * nIndex * 2;
                dy1 = dy1 * 0.5;
                dy2 = dy2 * 0.5;
                WellBranch branch = new WellBranch();
                branch.PointStart = new DrawerPoint(string.Empty, dx1, dy1, -1e+101, 0);
                branch.PointEnd = new DrawerPoint(string.Empty, dx2, dy2, -1e+101, 0);
                // X is negated here, before the mirrored copies below are made, so those copies
                // inherit the left-side sign.
                if (!isRight)
                {
                    branch.PointStart.X = -branch.PointStart.X;
                    branch.PointEnd.X = -branch.PointEnd.X;
                }
                branchs.Add(branch);
            }

            var otherBranchs = new List<WellBranch>();
            // Each mirrored branch copies X from branch nIndex − nMax and flips the sign of Y; for
            // 4 branches at space 100 they come out as −150 and −50, and for 3 branches only one
            // copy is made, at −100, so the branch on Y = 0 is not duplicated.
            for (int nIndex = nMax; nIndex < nBranchCount; nIndex++)
            {
                WellBranch branch = new WellBranch();
                var otherBranch = branchs[nIndex - nMax];
                var startPoint = otherBranch.PointStart;
                var endPoint = otherBranch.PointEnd;
                branch.PointStart = new DrawerPoint("", startPoint.X, -startPoint.Y, -1e+101, 0);
                branch.PointEnd = new DrawerPoint("", endPoint.X, -endPoint.Y, -1e+101, 0);
                otherBranchs.Add(branch);
            }
            // Reversing puts the mirrored branches in descending Y so the whole list runs top to
            // bottom, e.g. 150, 50, −50, −150.
            otherBranchs.Reverse();
            branchs.AddRange(otherBranchs);
            return branchs;
        }

        /// <summary>
        /// Rotates (sourceX, sourceY) by angle radians about (ox, oy) with the standard 2D rotation
        /// formula, positive angles turning from +X toward +Y; for example (1, 0) about the origin
        /// by π/2 becomes approximately (0, 1). The returned point has an empty name and zeros for
        /// its last two constructor arguments, which is why CreateWellGroup copies only X and Y
        /// from it.
        /// </summary>
        public DrawerPoint RotatePoint(double sourceX, double sourceY, double ox, double oy, double angle)
        {
            double x = ox + (sourceX - ox) * Math.Cos(angle) - (sourceY - oy) * Math.Sin(angle);
            double y = oy + (sourceX - ox) * Math.Sin(angle) + (sourceY - oy) * Math.Cos(angle);
            return new DrawerPoint(string.Empty, x, y, 0, 0);
        }
    }

    /// <summary>
    /// 井组创建参数类，扩展井组参数，增加显示样式相关属性
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(global::SigmaDrawerStyle.PropertySorter))]
    public class WellGroupCreateParameter : WellGroupParameter
    {
        /// <summary>
        /// 初始化 <see cref="WellGroupCreateParameter"/> 类的新实例。
        /// </summary>
        public WellGroupCreateParameter()
        {
        }

        /// <summary>
        /// 以其他井组参数初始化 <see cref="WellGroupCreateParameter"/> 类的新实例。
        /// </summary>
        /// <param name="other">其他井组参数</param>
        public WellGroupCreateParameter(WellGroupParameter other)
        {
            // Only the branch layout fields and the well point are copied from other; the style
            // properties keep their initializer defaults, such as FontHeight and SymbolSize of
            // 100.
            this.BranchCountRight = other.BranchCountRight;
            this.BranchCountLeft = other.BranchCountLeft;
            this.BranchAngle = other.BranchAngle;
            this.BranchDistanceLeft = other.BranchDistanceLeft;
            this.BranchDistanceRight = other.BranchDistanceRight;
            this.BranchLength = other.BranchLength;
            this.BranchSpace = other.BranchSpace;
            // A new DrawerPoint is created instead of reusing other's, so later edits through
            // WellName, WellX or WellY act on this object's point, not the source parameter's.
            this.WellPoint = new DrawerPoint();
            this.WellPoint.X = other.WellPoint.X;
            this.WellPoint.Y = other.WellPoint.Y;
            this.WellPoint.Z = other.WellPoint.Z;
            // Name and Layer are copied only when not null, so a null in the source leaves
            // whatever the new DrawerPoint was constructed with.
            if (other.WellPoint.Name != null)
            {
                this.WellPoint.Name = other.WellPoint.Name;
            }
            if (other.WellPoint.Layer != null)
            {
                this.WellPoint.Layer = other.WellPoint.Layer;
            }
        }

        /// <summary>
        /// 获取或设置文字大小属性
        /// </summary>
        /// <value>
        /// 文字大小
        /// </value>
        [System.ComponentModel.Category("\t样式设置")]
        [System.ComponentModel.DisplayName("文字尺寸")]
        [global::SigmaDrawerStyle.PropertyOrder(1)]
        public double FontHeight { get; set; } = 100;

        /// <summary>
        /// 获取或设置符号尺寸属性
        /// </summary>
        /// <value>
        /// 符号尺寸
        /// </value>
        [System.ComponentModel.Category("\t样式设置")]
        [System.ComponentModel.DisplayName("符号尺寸")]
        [global::SigmaDrawerStyle.PropertyOrder(2)]
        public double SymbolSize { get; set; } = 100;

        /// <summary>
        /// 获取或设置偏移段颜色属性
        /// </summary>
        /// <value>
        /// 偏移段颜色（<see cref="System.Drawing.Color"/>）
        /// </value>
        [System.ComponentModel.Category("\t样式设置")]
        [System.ComponentModel.DisplayName("偏移段颜色")]
        [global::SigmaDrawerStyle.PropertyOrder(3)]
        [System.ComponentModel.TypeConverter(typeof(PropertyColorIndicatorConvert))]
        public System.Drawing.Color OffsetColor { get; set; } = System.Drawing.Color.Black;

        /// <summary>
        /// 获取或设置偏移段线宽属性
        /// </summary>
        /// <value>
        /// 偏移段线宽
        /// </value>
        [System.ComponentModel.Category("\t样式设置")]
        [System.ComponentModel.DisplayName("偏移段线宽")]
        [global::SigmaDrawerStyle.PropertyOrder(4)]
        public double OffsetLineWidth { get; set; } = 10;

        /// <summary>
        /// 获取或设置水平段颜色属性
        /// </summary>
        /// <value>
        /// 水平段颜色（<see cref="System.Drawing.Color"/>）
        /// </value>
        [System.ComponentModel.Category("\t样式设置")]
        [System.ComponentModel.DisplayName("水平段颜色")]
        [global::SigmaDrawerStyle.PropertyOrder(5)]
        [System.ComponentModel.TypeConverter(typeof(PropertyColorIndicatorConvert))]
        public System.Drawing.Color HorizonColor { get; set; } = System.Drawing.Color.Black;

        /// <summary>
        /// 获取或设置水平段线宽属性
        /// </summary>
        /// <value>
        /// 水平段线宽
        /// </value>
        [System.ComponentModel.Category("\t样式设置")]
        [System.ComponentModel.DisplayName("水平段线宽")]
        [global::SigmaDrawerStyle.PropertyOrder(6)]
        public double HorizonLineWidth { get; set; } = 10;

        /// <summary>
        /// These three properties store nothing themselves; they read and write WellPoint, so
        /// editing them changes the well point directly.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t井点数据")]
        [System.ComponentModel.DisplayName("\t井名")]
        public string WellName { get => WellPoint.Name; set => WellPoint.Name = value; }

        [System.ComponentModel.Category("\t\t\t井点数据")]
        [System.ComponentModel.DisplayName("X")]
        public double WellX { get => WellPoint.X; set => WellPoint.X = value; }

        [System.ComponentModel.Category("\t\t\t井点数据")]
        [System.ComponentModel.DisplayName("Y")]
        public double WellY { get => WellPoint.Y; set => WellPoint.Y = value; }

        /// <summary>
        /// The symbol wrappers are created together with the parameter, so SymbolWell, SymbolStart
        /// and SymbolEnd are non-null unless a caller assigns null through their setters.
        /// </summary>
        private EltaVik.SigmaDrawerStyle.SymbolNameWrapper symbolWell { get; set; } = new EltaVik.SigmaDrawerStyle.SymbolNameWrapper();
        /// <summary>
        /// The getter reads only the start wrapper, while the setter pushes the same value into all
        /// three; after SymbolStart is replaced, the getter reports the new wrapper's value even if
        /// the other two still hold the old one.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public EltaVikDrawLib.EltaVikXY DrawerGeo { get => symbolStart.DrawerGeo; set { symbolWell.DrawerGeo = value; symbolStart.DrawerGeo = value; symbolEnd.DrawerGeo = value; } }
        /// <summary>
        /// XmlIgnore keeps the symbol wrappers out of XML serialization of this parameter, so the
        /// chosen symbol names are not written with it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Category("\t样式设置")]
        [System.ComponentModel.DisplayName("井点符号")]
        [global::SigmaDrawerStyle.PropertyOrder(7)]
        public EltaVik.SigmaDrawerStyle.SymbolNameWrapper SymbolWell { get => symbolWell; set => symbolWell = value; }
        private EltaVik.SigmaDrawerStyle.SymbolNameWrapper symbolStart { get; set; } = new EltaVik.SigmaDrawerStyle.SymbolNameWrapper();

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Category("\t样式设置")]
        [System.ComponentModel.DisplayName("入靶点符号")]
        [global::SigmaDrawerStyle.PropertyOrder(8)]
        public EltaVik.SigmaDrawerStyle.SymbolNameWrapper SymbolStart { get => symbolStart; set => symbolStart = value; }
        private EltaVik.SigmaDrawerStyle.SymbolNameWrapper symbolEnd { get; set; } = new EltaVik.SigmaDrawerStyle.SymbolNameWrapper();

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Category("\t样式设置")]
        [System.ComponentModel.DisplayName("出靶点符号")]
        [global::SigmaDrawerStyle.PropertyOrder(9)]
        public EltaVik.SigmaDrawerStyle.SymbolNameWrapper SymbolEnd { get => symbolEnd; set => symbolEnd = value; }
    }
}
