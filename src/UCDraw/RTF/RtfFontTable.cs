/*
 * Keeps an RTF font table as a list of fonts, finds fonts by their stored index or by name text,
 * and writes them out as one fonttbl group. The name-based Add overloads give out the next free
 * index and return an existing font that already has the name. Add(RtfFont) and Clone append fonts
 * as given, with no check. Enumeration, copying and removal go straight to the inner list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace UCDraw.RTF
{
    [DebuggerDisplay("Count={ Count }")]
    public class RtfFontTable : RtfElement, ICollection<RtfFont>
    {
        public int Count => fonts.Count;
        public object SyncRoot => null;
        public bool IsSynchronized => false;
        public bool IsReadOnly => false;

        // CONSTRUCTORS
        public RtfFontTable()
            : base()
        {
            this.fonts = new List<RtfFont>();
        }
        public RtfFont this[int fontIndex]
        {
            get
            {
                // The first font whose stored Index matches is returned; the result is null when
                // none matches.
                foreach (RtfFont font in this.fonts)
                {
                    if (font.Index == fontIndex)
                        return font;
                }
                return null;
            }
        }

        /// <summary>
        /// A null name matches a font whose Name is null, because both sides then compare as null.
        /// </summary>
        public RtfFont this[RtfString fontName]
        {
            get
            {
                foreach (RtfFont font in this.fonts)
                {
                    // Names are compared by their text, so an equal name matches whichever RtfString
                    // instance holds it.
                    if (font.Name?.ToString() == fontName?.ToString())
                        return font;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns null both when no font has that index and when the font found has no name.
        /// </summary>
        public RtfString GetFontName(int fontIndex)
        {
            RtfFont font = this[fontIndex];
            if (font != null)
                return font.Name;

            return null;
        }
        // PUBLIC METHODS
        public RtfFont Add(RtfString f)
        {
            // The index after the highest one in use becomes the font index, so a table with
            // fonts 0, 1 and 3 gives the new one index 4, and no index is given out twice.
            return Add(this.fonts.Select(g => g.Index).DefaultIfEmpty(-1).Max() + 1, f, Encoding.Default);
        }
        /// <summary>
        /// Uses the same next-index rule as the overload above, and turns the caller's encoding
        /// into the font's charset.
        /// </summary>
        public RtfFont Add(RtfString f, Encoding encoding)
        {
            return Add(this.fonts.Select(g => g.Index).DefaultIfEmpty(-1).Max() + 1, f, encoding);
        }
        public RtfFont Add(int index, RtfString f, Encoding encoding)
        {
            // If a font with that name exists, it is returned unchanged and the index and
            // encoding are ignored.
            if (this[f] == null)
            {
                RtfFont g = new RtfFont(index, f);
                // A null encoding leaves the charset as the RtfFont constructor set it.
                if (encoding != null)
                {
                    g.Charset = RtfFont.GetCharset(encoding);
                }
                fonts.Add(g);
                return g;
            }
            else
                return this[f];
        }

        /// <summary>
        /// Appends the font as given, with no name or index check, so two fonts can share a name;
        /// the name indexer then returns the earlier one.
        /// </summary>
        public void Add(RtfFont f)
        {
            fonts.Add(f);
        }

        /// <summary>
        /// Removes only the first font with that name text and does nothing when none matches.
        /// </summary>
        public void RemoveByName(RtfString f)
        {
            RtfFont font = this[f];
            if (font != null)
                fonts.Remove(font);
        }

        public bool Remove(RtfFont item)
        {
            return fonts.Remove(item);
        }

        public int IndexOf(RtfString f)
        {
            foreach (RtfFont g in fonts)
            {
                // Returns the font's stored Index, not its position in the list, or -1 when no
                // font has that name.
                if (g.Name?.ToString() == f?.ToString()) return g.Index;
            }
            return -1;
        }

        /// <summary>
        /// Each font goes in its own braces inside the table group, so two fonts give
        /// {\fonttbl{...}{...}} and an empty table gives {\fonttbl}.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("{\\fonttbl");
            foreach (RtfFont f in fonts)
            {
                builder.Append("{" + f.ToString() + "}");
            }
            builder.Append("}");
            return builder.ToString();
        }

        /// <summary>
        /// Each font is cloned and appended through Add(RtfFont), so the copy keeps this table's
        /// order and stored indices without merging names.
        /// </summary>
        public RtfFontTable Clone()
        {
            RtfFontTable dst = new RtfFontTable();
            foreach (RtfFont f in this)
            {
                RtfFont fnew = f.Clone();
                dst.Add(fnew);
            }
            return dst;
        }
        // IEnumerable Members
        public void CopyTo(System.Array array, int index)
        {
            ((ICollection)fonts).CopyTo(array, index);
        }
        /// <summary>
        /// Yields straight from the inner list, so adding or removing fonts while enumerating makes
        /// List&lt;T&gt; throw InvalidOperationException.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            foreach (RtfFont font in fonts)
            {
                yield return font;
            }
        }
        IEnumerator<RtfFont> IEnumerable<RtfFont>.GetEnumerator()
        {
            foreach (RtfFont font in this.fonts)
            {
                yield return font;
            }
        }

        // PRIVATE FIELDS
        private List<RtfFont> fonts;


        // ICollection<RtfFont> Members

        public void Clear()
        {
            this.fonts.Clear();
        }

        public bool Contains(RtfFont itemSearch)
        {
            foreach (RtfFont item in this.fonts)
            {
                // The object casts force a reference comparison, so a clone with the same name and
                // index is not found.
                if ((object)item == (object)itemSearch)
                    return true;
            }
            return false;
        }

        public void CopyTo(RtfFont[] array, int arrayIndex)
        {
            fonts.CopyTo(array, arrayIndex);
        }
    }
}
