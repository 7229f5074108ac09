/*
 * Holds settings types shown in a property grid, plus a small part of the main form.
 * MergeCurveSettings picks one of four curve merge modes through a converter that gives each mode
 * a display label. It exposes the chosen mode as a hidden integer code through a fixed lookup
 * table, and it has a yes/no flag that defaults to deleting the original elements. RecoverItem
 * holds an identifier, a class type and a creation string, and shows itself by that creation
 * string.
 */
using EltaVik.BatchCreateMap;
using EltaVik.EltaVikDraw;
using EltaVik.EltaVikDraw.GeometryClass;
using EltaVik.EltaVikDraw.GraphicsClass;
using EltaVik.EltaVikDraw.MapLayerClass;
using EltaVik.EltaVikDraw.StyleClass;
using EltaVik.EltaVikDraw.TableClass.Model;
using EltaVik.EltaVikDraw.TopologyClass;
using EltaVik.EltaVikDrawer;
using EltaVik.Get3DViewRange.Entity;
using EltaVik.NetTopologySuiteTest;
using EltaVik.SigmaDrawerElement;
using EltaVik.SigmaDrawerStyle.Converter;
using EltaVik.SigmaDrawerUtil;
using EltaVik.TreeXMLCommand;
using EltaVik.UCDraw.Dyd.Share;
using EltaVik.UCDraw.FormForNewUI;
using EltaVik.UCDraw.Properties;
using EltaVik.UCDraw.SigmaIcon;
using MapLibraryIntegration.MapTools;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Linq;

using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using YamlDotNet.Core;
using YamlDotNet.Core.Events;

using static System.Windows.Forms.ListViewItem;
using Timer = System.Timers.Timer;

namespace EltaVik.UCDraw
{
    public partial class MainView : Form
    {
        /// <summary>
        /// Shared string constant on the main form, readable without an instance.
        /// </summary>
        public static readonly string POSITION = "Position";

        public delegate void UpdateMapLayerViewIndex();
    }
    public class MergeCurveSettings
    {
        public enum MergeType
        {
            /// <summary>
            /// 与
            /// </summary>
            And,
            /// <summary>
            /// 或
            /// </summary>
            Or,
            /// <summary>
            /// 非
            /// </summary>
            Not,
            /// <summary>
            /// 相交
            /// </summary>
            Intersect
        }
        /// <summary>
        /// CreateMaps pairs every MergeType member with the label text used for it in the grid
        /// instead of the raw enum name.
        /// </summary>
        class MergeCurveConverter : EnumConverter<MergeType>
        {
            protected override Dictionary<MergeType, string> CreateMaps()
            {
                return new Dictionary<MergeType, string>()
                {
                    { MergeType.And, "与（相同的部分）" },
                    { MergeType.Or, "或（全部）" },
                    { MergeType.Not, "非（不同部分）" },
                    { MergeType.Intersect, "相交"}
                };
            }
        }
        /// <summary>
        /// Fixed integer code for each mode, read by MergeTypeNum; for example, Not gives 2. A
        /// MergeIdea value cast outside the four members is not in the table, so the lookup throws.
        /// </summary>
        static Dictionary<MergeType, int> map = new Dictionary<MergeType, int>()
        {
            { MergeType.And, 0 },
            { MergeType.Or, 1 },
            { MergeType.Not, 2 },
            { MergeType.Intersect, 3 }
        };
        [DisplayName("合并曲线")]
        [TypeConverter(typeof(MergeCurveConverter))]
        public MergeType MergeIdea { get; set; }
        /// <summary>
        /// Hidden from the property grid, so users see only the labelled MergeIdea choice and not
        /// its numeric code.
        /// </summary>
        [Browsable(false)]
        public int MergeTypeNum
        {
            get
            {
                return map[MergeIdea];
            }
        }
        /// <summary>
        /// Defaults to true, so the originals are removed unless the user switches this off.
        /// </summary>
        [DisplayName("删除原始元素")]
        [TypeConverter(typeof(YesNoConverter))]
        public bool DeleteOld { get; set; } = true;
    }
    public class RecoverItem
    {
        public string? UUID { get; set; }
        public string? ClassType { get; set; }
        public string? CreateAt { get; set; }

        /// <summary>
        /// List controls show the CreateAt text for each entry, and null when it is unset.
        /// </summary>
        public override string ToString()
        {
            return CreateAt;
        }
    }
}
