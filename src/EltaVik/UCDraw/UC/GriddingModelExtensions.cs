/*
 * Exposes the gridding settings of a GriddingModel as a flat, name-keyed parameter set that can be
 * handed out as YAML and written back. GetMappings builds one getter/setter pair per setting, each
 * bound to a single settings object. Reading walks those pairs and produces a nested dictionary of
 * value, description, type and options, which SerializeParametersToYaml turns into text. Going the
 * other way, DeserializeParametersFromYaml turns returned YAML into a flat dictionary, and
 * SetParametersFromAIWithDescriptions pushes each entry through the matching setter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NamingConventions;

namespace EltaVik.UCDraw.UC
{
    /// <summary>
    /// GriddingModel的拓展功能，从GriddingModelService拆分而来
    /// </summary>
    public static class GriddingModelExtensions
    {
        /// <summary>
        /// One exposed parameter. Name is the lookup key used when writing back. Type is a plain
        /// hint string ("FilePath", "Choice", "Number" or "Boolean") that is copied into the output
        /// and never checked. Options is only filled for the "Choice" entries.
        /// </summary>
        private class ParameterMapping
        {
            public string Name { get; set; }
            public string Description { get; set; }
            public string Type { get; set; } = "Number";
            public List<string> Options { get; set; }
            /// <summary>
            /// Returns the property's current value boxed as object; for the enum-backed "Choice"
            /// entries it is the enum name as text.
            /// </summary>
            public Func<object> Getter { get; set; }
            /// <summary>
            /// Takes an untyped value, which may be text parsed from YAML or an already typed
            /// number, and converts it before assigning it to the captured settings object.
            /// </summary>
            public Action<object> Setter { get; set; }
        }

        private static List<ParameterMapping> GetMappings(global::UCDraw.GriddingParameter settings)
        {
            return new List<ParameterMapping>
            {
                new ParameterMapping{
                    // Built with nameof, so the key is exactly the C# property name, and writing
                    // back must use that exact spelling and casing.
                    Name = nameof(settings.Input),
                    Description = "散点数据文件路径",
                    Type = "FilePath",
                    Getter = () => settings.Input,
                    Setter = val => settings.Input = val?.ToString()
                },
                new ParameterMapping{
                    Name = nameof(settings.Faultage),
                    Description = "断层数据文件路径",
                    Type = "FilePath",
                    Getter = () => settings.Faultage,
                    Setter = val => settings.Faultage = val?.ToString()
                },
                new ParameterMapping{
                    Name = nameof(settings.Outline),
                    Description = "边界数据文件路径",
                    Type = "FilePath",
                    Getter = () => settings.Outline,
                    Setter = val => settings.Outline = val?.ToString()
                },
                new ParameterMapping{
                    Name = nameof(settings.DataType),
                    Description = "数据类型，Well: 井位，Xyz: 散点",
                    Type = "Choice",
                    Options = new List<string> { "XYZ", "Well" },
                    Getter = () => settings.DataType.ToString(),
                    Setter = val => settings.DataType = (global::UCDraw.GraphDataType)Enum.Parse(typeof(global::UCDraw.GraphDataType), val.ToString())
                },
                new ParameterMapping{
                    Name = nameof(settings.XMin),
                    Description = "X坐标最小值",
                    Type = "Number",
                    Getter = () => settings.XMin,
                    Setter = val => settings.XMin = Convert.ToDouble(val)
                },
                new ParameterMapping{
                    Name = nameof(settings.XMax),
                    Description = "X坐标最大值",
                    Type = "Number",
                    Getter = () => settings.XMax,
                    Setter = val => settings.XMax = Convert.ToDouble(val)
                },
                new ParameterMapping{
                    Name = nameof(settings.YMin),
                    Description = "Y坐标最小值",
                    Type = "Number",
                    Getter = () => settings.YMin,
                    Setter = val => settings.YMin = Convert.ToDouble(val)
                },
                new ParameterMapping{
                    Name = nameof(settings.YMax),
                    Description = "Y坐标最大值",
                    Type = "Number",
                    Getter = () => settings.YMax,
                    Setter = val => settings.YMax = Convert.ToDouble(val)
                },
                new ParameterMapping{
                    Name = nameof(settings.ZMin),
                    Description = "Z坐标最小值",
                    Type = "Number",
                    Getter = () => settings.ZMin,
                    Setter = val => settings.ZMin = Convert.ToDouble(val)
                },
                new ParameterMapping{
                    Name = nameof(settings.ZMax),
                    Description = "Z坐标最大值",
                    Type = "Number",
                    Getter = () => settings.ZMax,
                    Setter = val => settings.ZMax = Convert.ToDouble(val)
                },
                new ParameterMapping{
                    Name = nameof(settings.M),
                    Description = "X方向网格数",
                    Type = "Number",
                    Getter = () => settings.M,
                    Setter = val => settings.M = Convert.ToInt32(val)
                },
                new ParameterMapping{
                    Name = nameof(settings.N),
                    Description = "Y方向网格数",
                    Type = "Number",
                    Getter = () => settings.N,
                    Setter = val => settings.N = Convert.ToInt32(val)
                },
                new ParameterMapping{
                    Name = nameof(settings.Times),
                    Description = "加密次数",
                    Type = "Number",
                    Getter = () => settings.Times,
                    Setter = val => settings.Times = Convert.ToInt32(val)
                },
                new ParameterMapping{
                    Name = nameof(settings.Smooth),
                    Description = "光滑度",
                    Type = "Number",
                    Getter = () => settings.Smooth,
                    Setter = val => settings.Smooth = Convert.ToInt32(val)
                },
                new ParameterMapping{
                    Name = nameof(settings.CurveSpace),
                    Description = "等线值步长",
                    Type = "Number",
                    Getter = () => settings.CurveSpace,
                    Setter = val => settings.CurveSpace = Convert.ToDouble(val)
                },
                new ParameterMapping{
                    Name = nameof(settings.LableSpace),
                    Description = "标注间隔",
                    Type = "Number",
                    Getter = () => settings.LableSpace,
                    Setter = val => settings.LableSpace = Convert.ToInt32(val)
                },
                new ParameterMapping{
                    Name = nameof(settings.IsLableOutType),
                    Description = "控制输出范围",
                    Type = "Number",
                    Getter = () => settings.IsLableOutType,
                    Setter = val => settings.IsLableOutType = (Construction.BatchCreateMap.ConverLableType)Enum.Parse(typeof(Construction.BatchCreateMap.ConverLableType), val.ToString())
                },
                new ParameterMapping{
                    Name = nameof(settings.LableOutMinValue),
                    Description = "最小值",
                    Type = "Number",
                    Getter = () => settings.LableOutMinValue,
                    Setter = val => settings.LableOutMinValue = Convert.ToDouble(val)
                },
                new ParameterMapping{
                    Name = nameof(settings.LableOutMaxValue),
                    Description = "最大值",
                    Type = "Number",
                    Getter = () => settings.LableOutMaxValue,
                    Setter = val => settings.LableOutMaxValue = Convert.ToDouble(val)
                },
                new ParameterMapping{
                    Name = nameof(settings.CreateType),
                    Description = "网格化算法类型，XY: 最小张力, IDM: 反距离加权, NatureNeighbor: 自然邻近, Curvature: 最小曲率, QuikGrid: 快速网格化, GmtSplineGrid: 样条插值法",
                    Type = "Choice",
                    Options = new List<string> { "XY" ,"IDM" ,"NatureNeighbor" ,"Curvature" ,"QuikGrid" ,"GmtSplineGrid" },
                    Getter = () => settings.CreateType.ToString(),
                    Setter = val => settings.CreateType = (Construction.BatchCreateMap.ModelCreateType)Enum.Parse(typeof(Construction.BatchCreateMap.ModelCreateType), val.ToString())
                },
                new ParameterMapping{
                    Name = nameof(settings.IsModelOutType),
                    Description = "风格化输出控制",
                    Type = "Number",
                    Getter = () => settings.IsModelOutType,
                    Setter = val => settings.IsModelOutType = (Construction.BatchCreateMap.ConverGridType)Enum.Parse(typeof(Construction.BatchCreateMap.ConverGridType), val.ToString())
                },
                new ParameterMapping{
                    Name = nameof(settings.AddOtherData),
                    Description = "是否自动添加附加数据",
                    Type = "Boolean",
                    Getter = () => settings.AddOtherData,
                    Setter = val => settings.AddOtherData = Convert.ToBoolean(val)
                }
            };
        }

        /// <summary>
        /// 获取供AI大模型使用的精简参数
        /// </summary>
        public static Dictionary<string, object> GetParametersForAIWithDescriptions(this GriddingModel model)
        {
            // The settings object read here is the same one whose properties the getters below
            // capture.
            var settings = model.GriddingSettings;
            var result = new Dictionary<string, object>();
            // Fresh mappings ensure each getter returns the value as it stands at this moment.
            var mappings = GetMappings(settings);

            // Each mapping becomes one top-level key. For example, XMin maps to { Value = current
            // XMin, Description = ..., Type = "Number" }.
            foreach (var mapping in mappings)
            {
                var item = new Dictionary<string, object>
                {
                    ["Value"] = mapping.Getter(),
                    ["Description"] = mapping.Description,
                    ["Type"] = mapping.Type
                };
                // Options is added only when the list is non-empty, so the key is absent for
                // non-choice entries instead of holding null or an empty list.
                if (mapping.Options != null && mapping.Options.Count > 0)
                    item["Options"] = mapping.Options;
                // Add would throw on a repeated Name; every name in the mapping list is distinct.
                result.Add(mapping.Name, item);
            }

            return result;
        }

        /// <summary>
        /// 将传入的AI参数字典序列化为YAML字符串
        /// </summary>
        public static string SerializeParametersToYaml(this Dictionary<string, object> parameters)
        {
            // A null dictionary yields an empty string instead of throwing; an empty dictionary is
            // still passed to the serializer.
            if (parameters == null) return string.Empty;
            // A serializer is built per call, with camel-case naming configured.
            var serializer = new SerializerBuilder()
                .WithNamingConvention(CamelCaseNamingConvention.Instance)
                .Build();
            return serializer.Serialize(parameters);
        }

        /// <summary>
        /// 将AI返回的文本解析为键值对参数字典
        /// </summary>
        public static Dictionary<string, object> DeserializeParametersFromYaml(string yaml)
        {
            // Null, empty or whitespace-only text gives an empty dictionary, so the writing-back
            // step then changes nothing.
            if (string.IsNullOrWhiteSpace(yaml)) return new Dictionary<string, object>();
            // Malformed YAML makes Deserialize throw a YamlException, which is not caught here.
            var deserializer = new DeserializerBuilder()
                .WithNamingConvention(CamelCaseNamingConvention.Instance)
                .IgnoreUnmatchedProperties()
                .Build();
            // The top level must be a mapping of parameter name to value. Values reach the setters
            // unchanged, so a nested entry arrives there as a dictionary object, not as a scalar.
            var settingsDict = deserializer.Deserialize<Dictionary<string, object>>(yaml);
            // Deserialize can return null for a document with no content; that case is treated
            // like empty input.
            if (settingsDict == null) return new Dictionary<string, object>();

            var parameters = new Dictionary<string, object>();
            foreach (var kvp in settingsDict)
            {
                // Keys written with no value deserialize to null and are dropped here. The
                // matching setting is then left untouched instead of being cleared or converted
                // from null.
                if (kvp.Value != null)
                {
                    parameters[kvp.Key] = kvp.Value;
                }
            }

            return parameters;
        }

        /// <summary>
        /// 将传入的参数字典赋值给 GriddingModel 的相关设置
        /// </summary>
        public static void SetParametersFromAIWithDescriptions(this GriddingModel model, Dictionary<string, object> parameters)
        {
            // Writes go to the model's live settings object through freshly built mappings bound
            // to it.
            var settings = model.GriddingSettings;
            var mappings = GetMappings(settings);

            // Entries are applied one at a time. If a setter throws, the exception propagates, and
            // the settings assigned earlier in this loop stay changed.
            foreach (var kvp in parameters)
            {
                // Matching is by exact, case-sensitive name over the mapping list. A key with no
                // mapping gives null, and the null-conditional call then skips it silently.
                var mapping = mappings.FirstOrDefault(m => m.Name == kvp.Key);
                mapping?.Setter(kvp.Value);
            }
        }
    }
}
