/*
 * Type converters for the property grid. The abstract EnumConverter shows enum values as captions
 * supplied by a subclass through CreateMaps, and YesNoConverter shows booleans as 是 and 否. Text or
 * values that have no caption fall through to the base converter.
 */
using System.ComponentModel;
using System.Globalization;

namespace EltaVik.SigmaDrawerStyle.Converter
{
    /// <summary>Shows an enum by the captions of CreateMaps and lists them in the grid.</summary>
    public abstract class EnumConverter<T> : System.ComponentModel.EnumConverter where T : struct, Enum
    {
        private Dictionary<T, string> maps;

        protected EnumConverter() : base(typeof(T))
        {
        }

        /// <summary>
        /// CreateMaps runs once per converter instance, the first time a caption is needed.
        /// </summary>
        private Dictionary<T, string> Maps => maps ?? (maps = CreateMaps());

        protected abstract Dictionary<T, string> CreateMaps();

        /// <summary>
        /// The drop-down lists only the values that have a caption.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) => new StandardValuesCollection(Maps.Keys.ToList());

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is T t && Maps.TryGetValue(t, out var text))
                return text;
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Searches captions linearly; if two values share a caption, whichever is enumerated first
        /// wins. Unmatched text goes to the base converter, which parses enum names.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string s)
            {
                foreach (var pair in Maps)
                {
                    if (pair.Value == s)
                        return pair.Key;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>Shows a bool as 是/否.</summary>
    public class YesNoConverter : BooleanConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is bool b)
                return b ? "是" : "否";
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Any other text, such as "True", is parsed by BooleanConverter.
            if (value is string s && (s == "是" || s == "否"))
                return s == "是";
            return base.ConvertFrom(context, culture, value);
        }
    }
}
