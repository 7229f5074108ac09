using System.ComponentModel;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using EltaVikDrawLib;

namespace SigmaDrawerElement
{
    // Text form between program and engine: plain XmlSerializer XML (no declaration) of these classes.
    // Element: DrawerElementProperty (ElementType as int, Element with xsi:type="DrawerPoint|DrawerPline|DrawerText|...");
    // element lists: ArrayOfDrawerElementProperty; layer styles: DrawerCurveStyle / DrawerPointStyle; one curve entry: <CurveView xsi:type=...>. Use ToXml<T>/FromXml<T>.
    public class DrawerElementHelp
    {
        private static readonly XmlSerializerNamespaces noNamespaces = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty });

        public static string ToXml<T>(T obj)
        {
            var sb = new StringBuilder();
            using (var writer = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                new XmlSerializer(typeof(T)).Serialize(writer, obj, noNamespaces);
            }
            return sb.ToString();
        }

        public static T FromXml<T>(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        public static string Serialize(DrawerElementProperty property) => ToXml(property);

        /// <summary>Null for an empty string (no element).</summary>
        public static DrawerElementProperty Deserialize(string xml)
        {
            return string.IsNullOrWhiteSpace(xml) ? null : FromXml<DrawerElementProperty>(xml);
        }

        public List<DrawerElementProperty> DeserializeList(string xml)
        {
            return string.IsNullOrWhiteSpace(xml) ? new List<DrawerElementProperty>() : FromXml<List<DrawerElementProperty>>(xml);
        }
    }

    /// <summary>One element with its own point and curve decorations.</summary>
    public class DrawerElementProperty
    {
        private DrawElementType elementType;
        private ElementBase element;

        [XmlIgnore]
        public DrawElementType ElementType
        {
            get => elementType;
            set { elementType = value; if (element != null) element.ElementType = value; }
        }

        [XmlElement("ElementType"), Browsable(false)]
        public int ElementTypeValue { get => (int)elementType; set => ElementType = (DrawElementType)value; }

        public ElementBase Element
        {
            get => element;
            set { element = value; if (value != null) value.ElementType = elementType; }
        }

        public EltaVik.SigmaDrawerStyle.DrawerPointStyle PointStyle { get; set; }

        public EltaVik.SigmaDrawerStyle.DrawerCurveStyle CurveStyle { get; set; }
    }
}
