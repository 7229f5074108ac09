/*
 * Lets a property grid show a property as a fixed drop-down list. The nested converter reads the
 * wrapper currently stored in the edited property to supply the list, and displays the wrapper as
 * its selected name. When the user picks an entry, the converter writes the name back into that
 * same wrapper and creates a new wrapper only when none is stored.
 */
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;

namespace UCDraw
{
    /// <summary>A name chosen in the property grid from DropdownNames; ToString gives the chosen name.</summary>
    [TypeConverter(typeof(DropdownConverter))]
    public class DropdownPropertyWrapper
    {
        /// <summary>
        /// Kept out of XML, so the chosen name is serialized but the list is not.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<string> DropdownNames { get; set; } = new List<string>();

        public string SelectedName { get; set; }

        public override string ToString() => SelectedName ?? string.Empty;

        internal class DropdownConverter : StringConverter
        {
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

            /// <summary>
            /// Exclusive: the grid accepts only the listed values and no free text.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                return new StandardValuesCollection(Current(context)?.DropdownNames?.ToList() ?? new List<string>());
            }

            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) => destinationType == typeof(string);

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                return value?.ToString() ?? string.Empty;
            }

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                var wrapper = Current(context) ?? new DropdownPropertyWrapper();
                // A value that is not a string sets SelectedName to null.
                wrapper.SelectedName = value as string;
                return wrapper;
            }

            private static DropdownPropertyWrapper Current(ITypeDescriptorContext context)
            {
                // Null when there is no edited instance or when the property holds no wrapper.
                return context?.Instance == null ? null : context.PropertyDescriptor?.GetValue(context.Instance) as DropdownPropertyWrapper;
            }
        }
    }
}
