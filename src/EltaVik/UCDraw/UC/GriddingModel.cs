/*
 * Builds a gridded map file from scattered points, either read from a chosen XYZ file or taken
 * from a wells table whose columns are mapped through an XML connection list in DataImportPath.
 * The UI edits the shared GriddingSettings object and calls HandleParameterChanged, which rescans
 * point extents through UpdatePointInfo and keeps steps and read-only flags consistent.
 * ValidateParameter reports user-facing problems. GriddingAsync then copies the settings into a
 * GridCreateParameter, runs LayerCreate, reopens the result with DrawerData, applies value filters
 * and overlays, and saves it back to the same path. Extents must be loaded before gridding,
 * because extents still left as NaN make ValidateParams reject the run.
 */
using Construction.BatchCreateMap;
using EltaVik.SigmaDrawerStyle;
using EltaVik.UCDraw.Grid;
using EltaVik.UCDraw.Service;
using EltaVikDrawLib;
using UCDraw;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;


namespace EltaVik.UCDraw.UC
{
    /// <summary>
    /// Owns a gridding workspace and a lazily created settings object, and releases the workspace
    /// on Dispose.
    /// </summary>
    public class GriddingModel : IDisposable
    {
        /// <summary>
        /// Each file name is resolved against DataImportPath; the mapping file is deserialized as a
        /// List&lt;ShapeConnection&gt;.
        /// </summary>
        private const string WellsMapFileName = @"井点映射关系表.xml";
        private const string WellsFileName = @"井点.xml";
        private const string FaultFileName = @"断层.kev";
        private const string BorderFileName = @"边界.kev";
        private const string PointXyzFileName = @"point.xyz";

        /// <summary>
        /// Holds the extents from the last scanned XYZ input, so that selecting the same file again
        /// reuses them instead of reloading the points.
        /// </summary>
        public GriddingAreaCache XyzAreaCache { get; set; } = null;
        public GriddingAreaCache WellAreaCache { get; set; } = null;
        /// <summary>
        /// Defaults to the workspace root; the wells table, mapping, fault, border and generated
        /// point.xyz files are all looked up here, and the private setter leaves the constructor as
        /// its only writer here.
        /// </summary>
        public String DataImportPath { get; private set; } = string.Empty;
        public GriddingModel()
        {
            this.workspace = WorkspaceContext.CreateForGridding();
            this.DataImportPath = workspace.RootPath; // 默认使用当前工作空间的根目录，后续可修改。
        }
        /// <summary>
        /// The variables are set with Process scope, so they reach this process and any child
        /// processes it starts but are never persisted; GriddingAsync calls this before every
        /// CreateMesh.
        /// </summary>
        public static void SetGmtEnvironment()
        {
            // 1. 获取应用程序根目录（exe所在目录）
            string exePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string baseDir = Path.GetDirectoryName(exePath); // -> .../CreateMap/

            // 2. 构造 GMT 路径
            string gmtShare = Path.Combine(baseDir, "SplineInterpolation", "share");
            string gmtBin = Path.Combine(baseDir, "SplineInterpolation", "bin");

            // 3. 设置 GMT 环境变量
            Environment.SetEnvironmentVariable("GMT6_SHAREDIR", gmtShare, EnvironmentVariableTarget.Process);

            // 4. 添加 GMT bin 到 PATH（临时，仅当前进程 + 子进程）
            // 4. 使用注册器漂亮地添加路径（只加一次）
            EltaVikDrawLib.NativeLibraryPathRegistrar.AddToEnvironmentPath(gmtBin);

            // 可选：输出调试信息
            Console.WriteLine("GMT6_SHAREDIR=" + gmtShare);
        }

        /// <summary>
        /// The getter never returns null, so callers can chain members without checks; the first
        /// read creates default parameters.
        /// </summary>
        public global::UCDraw.GriddingParameter GriddingSettings
        {
            get
            {
                if (settings == null)
                {
                    settings = new global::UCDraw.GriddingParameter();
                }
                return settings;
            }
            private set { settings = value; }

        }

        /// <summary>
        /// Resets the extents to NaN first, so a failed or skipped load leaves NaN, which
        /// ValidateParams later rejects because NaN &lt; NaN is false. The XYZ branch fills the
        /// extents from the cache or by scanning the file; the well branch reads the wells table
        /// through the mapped columns and does not touch the cache.
        /// </summary>
        public void UpdatePointInfo()
        {
            ClearSetttingsArea();
            if (GriddingSettings.DataType == global::UCDraw.GraphDataType.XYZ)
            {
                if (string.IsNullOrWhiteSpace(GriddingSettings.Input))
                {
                    return;
                }

                // A null cache turns the expression into null, and ?? false treats that as a miss,
                // so the first call always scans.
                if (XyzAreaCache?.IsCacheValid(GriddingSettings.Input) ?? false)
                {
                    GriddingSettings.XMin = XyzAreaCache.XMin;
                    GriddingSettings.XMax = XyzAreaCache.XMax;
                    GriddingSettings.YMin = XyzAreaCache.YMin;
                    GriddingSettings.YMax = XyzAreaCache.YMax;
                    GriddingSettings.ZMin = XyzAreaCache.ZMin;
                    GriddingSettings.ZMax = XyzAreaCache.ZMax;
                    ComputeStep();
                    UpdateZRange();
                    return;
                }

                // The cache is rebuilt from whatever the settings hold after the load, so a load
                // that fails leaves NaN extents cached for this input.
                EltaVik.UCDraw.Grid.IPointSource pointSource = new PointSourceFile(GriddingSettings.Input);
                SetGriddingSettingsFromPointSource(pointSource);

                XyzAreaCache = new GriddingAreaCache(
                    GriddingSettings.Input,
                    GriddingSettings.XMin, GriddingSettings.XMax,
                    GriddingSettings.YMin, GriddingSettings.YMax,
                    GriddingSettings.ZMin, GriddingSettings.ZMax);
                ComputeStep();
                UpdateZRange();
            }
            else
            {
                // The mapping must be loaded before any ConnectionTargetString call; with no
                // mapping entries there are no column names, so the extents stay NaN.
                LoadWellConnections();
                if (wellConnections.Count == 0)
                {
                    return;
                }

                // Column names come from the mapping; an unmapped role yields null.
                PointSourceTable pointSource = new PointSourceTable(Path.Combine(this.DataImportPath, WellsFileName))
                {
                    XColumn = ConnectionTargetString("X"),
                    YColumn = ConnectionTargetString("Y"),
                    ZColumn = ConnectionTargetString("Z"),
                };
                SetGriddingSettingsFromPointSource(pointSource);
            }
        }

        /// <summary>
        /// NaN acts as the "no data" marker for all six bounds.
        /// </summary>
        private void ClearSetttingsArea()
        {
            GriddingSettings.XMin = double.NaN;
            GriddingSettings.XMax = double.NaN;
            GriddingSettings.YMin = double.NaN;
            GriddingSettings.YMax = double.NaN;
            GriddingSettings.ZMin = double.NaN;
            GriddingSettings.ZMax = double.NaN;
        }



        /// <summary>
        /// Keeps the cells square: setting XStep to 50 copies 50 into YStep, and the reverse. A
        /// change of Input or DataType rescans the points off the UI thread and is awaited before
        /// the read-only flags are refreshed.
        /// </summary>
        public async Task HandleParameterChanged(string name)
        {
            if (name == "XStep")
            {
                GriddingSettings.YStep = GriddingSettings.XStep;
            }
            else if (name == "YStep")
            {
                GriddingSettings.XStep = GriddingSettings.YStep;
            }


            if (name == "Input" || name == "DataType")
            {
                await Task.Run(() => UpdatePointInfo());
            }
            // Each min/max value is editable only when its output type is not None, so the flag
            // passed is true (read-only) exactly when the type is None.
            var propertyConditions = new Dictionary<string, bool>
            {
                { "LableOutMinValue", GriddingSettings.IsLableOutType == ConverLableType.None },
                { "LableOutMaxValue", GriddingSettings.IsLableOutType == ConverLableType.None },
                { "ModelOutMinValue", GriddingSettings.IsModelOutType == ConverGridType.None},
                { "ModelOutMaxValue", GriddingSettings.IsModelOutType == ConverGridType.None }
            };

            foreach (var property in propertyConditions)
            {
                PropertyHelp.SetPropertyReadOnly(GriddingSettings, property.Key, property.Value);
            }
        }
        /// <summary>
        /// Copies the extents only when Load reports success; otherwise the NaN values set by
        /// ClearSetttingsArea remain and step and Z range are not recomputed.
        /// </summary>
        private void SetGriddingSettingsFromPointSource(IPointSource pointSource)
        {
            if (pointSource.Load())
            {
                GriddingSettings.XMin = pointSource.XMin;
                GriddingSettings.XMax = pointSource.XMax;
                GriddingSettings.YMin = pointSource.YMin;
                GriddingSettings.YMax = pointSource.YMax;
                GriddingSettings.ZMin = pointSource.ZMin;
                GriddingSettings.ZMax = pointSource.ZMax;
                ComputeStep();
                UpdateZRange();
            }
        }

        /// <summary>
        /// Messages from the three groups are concatenated in a fixed order, each with a group
        /// prefix; an empty array means the settings passed.
        /// </summary>
        public string[] ValidateParameter()
        {
            var result = new List<string>();
            result.AddRange(ValidateDataSelect());
            result.AddRange(ValidateContour());
            result.AddRange(ValidateCalculateParameters());
            return result.ToArray();
        }
        /// <summary>
        /// The whole pipeline runs on the thread pool: prepare, validate, configure GMT, create the
        /// mesh, delete the temporary fault/outline copies, reopen the output, filter the mesh and
        /// then the contours, add wells, boundary and extras, then save. The first failing step
        /// returns a failed result, exceptions become failed results, and drawerData is disposed in
        /// every case.
        /// </summary>
        public async Task<GriddingResult> GriddingAsync(string targetFilePath)
        {
            return await Task.Run(() =>
            {
                DrawerData drawerData = new DrawerData();
                try
                {
                    GridCreateParameter parameter = PrepareData(targetFilePath);

                    if (!ValidateParams(parameter))
                    {
                        return GriddingResult.CreateFailed("网格化需要的点数据异常");
                    }

                    SetGmtEnvironment();
                    if (!CreateMesh(parameter))
                    {
                        // The temporary copies made by PrepareData are deleted whether mesh
                        // creation succeeds or fails.
                        ClearTempFaultageAndOutline(parameter);
                        return GriddingResult.CreateFailed("网格化失败");
                    }
                    ClearTempFaultageAndOutline(parameter);

                    // parameter.Output is the target path rebuilt by PrepareData, so this opens
                    // the file LayerCreate just wrote.
                    if (!drawerData.OpenFile(parameter.Output))
                    {
                        return GriddingResult.CreateFailed("打开生成的图件失败，成图失败了？");
                    }
                    // 过滤网格值
                    FilterMesh(parameter, drawerData);
                    // 过滤等值线值
                    FilterContour(parameter, drawerData);

                    if (!AddWell(parameter, drawerData))
                    {
                        return GriddingResult.CreateFailed("添加井位失败");
                    }
                    if (!AddBoundary(parameter, drawerData))
                    {
                        return GriddingResult.CreateFailed("添加边界失败");
                    }
                    if (!AddOther(parameter, drawerData))
                    {
                        return GriddingResult.CreateFailed("添加附加信息失败");
                    }

                    // Errors from creating the folder are swallowed; a folder that still does not
                    // exist shows up as a SaveAs failure.
                    string? targetFolder = Path.GetDirectoryName(targetFilePath);
                    try { Directory.CreateDirectory(targetFolder); } catch { }

                    if (!drawerData.SaveAs(parameter.Output))
                    {
                        return GriddingResult.CreateFailed("保存图件失败");
                    }

                    var result = GriddingResult.CreateSuccess();
                    result.Output = parameter.Output;
                    return result;
                }
                catch (InvalidOperationException ioe)
                {
                    return GriddingResult.CreateFailed($"操作错误: {ioe.Message}");
                }
                catch (Exception ex)
                {
                    return GriddingResult.CreateFailed($"发生未知错误: {ex.Message}");
                }
                finally { drawerData?.Dispose(); }
            });
        }
        /// <summary>
        /// Faultage and Outline hold the file names returned by GetFaultageOrOutlinePath; blank
        /// values mean no copy was made, so there is nothing to delete.
        /// </summary>
        private void ClearTempFaultageAndOutline(GridCreateParameter param)
        {
            if (!string.IsNullOrWhiteSpace(param.Faultage))
            {
                workspace.TryDelete(param.Faultage);
            }
            if (!string.IsNullOrWhiteSpace(param.Outline))
            {
                workspace.TryDelete(param.Outline);
            }
        }
        /// <summary>
        /// XYZ filters contours by the label range; Mesh reuses the model range, but only when a
        /// model output type is set, and otherwise leaves the contours unchanged.
        /// </summary>
        private void FilterContour(GridCreateParameter param, DrawerData drawerData)
        {
            switch (param.IsLableOutType)
            {
                case ConverLableType.XYZ:
                    drawerData.FilterContourLines("等值线", param.LableOutMinValue, param.LableOutMaxValue);
                    return;
                case ConverLableType.Mesh:
                    if (param.IsModelOutType != ConverGridType.None)
                    {
                        drawerData.FilterContourLines("等值线", param.ModelOutMinValue, param.ModelOutMaxValue);
                    }
                    return;
                case ConverLableType.None:
                default: return;
            }
        }

        /// <summary>
        /// XYZ maps the model range with Retain, while Color and Mask both use Transparent; None
        /// leaves the mesh unchanged.
        /// </summary>
        private void FilterMesh(GridCreateParameter param, DrawerData drawerData)
        {
            // 映射网格值范围
            switch (param.IsModelOutType)
            {
                case ConverGridType.XYZ:

                    drawerData.MapMeshValueRange(
                        param.ModelOutMinValue,
                        param.ModelOutMaxValue,
                        DrawerData.MeshOperatoionMode.Retain);
                    return;

                case ConverGridType.Color:
                    drawerData.MapMeshValueRange(
                        param.ModelOutMinValue,
                        param.ModelOutMaxValue,
                        DrawerData.MeshOperatoionMode.Transparent);
                    return;

                case ConverGridType.Mask:
                    drawerData.MapMeshValueRange(
                        param.ModelOutMinValue,
                        param.ModelOutMaxValue,
                        DrawerData.MeshOperatoionMode.Transparent);
                    return;
                case ConverGridType.None:
                default: return;
            }
        }
        /// <summary>
        /// Copies every same-named compatible property from the settings, then overrides selected
        /// fields. For well data it rewrites point.xyz from the wells table and points Input at it
        /// as XYZ data. Fault and outline sources are replaced by hidden .dfd copies in
        /// DataImportPath.
        /// </summary>
        private GridCreateParameter PrepareData(string targetFilePath)
        {
            // Splitting and recombining keeps the target path: maps/a.kev gives maps and a.kev,
            // then Output is maps/a.kev again.
            String p = Path.GetDirectoryName(targetFilePath);
            String f = Path.GetFileName(targetFilePath);

            GridCreateParameter parameter = new GridCreateParameter();


            CopyCommonProperties(this.GriddingSettings, parameter);
            parameter.CreateType = GriddingSettings.CreateType;
            if (this.GriddingSettings.DataType != global::UCDraw.GraphDataType.XYZ)
            {
                LoadWellConnections();
                // This rewrites point.xyz on every run from the well table, using the mapped Z
                // column.
                CreateXyZFileByWell();
                // 井数据，填入默认的xyz文件。
                parameter.DataRootPath = Path.GetFullPath(this.DataImportPath);
                parameter.Input = Path.GetFullPath(Path.Combine(this.DataImportPath, PointXyzFileName));
                parameter.DataType = GeoDataType.XYZ;
            }

            parameter.M = this.GriddingSettings.M;
            parameter.N = this.GriddingSettings.N;
            parameter.DataRootPath = this.DataImportPath; // 数据的导入路径会友处理程序提供，参集合他导入或者其他的。

            parameter.Faultage = GetFaultageOrOutlinePath(parameter.Faultage);
            parameter.Outline = GetFaultageOrOutlinePath(parameter.Outline);
            // 计划是导出到父文件（或者是工作空间）
            parameter.Output = Path.Combine(p, f);

            return parameter;
        }
        private bool ValidateParams(GridCreateParameter parameter)
        {
            // The comparisons are negated so that NaN fails as well as reversed or equal bounds;
            // for example ZMin = ZMax = 10, when all points share one Z, is rejected.
            if (!(parameter.XMin < parameter.XMax) || !(parameter.YMin < parameter.YMax) || !(parameter.ZMin < parameter.ZMax))
            {
                Debug.WriteLine("需要成图的点范围异常");
                return false;
            }
            if (!File.Exists(parameter.Input))
            {
                Debug.WriteLine("需要成图的散点文件不存在");
                return false;
            }

            return true;
        }
        /// <summary>
        /// LayerCreate receives the output folder and the file name without extension, so it writes
        /// next to the requested target.
        /// </summary>
        private bool CreateMesh(GridCreateParameter parameter)
        {
            string name = Path.GetFileNameWithoutExtension(parameter.Output);
            string path = Path.GetDirectoryName(parameter.Output);
            LayerCreate layerCreate = new LayerCreate();
            return layerCreate.CreateLayerMapWithPara(parameter, path, name, 1);
        }
        /// <summary>
        /// A missing wells file is not an error; it just adds no wells. Rows whose coordinates fail
        /// to parse are skipped, and each well is added to the default layer or to a sub-layer
        /// named after its well type.
        /// </summary>
        private bool AddWell(GridCreateParameter parameter, DrawerData drawerData)
        {
            string wellsPath = Path.Combine(this.DataImportPath, WellsFileName);
            if (!File.Exists(wellsPath))
            {
                return true;
            }
            DataTable dataTable = new DataTable();
            dataTable.ReadXml(wellsPath);

            var wellIdColumn = ConnectionTargetString("井号");
            var wellTypeColumn = ConnectionTargetString("井别");
            var xColumn = ConnectionTargetString("X");
            var yColumn = ConnectionTargetString("Y");
            var zColumn = ConnectionTargetString("Z");
            foreach (DataRow row in dataTable.Rows)
            {
                var wellId = Convert.ToString(row[wellIdColumn]);
                // The well-type column is optional; when it is unmapped, every well goes to the
                // default layer.
                var wellType = wellTypeColumn == null ? null : Convert.ToString(row[wellTypeColumn]);
                var xStr = Convert.ToString(row[xColumn]);
                var yStr = Convert.ToString(row[yColumn]);
                var zStr = Convert.ToString(row[zColumn]);

                // Parsing uses the current culture, so decimal separators must match the machine
                // settings.
                if (TryParseXyz(xStr, yStr, zStr, out var x, out var y, out var z))
                {
                    var type = wellType == null ? "井位" : $"井别\\{wellType}"; // 如果没有井类型，则使用默认的"井位"类型
                    var pointData = new PointData
                    {
                        Name = wellId,
                        X = x,
                        Y = y,
                        Z = z,
                    };
                    drawerData.AddPoint(type, pointData);
                }
            }
            return true;
        }
        /// <summary>
        /// Merges the fault file from DataImportPath only when no fault source was passed to
        /// gridding; otherwise it returns false, because the same faults would be added twice.
        /// </summary>
        private bool AddFault(GridCreateParameter parameter, DrawerData drawerData)
        {
            if (!string.IsNullOrWhiteSpace(parameter.Faultage))
            {
                return false; // 如果使用了断层，则不添加断层，添加了重复的断层，成图会出错。
            }
            string faultPath = Path.Combine(DataImportPath, FaultFileName);
            var r = drawerData.MergeFile(faultPath);
            return r;
        }
        /// <summary>
        /// Nothing is merged when no outline was used; otherwise the border file from
        /// DataImportPath is merged, and its result becomes the step's result.
        /// </summary>
        private bool AddBoundary(GridCreateParameter parameter, DrawerData drawerData)
        {
            if (string.IsNullOrWhiteSpace(parameter.Outline))
            {
                return true;
            }

            string boundaryPath = Path.Combine(DataImportPath, BorderFileName);
            var r = drawerData.MergeFile(boundaryPath);
            return r;
        }
        /// <summary>
        /// Always reports success; the frame is added only when AddOtherData is set.
        /// </summary>
        private bool AddOther(GridCreateParameter parameter, DrawerData drawerData)
        {
            if (this.GriddingSettings.AddOtherData)
            {
                AddBorder(parameter, drawerData);
            }
            return true;
        }
        /// <summary>
        /// Lists layers by splitting GetLayers output on CR and LF and drops those ending with the
        /// filtered suffix. The legend is a quarter of the X extent wide, e.g. XMin 1000 and XMax
        /// 5000 give 1000, and it is placed at the drawing range origin.
        /// </summary>
        private void AddLegend(GridCreateParameter parameter, DrawerData drawerData)
        {
            var layers = drawerData.GetLayers(false).Split(new[] { '\r', '\n' }).Where(x => !x.EndsWith("背景")).ToArray();

            double len = (parameter.XMax - parameter.XMin) * 0.25;
            var range = drawerData.GetRange();
            drawerData.LegendAdd(range.X, range.Y, len, 3, string.Join(",", layers));
        }

        private void AddBorder(GridCreateParameter parameter, DrawerData drawerData)
        {
            drawerData.BorderAdd("边框");
        }

        private void AddProportion(GridCreateParameter parameter, DrawerData drawerData)
        {
            var property = new global::SigmaDrawerElement.DrawerElementProperty();
            var propertion = new SigmaDrawerElement.DrawerProportion();
            property.Element = propertion;
            property.ElementType = DrawElementType.Proportion;
        }

        /// <summary>
        /// Returns the mapped column for a role name, using the first matching entry when several
        /// exist, or null when none matches.
        /// </summary>
        private string? ConnectionTargetString(string name)
        {
            var con = wellConnections.FirstOrDefault(x => x.LeftShape == name);
            return con?.RightShape;
        }

        /// <summary>
        /// Writes one "x,y,z" line per wells-table row, copying the cell text without parsing it,
        /// into point.xyz with GB2312 encoding. A missing wells file throws FileNotFoundException,
        /// which GriddingAsync turns into a failed result.
        /// </summary>
        private void CreateXyZFileByWell()
        {
            var xColumn = ConnectionTargetString("X");
            var yColumn = ConnectionTargetString("Y");
            // Z comes from the same Z mapping that UpdatePointInfo reads the extents from, so the
            // data written here and the ranges that filter and validate the mesh agree.
            var zColumn = ConnectionTargetString("Z");

            var wellsPath = Path.Combine(this.DataImportPath, WellsFileName);
            if (!File.Exists(wellsPath))
            {
                throw new FileNotFoundException("井位文件未找到: " + wellsPath);
            }

            DataTable dataTable = new DataTable();
            dataTable.ReadXml(wellsPath);
            var xyzLines = dataTable.AsEnumerable().Select(
                row => @$"{Convert.ToString(row[xColumn])},{Convert.ToString(row[yColumn])},{Convert.ToString(row[zColumn])}");
            var xyz = string.Join(Environment.NewLine, xyzLines);

            var tempFile = Path.Combine(DataImportPath, PointXyzFileName);
            File.WriteAllText(tempFile, xyz, Encoding.GetEncoding("GB2312"));
        }

        /// <summary>
        /// Only FileNotFoundException is caught, and in that case wellConnections keeps its
        /// previous contents, which start as an empty list.
        /// </summary>
        private void LoadWellConnections()
        {
            string wellsMapPath = Path.Combine(this.DataImportPath, WellsMapFileName);
            XmlSerializer xml = new XmlSerializer(typeof(List<ShapeConnection>));
            try
            {
                using (FileStream reader = new FileStream(wellsMapPath, FileMode.Open))
                {
                    wellConnections = (List<ShapeConnection>)xml.Deserialize(reader);
                }
            }
            catch (FileNotFoundException)
            {
                // 如果文件未找到，忽略异常，保证程序不会崩溃
            }
        }

        /// <summary>
        /// A shallow, name-based copy: a value is copied only when the target property is writable,
        /// is not an indexer, and its type can hold the source type. Reference values are shared,
        /// not cloned.
        /// </summary>
        private void CopyCommonProperties(object source, object target)
        {
            if (source == null || target == null) return;

            Type sourceType = source.GetType();
            Type targetType = target.GetType();

            // 获取源对象的属性
            PropertyInfo[] sourceProps = sourceType.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            var targetProps = targetType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .ToDictionary(p => p.Name);

            foreach (var sourceProp in sourceProps)
            {
                if (targetProps.TryGetValue(sourceProp.Name, out var targetProp))
                {
                    // 检查属性类型是否匹配
                    if (targetProp.CanWrite && (targetProp.GetIndexParameters().Length == 0))
                    {
                        if (targetProp.PropertyType.IsAssignableFrom(sourceProp.PropertyType))
                        {
                            var value = sourceProp.GetValue(source);
                            targetProp.SetValue(target, value);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Produces "[prefix] message" for each entry, e.g. prefix X and message m give "[X] m".
        /// </summary>
        private List<string> AddPrefix(string prefix, List<string> strings)
        {
            return strings.Select(s => $"[{prefix}] {s}").ToList();
        }
        /// <summary>
        /// XYZ mode checks that an input was chosen and that the file exists; well mode checks only
        /// for the wells table in DataImportPath.
        /// </summary>
        private List<string> ValidateDataSelect()
        {
            var result = new List<string>();
            if (GriddingSettings.DataType == global::UCDraw.GraphDataType.XYZ)
            {
                if (string.IsNullOrEmpty(GriddingSettings.Input))
                {
                    result.Add("未选择散点文件");
                }
                else if (!File.Exists(GriddingSettings.Input))
                {
                    result.Add($"文件 '{GriddingSettings.Input}' 不存在");
                }
            }
            else
            {
                string wellsPath = Path.Combine(this.DataImportPath, WellsFileName);
                if (!File.Exists(wellsPath))
                {
                    result.Add("未选择井点文件");
                }
            }
            return AddPrefix("数据选择", result);
        }
        /// <summary>
        /// Checked only for the XYZ label type, because the Mesh label type filters by the model
        /// range, which ValidateCalculateParameters checks. Equal bounds pass, since only min &gt;
        /// max is reported.
        /// </summary>
        private List<string> ValidateContour()
        {
            var result = new List<string>();
            if (GriddingSettings.IsLableOutType == ConverLableType.XYZ)
            {
                if (GriddingSettings.LableOutMinValue > GriddingSettings.LableOutMaxValue)
                {
                    result.Add("请确保最小值小于最大值");
                }
            }
            return AddPrefix("等值线", result);
        }

        /// <summary>
        /// Runs for any model output type other than None, matching the cases in which FilterMesh
        /// applies the range.
        /// </summary>
        private List<string> ValidateCalculateParameters()
        {
            var result = new List<string>();
            if (GriddingSettings.IsModelOutType != ConverGridType.None)
            {
                if (GriddingSettings.ModelOutMinValue > GriddingSettings.ModelOutMaxValue)
                {
                    result.Add("请确保最小值小于最大值");
                }
            }
            return AddPrefix("计算参数", result);
        }
        /// <summary>
        /// The outs are zeroed up front because &amp;&amp; short-circuits: when x fails, y and z
        /// would otherwise never be assigned, and C# requires every out parameter to be set. All
        /// three must parse for the result to be true.
        /// </summary>
        private bool TryParseXyz(string xStr, string yStr, string zStr, out double x, out double y, out double z)
        {
            x = 0; y = 0; z = 0;
            return double.TryParse(xStr, out x) && double.TryParse(yStr, out y) && double.TryParse(zStr, out z);
        }


        /// <summary>
        /// Re-saves a fault or outline source as a hidden .dfd file in DataImportPath and returns
        /// only the file name, e.g. fault.kev becomes fault.dfd. A blank path, a file that fails to
        /// open, or a failed save all return an empty string.
        /// </summary>
        private string GetFaultageOrOutlinePath(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return string.Empty;
            }

            // 临时文件目录
            var drawerData = new DrawerData();
            if (drawerData.OpenFile(path))
            {
                string fileName = Path.GetFileNameWithoutExtension(path) + ".dfd"; // 并且改成DFD格式
                string outputPath = Path.Combine(this.DataImportPath, fileName);
                if (drawerData.SaveAs(outputPath))
                {
                    // 设置文件属性为隐藏
                    var attributes = File.GetAttributes(outputPath);
                    File.SetAttributes(outputPath, attributes | FileAttributes.Hidden);
                    return fileName;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Only the workspace is released; the caches and settings stay usable.
        /// </summary>
        public void Dispose()
        {
            this.workspace?.Dispose();
        }
        /// <summary>
        /// Lets the parameters compute steps from the extents, then rounds them to whole units;
        /// Math.Round rounds halves to even, so 12.6 becomes 13 and 12.5 becomes 12.
        /// </summary>
        private void ComputeStep()
        {
            GriddingSettings.ComputeStep();
            GriddingSettings.XStep = Math.Round(GriddingSettings.XStep);
            GriddingSettings.YStep = Math.Round(GriddingSettings.YStep);
        }
        /// <summary>
        /// Resets the model and label filter ranges to the full data Z range, so any values the
        /// user entered are replaced whenever the points are rescanned.
        /// </summary>
        private void UpdateZRange()
        {
            GriddingSettings.ModelOutMinValue = GriddingSettings.ZMin;
            GriddingSettings.ModelOutMaxValue = GriddingSettings.ZMax;
            GriddingSettings.LableOutMinValue = GriddingSettings.ZMin;
            GriddingSettings.LableOutMaxValue = GriddingSettings.ZMax;
        }
        /// <summary>
        /// Created for gridding in the constructor; it supplies the default import path and deletes
        /// temporary files.
        /// </summary>
        private readonly WorkspaceContext workspace;
        private global::UCDraw.GriddingParameter settings;
        /// <summary>
        /// Role-to-column mapping loaded from the mapping file; it starts empty so
        /// ConnectionTargetString returns null before any load.
        /// </summary>
        private List<ShapeConnection> wellConnections = new List<ShapeConnection>();
    }
}
