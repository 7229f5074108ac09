/*
 * A property-grid model for conditionally deleting or marking the objects of one layer: the object
 * kind, a comparison against Threshold, and the action taken on matches. The comparison and action
 * are stored as plain strings, and one private converter offers each of them as a fixed drop-down.
 */
using System.ComponentModel;

namespace EltaVik.SigmaDrawerStyle
{
    public enum ConditionDeletionKind
    {
        [Description("线")]
        Line,
        [Description("多边形")]
        Polygon,
        [Description("文本")]
        Text,
    }

    public static class DeletionMethod
    {
        public const string Mark = "标记";
        public const string Delete = "删除";
    }

    /// <summary>Deletes (or marks) the elements of a layer whose size compares with a threshold.</summary>
    public class ConditionDeletionProperty
    {
        /// <summary>
        /// Shown in the grid but not editable there.
        /// </summary>
        [DisplayName("图层"), ReadOnly(true)]
        public string LayerName { get; set; }

        [DisplayName("对象类型"), TypeConverter(typeof(global::UCDraw.EnumTypeConverter))]
        public ConditionDeletionKind Kind { get; set; }

        /// <summary>
        /// Stored as one of the five comparison strings that ChoiceConverter lists.
        /// </summary>
        [DisplayName("条件"), TypeConverter(typeof(ChoiceConverter))]
        public string ConditionDeletion { get; set; } = "<门限值";

        [DisplayName("门限值")]
        public double Threshold { get; set; }

        [DisplayName("方式"), TypeConverter(typeof(ChoiceConverter))]
        public string Method { get; set; } = DeletionMethod.Delete;

        private class ChoiceConverter : StringConverter
        {
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

            /// <summary>
            /// Exclusive, so the user can only pick from the list and cannot type other text.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Picks the list from the property name; any other property, or a null context,
                // gets the comparison list.
                return new StandardValuesCollection(context?.PropertyDescriptor?.Name == nameof(Method)
                    ? new[] { DeletionMethod.Delete, DeletionMethod.Mark }
                    : new[] { "<门限值", "<=门限值", "=门限值", ">=门限值", ">门限值" });
            }
        }
    }
}
