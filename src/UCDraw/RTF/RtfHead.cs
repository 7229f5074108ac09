/*
 * Holds the parts of an RTF document header as properties with preset values and writes them in a
 * fixed order through ToString. Control words come first, then the font and color tables, a line
 * break, the generator group, the view kind and a fixed uc1 word. Any property set to null is
 * skipped. Items added to the underlying linked list are not part of that output; only
 * GetElementByType searches them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace UCDraw.RTF
{
    /// <summary>
    /// 定义了rtf的head信息
    /// </summary>
    public class RtfHead : LinkedList<RtfElement>
    {
        private RtfControlDataElement rtfVersion;
        /// <summary>
        /// Built on first read as the rtf word with data 1. Setting it to null only resets it, so
        /// the next read rebuilds the default and ToString always writes a version.
        /// </summary>
        public RtfControlDataElement RtfVersion
        {
            get
            {
                if (rtfVersion == null)
                {
                    rtfVersion = new RtfControlDataElement();
                    rtfVersion.ControlWord = "rtf";
                    rtfVersion.Data = "1";
                }
                return rtfVersion;
            }
            set => rtfVersion = value;
        }
        public RtfControlElement Charset { get; set; } = new RtfControlElement("ansi");
        public RtfControlNumElement DefaultFont { get; set; } = new RtfControlNumElement("ansicpg", 936);
        public RtfControlNumElement DefaultFontIndex { get; set; } = new RtfControlNumElement("deff", 0);
        public RtfControlNumElement DefLang { get; set; } = new RtfControlNumElement("deflang", 1033);
        public RtfControlNumElement DeflangEmb { get; set; } = new RtfControlNumElement("deflangfe", 2052);
        public RtfControlElement FileTable => null;
        public RtfFontTable FontTable { get; set; } = new RtfFontTable();
        public RtfElement StyleSheet => null;
        public RtfElement ListTables => null;
        public RtfElement PgpTable => null;
        public RtfElement RevTable => null;
        public RtfElement RsidTable => null;
        public RtfColorTable ColorTable { get; set; } = new RtfColorTable();
        public RtfControlElementExt Generator { get; set; } = new RtfControlElementExt("generator", " Riched20 10.0.19041");
        public RtfControlNumElement ViewKind { get; set; } = new RtfControlNumElement("viewkind", 4);

        // CONSTRUCTORS
        public RtfHead()
            : base()
        {

        }

        /// <summary>
        /// Matches the exact runtime type, so an element of a derived type is not returned when its
        /// base type is asked for. The first match wins, and the result is null if none matches.
        /// </summary>
        private RtfElement GetElementByType(System.Type type)
        {
            foreach (RtfElement elem in this)
            {
                if (elem.GetType().Equals(type))
                    return elem;
            }
            return null;
        }

        override public string ToString()
        {
            StringBuilder ret = new StringBuilder();
            // The order of these appends is the order of the words in the output. No outer brace
            // is written here.
            ret.Append((this.RtfVersion == null ? string.Empty : this.RtfVersion.ToString()));
            ret.Append((this.Charset == null ? string.Empty : this.Charset.ToString()));
            ret.Append((this.DefaultFont == null ? string.Empty : this.DefaultFont.ToString()));
            ret.Append((this.DefaultFontIndex == null ? string.Empty : this.DefaultFontIndex.ToString()));
            ret.Append((this.DefLang == null ? string.Empty : this.DefLang.ToString()));
            ret.Append((this.DeflangEmb == null ? string.Empty : this.DeflangEmb.ToString()));
            // font tab
            ret.Append((this.FontTable == null ? string.Empty : FontTable.ToString()));
            // color tab
            ret.Append((this.ColorTable == null ? string.Empty : this.ColorTable.ToString()));
            ret.AppendLine();

            // Wrapped in its own braces, so together with the \* prefix it becomes an ignorable
            // destination group.
            if (this.Generator != null)
            {
                ret.Append("{" + this.Generator.ToString() + "}");
            }
            ret.Append((this.ViewKind == null ? string.Empty : this.ViewKind.ToString()));
            // Written every time, with no property to change or drop it.
            ret.Append(new RtfControlElement("uc1").ToString());
            ret.AppendLine();
            return ret.ToString();
        }
    }
}
