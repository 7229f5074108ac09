/*
 * Bridges managed code to the Win32 font layout, to property-grid metadata, to the clipboard and
 * to engine string pointers. The read-only marking works per type: a provider registered once for
 * a type wraps the type's existing metadata and, on every request, hands out a descriptor that
 * flags the currently marked property names. Clipboard objects go in and out under a caller-chosen
 * format name.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EltaVikDrawLib
{
    /// <summary>Win32 LOGFONT as a class (edits through a reference reach the owner's font).</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public class LogFont
    {
        public int lfHeight;
        public int lfWidth;
        public int lfEscapement;
        public int lfOrientation;
        public int lfWeight;
        /// <summary>
        /// A bool defaults to a 4-byte BOOL; U1 keeps these as one-byte fields so later offsets
        /// match LOGFONT.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool lfItalic;
        [MarshalAs(UnmanagedType.U1)]
        public bool lfUnderline;
        [MarshalAs(UnmanagedType.U1)]
        public bool lfStrikeOut;
        public byte lfCharSet;
        public byte lfOutPrecision;
        public byte lfClipPrecision;
        public byte lfQuality;
        public byte lfPitchAndFamily;
        /// <summary>
        /// Inline buffer of 32 characters, as LOGFONT's face name; a longer name is cut to fit.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string lfFaceName;
    }

    public static class PropertyHelp
    {
        /// <summary>
        /// One provider per type, added to TypeDescriptor once and kept for the process; its name
        /// set applies to every instance of that type, not only to the object passed in.
        /// </summary>
        private static readonly Dictionary<Type, ReadOnlyProvider> providers = new Dictionary<Type, ReadOnlyProvider>();

        /// <summary>Makes the named property of obj's type read-only (or editable again) in property grids.</summary>
        public static void SetPropertyReadOnly(object obj, string propertyName, bool readOnly)
        {
            var type = obj.GetType();
            if (!providers.TryGetValue(type, out var provider))
            {
                // Wrapping the existing provider keeps all other metadata, as each request falls
                // through to it.
                provider = new ReadOnlyProvider(TypeDescriptor.GetProvider(type));
                TypeDescriptor.AddProvider(provider, type);
                providers[type] = provider;
            }
            // A set, so marking twice or unmarking a name never marked is harmless.
            if (readOnly)
                provider.Names.Add(propertyName);
            else
                provider.Names.Remove(propertyName);
        }

        private class ReadOnlyProvider : TypeDescriptionProvider
        {
            public readonly HashSet<string> Names = new HashSet<string>();

            public ReadOnlyProvider(TypeDescriptionProvider parent) : base(parent)
            {
            }

            public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
            {
                // A fresh descriptor per request shares the live name set, so a change shows the
                // next time a grid reads the properties.
                return new Descriptor(base.GetTypeDescriptor(objectType, instance), Names);
            }
        }

        private class Descriptor : CustomTypeDescriptor
        {
            private readonly HashSet<string> names;

            public Descriptor(ICustomTypeDescriptor parent, HashSet<string> names) : base(parent)
            {
                this.names = names;
            }

            public override PropertyDescriptorCollection GetProperties() => Mark(base.GetProperties());

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) => Mark(base.GetProperties(attributes));

            private PropertyDescriptorCollection Mark(PropertyDescriptorCollection properties)
            {
                // Marked names get a copy of their descriptor carrying ReadOnlyAttribute.Yes; all
                // others pass unchanged.
                return new PropertyDescriptorCollection(properties.Cast<PropertyDescriptor>()
                    .Select(p => names.Contains(p.Name) ? TypeDescriptor.CreateProperty(p.ComponentType, p, ReadOnlyAttribute.Yes) : p)
                    .ToArray());
            }
        }
    }

    /// <summary>Typed objects on the clipboard under a named format.</summary>
    public static class ClipboardHelper
    {
        public static bool Check(string format) => Clipboard.ContainsData(format);

        public static void SaveObjectToClipboard<T>(string format, T obj) => Clipboard.SetData(format, obj);

        /// <summary>
        /// Returns default(T) when the format is absent or holds an object of another type.
        /// </summary>
        public static T LoadObjectFromClipboard<T>(string format) => Clipboard.GetData(format) is T obj ? obj : default(T);
    }

    public static class MarshalHelper
    {
        /// <summary>The UTF-16 string the engine hands over in unmanaged memory (null for IntPtr.Zero).</summary>
        public static string GetString(IntPtr ptr) => ptr == IntPtr.Zero ? null : Marshal.PtrToStringUni(ptr);
    }
}
