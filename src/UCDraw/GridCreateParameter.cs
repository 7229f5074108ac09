/*
 * Holds the gridding parameters handed to the map-generation engine: hidden paths, the data type
 * and switches, plus property-grid entries for grid steps, contour spacing and output limits,
 * grouped by category. The copy constructor clones another instance field by field on top of the
 * base copy. ComputeStep derives the grid steps from the inherited range and M and N.
 */
using System.ComponentModel;
using Construction.BatchCreateMap;
using EltaVikDrawLib;

namespace UCDraw
{
    /// <summary>
    /// 网格化成图参数（交给成图引擎）
    /// </summary>
    public class GridCreateParameter : GridCreateParameterBase
    {
        /// <summary>
        /// Browsable(false) keeps these engine inputs out of the property grid while leaving them
        /// settable in code.
        /// </summary>
        [Browsable(false)] public string FilePath { get; set; } = string.Empty;
        [Browsable(false)] public string DataRootPath { get; set; } = string.Empty;
        [Browsable(false)] public string Input { get; set; } = string.Empty;
        [Browsable(false)] public string Output { get; set; } = string.Empty;
        [Browsable(false)] public string Faultage { get; set; } = string.Empty;
        [Browsable(false)] public string Outline { get; set; } = string.Empty;
        [Browsable(false)] public GeoDataType DataType { get; set; } = GeoDataType.XYZ;
        [Browsable(false)] public ModelCreateType CreateType { get; set; }
        [Browsable(false)] public int Contour { get; set; } = 1;
        [Browsable(false)] public int Auto { get; set; } = 1;
        [Browsable(false)] public double ConvergentFillValue { get; set; }
        [Browsable(false)] public double ConvergentRadius { get; set; }
        [Browsable(false)] public ConverType IsConverType { get; set; } = ConverType.No;
        [Browsable(false)] public ConverType IsAddSlantWell { get; set; } = ConverType.No;
        [Browsable(false)] public double OutLineZ { get; set; }

        [Category("计算参数")][DisplayName("X步长")] public double XStep { get; set; }
        [Category("计算参数")][DisplayName("Y步长")] public double YStep { get; set; }

        [Category("等值线")][DisplayName("等值线步长")] public double CurveSpace { get; set; } = 10;
        [Category("等值线")][DisplayName("标注间隔")] public int LableSpace { get; set; } = 5;
        [Category("等值线")][DisplayName("控制输出范围")] public ConverLableType IsLableOutType { get; set; }
        [Category("等值线")][DisplayName("最小值")][ReadOnly(false)] public double LableOutMinValue { get; set; }
        [Category("等值线")][DisplayName("最大值")][ReadOnly(false)] public double LableOutMaxValue { get; set; }

        [Category("计算参数")][DisplayName("网格输出控制")] public ConverGridType IsModelOutType { get; set; }
        [Category("计算参数")][DisplayName("网格最小值")][ReadOnly(false)] public double ModelOutMinValue { get; set; }
        [Category("计算参数")][DisplayName("网格最大值")][ReadOnly(false)] public double ModelOutMaxValue { get; set; }

        public GridCreateParameter() { }

        public GridCreateParameter(GridCreateParameter other) : base(other)
        {
            // For a null source the base constructor still receives the null, and the property
            // initializers here keep their defaults.
            if (other == null) return;
            // Copies every property declared in this class. A property added later must also be
            // copied here, or copies will lose it.
            FilePath = other.FilePath; DataRootPath = other.DataRootPath; Input = other.Input; Output = other.Output;
            Faultage = other.Faultage; Outline = other.Outline; DataType = other.DataType; CreateType = other.CreateType;
            Contour = other.Contour; Auto = other.Auto; ConvergentFillValue = other.ConvergentFillValue; ConvergentRadius = other.ConvergentRadius;
            IsConverType = other.IsConverType; IsAddSlantWell = other.IsAddSlantWell; OutLineZ = other.OutLineZ;
            XStep = other.XStep; YStep = other.YStep; CurveSpace = other.CurveSpace; LableSpace = other.LableSpace;
            IsLableOutType = other.IsLableOutType; LableOutMinValue = other.LableOutMinValue; LableOutMaxValue = other.LableOutMaxValue;
            IsModelOutType = other.IsModelOutType; ModelOutMinValue = other.ModelOutMinValue; ModelOutMaxValue = other.ModelOutMaxValue;
        }

        /// <summary>
        /// 由范围与网格数计算网格步长
        /// </summary>
        public void ComputeStep()
        {
            // The span is divided by M - 1, so XMin 0, XMax 100 and M 11 give XStep 10. When M or
            // N is 1 or less, the matching step keeps its current value, which avoids a division
            // by zero or a negative divisor.
            if (M > 1) XStep = (XMax - XMin) / (M - 1);
            if (N > 1) YStep = (YMax - YMin) / (N - 1);
        }
    }
}
