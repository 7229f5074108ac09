/*
 * Converts enum values to and from text for component-model consumers such as a property grid. A
 * member's DescriptionAttribute text is shown when it has one, and its name is shown otherwise.
 * The enum type saved in the constructor drives both directions: ConvertTo finds the field by the
 * value's member name, and ConvertFrom scans the fields for a matching description before parsing
 * the raw string as a name.
 */
using System;
using System.Globalization;

namespace UCDraw
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    public class EnumTypeConverter : EnumConverter
    {
        private Type enumType;
        public EnumTypeConverter(Type type)
            : base(type)
        {
            enumType = type;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            return destType == typeof(string);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if (value == null)
                return string.Empty;

            // A value with no named member, such as an undefined number, gives a null name, and
            // GetField then throws.
            var fi = enumType.GetField(Enum.GetName(enumType, value));
            var dna = (DescriptionAttribute)Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));
            if (dna != null)
                return dna.Description;
            else
                return value.ToString();
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType)
        {
            return srcType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            foreach (FieldInfo fi in enumType.GetFields())
            {
                var dna = (DescriptionAttribute)Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));
                if ((dna != null) && ((string)value == dna.Description))
                    return Enum.Parse(enumType, fi.Name);
            }
            return Enum.Parse(enumType, (string)value);
        }
    }
}
