/*
 * Builds a navigable tree of marks from flat backslash-separated paths and renders thumbnail
 * images for them. Items holds the real nodes: one document node plus library nodes whose paths
 * come from EltaVikXY. GenerateNodes copies them into Nodes and adds MarkVirtualNode placeholders
 * for path prefixes that have no real item. GetRoots, GetChildren and GetParent then walk the tree
 * purely by comparing path segments. Static helpers fetch CRLF-separated names into StringBuilder
 * buffers and draw marks into bitmaps through a device context, and MarkItemRenderer paints each
 * MarkItem as a framed image with its name below.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BrightIdeasSoftware;
using EltaVikDrawLib;

namespace UCDraw.Editor
{
    /// <summary>
    /// A node's place in the tree is held only in its PathEx segments, so every relation test
    /// compares segments by position and no node keeps a parent reference.
    /// </summary>
    public abstract class MarkBaseNode
    {
        private string _path;

        public string Path
        {
            get { return _path; }
            set
            {
                _path = value;
                PathEx.Clear();
                // Empty entries are dropped, so "A\\B\" gives ["A","B"] and Level 2. Assigning
                // PathEx directly instead leaves _path unchanged.
                PathEx.AddRange(value.Split(["\\"], StringSplitOptions.RemoveEmptyEntries));
            }
        }

        public string Name
        {
            get
            {
                if (PathEx.Count  > 0)
                {
                    return PathEx.Last();
                }

                return string.Empty;
            }
        }

        public int Level
        {
            get { return PathEx.Count; }
        }

        public string GetPathByLevel(int level)
        {
            // Take stops at the end of the list, so for "A\B\C" level 2 gives "A\B" and level 5
            // gives the whole path.
            return string.Join("\\", PathEx.Take(level));
        }

        public bool IsParentOf(MarkBaseNode rhs)
        {
            // A parent is exactly one segment shorter and matches every shared segment. "A\B" is
            // the parent of "A\B\C" but not of "A\B\C\D" or "A\X\C". The string == comparison is
            // ordinal and case-sensitive.
            if (PathEx.Count == rhs.PathEx.Count -1)
            {
                int n = 0;
                for (int i = 0; i < PathEx.Count; i++)
                {
                    if (PathEx[i] == rhs.PathEx[i])
                    {
                        n++;
                    }
                }
                return n == PathEx.Count;
            }

            return false;
        }

        public bool IsChildOf(MarkBaseNode rhs)
        {
            return rhs.IsParentOf(this);
        }

        public bool IsAncestorOf(MarkBaseNode rhs)
        {
            // An ancestor must be strictly shorter, so a node is never its own ancestor. A Level 0
            // node passes for every longer path because the loop runs zero times.
            if (PathEx.Count < rhs.PathEx.Count)
            {
                int n = 0;
                for (int i = 0; i < PathEx.Count; i++)
                {
                    if (PathEx[i] == rhs.PathEx[i])
                    {
                        n++;
                    }
                }
                return n == PathEx.Count;
            }

            return false;
        }

        public bool IsPosterityOf(MarkBaseNode rhs)
        {
            return rhs.IsAncestorOf(this);
        }

        public List<string> PathEx { get; set; } = new List<string>();
    }

    public class MarkVirtualNode : MarkBaseNode
    {

    }

    public class MarkItemNode : MarkBaseNode
    {
        public override string ToString()
        {
            return $"{Path}: {Marks.Count}";
        }

        public List<MarkItem> Marks { get; set; } = new();
    }

    public class MarkLibraryNode : MarkItemNode
    {
    }

    public class MarkDocumentNode : MarkItemNode
    {
    }

    public class MarkLibrary
    {
        /// <summary>
        /// Nodes is derived from Items and stays stale until GenerateNodes runs again.
        /// </summary>
        public List<MarkItemNode> Items { get; set; } = new List<MarkItemNode>();
        public List<MarkBaseNode> Nodes { get; set; } = new List<MarkBaseNode>();

        public bool Empty { get { return Items.Count == 0; } }

        /// <summary>
        /// Roots come first in Nodes, followed by each root's descendants in the depth-first order
        /// that find returns them.
        /// </summary>
        public void GenerateNodes()
        {
            Nodes.Clear();
            var roots = GenerateRoots();
            Nodes.AddRange(roots);

            var allNodes = roots.SelectMany(r => find(r));
            Nodes.AddRange(allNodes);
        }

        public IEnumerable<MarkBaseNode> GetRoots()
        {
            var roots = new List<MarkBaseNode>();
            // Document nodes are included at any level, but virtual and library nodes only at
            // level 1.
            roots.AddRange(Nodes.OfType<MarkDocumentNode>());
            roots.AddRange(Nodes.OfType<MarkVirtualNode>().Where(r => r.Level == 1));
            roots.AddRange(Nodes.OfType<MarkLibraryNode>().Where(r => r.Level == 1));
            return roots;
        }

        /// <summary>
        /// The iterator is lazy, so changing Nodes while enumerating the result throws.
        /// </summary>
        public IEnumerable<MarkBaseNode> GetChildren(MarkBaseNode parent)
        {
            foreach (var item in Nodes)
            {
                if(item.IsChildOf(parent))
                    yield return item;
            }
        }

        /// <summary>
        /// Returns the first match in Nodes, or null when no node is one segment shorter with a
        /// matching prefix.
        /// </summary>
        public MarkBaseNode? GetParent(MarkBaseNode child)
        {
            foreach (var item in Nodes)
            {
                if (item.IsParentOf(child))
                    return item;
            }
            return null;
        }

        private List<MarkBaseNode> GenerateRoots()
        {
            List<MarkBaseNode> roots = new List<MarkBaseNode>();

            roots.AddRange(Items.OfType<MarkDocumentNode>());

            // Keeps non-document items that have no direct parent among Items. The query is lazy
            // and is re-evaluated in each use below.
            var normalNodes = Items.Where(r => r is not MarkDocumentNode).Where(r => !Items.Any(k => k.IsParentOf(r)));

            // Deeper orphans whose first segment has no level-1 item share one virtual root per
            // distinct first segment. For example, items "A\B\C" and "A\D\E" with no "A" item
            // produce a single virtual "A".
            roots.AddRange(
                normalNodes.Where(r => r.PathEx.Count != 1)
                    .Where(r => !Items.Any(k => k.Level == 1 && k.IsAncestorOf(r)))
                    .Select(r => r.PathEx[0])
                    .Distinct()
                    .Select(r => new MarkVirtualNode() { Path = r }));
            // Single-segment items are roots themselves.
            roots.AddRange(normalNodes.Where(r => r.PathEx.Count == 1));
            return roots;
        }

        /// <summary>
        /// Returns all descendants of node: real direct children plus virtual nodes for next-level
        /// prefixes that no real child covers, then recurses into each target. For node "A" with
        /// items "A\X" and "A\B\C": "A\X" is a child, a virtual "A\B" is created for "A\B\C", and
        /// the recursion on "A\B" adds "A\B\C".
        /// </summary>
        private List<MarkBaseNode> find(MarkBaseNode node)
        {
            List<MarkBaseNode> targets = new List<MarkBaseNode>();
            var matched = Items.Where(r => r.IsPosterityOf(node));

            targets.AddRange(matched
                .Where(r => !r.IsChildOf(node))
                .Where(r => !matched.Any(k => k.IsChildOf(node) && k.IsAncestorOf(r)))
                .Select(r => r.GetPathByLevel(node.Level + 1))
                .Distinct()
                .Select(r => new MarkVirtualNode() { Path = r })
                .ToList());

            targets.AddRange(matched.Where(r => r.IsChildOf(node))
                .ToList());

            // Each recursion goes one segment deeper and Items is finite, so the recursion ends.
            var newTargets = targets.SelectMany(r => find(r)).ToList();
            targets.AddRange(newTargets);

            return targets;
        }

        /// <summary>
        /// This cache is shared by every caller and filled only while it is empty. If the fetch
        /// yields nothing, it is retried on the next call.
        /// </summary>
        private static MarkLibrary _defaultMarkLibrary = new MarkLibrary();

        public static List<MarkItem> GetDocumentMarks(EltaVikDrawLib.EltaVikXY geo)
        {
            var documentMarks = new List<MarkItem>();
            if (geo != null)
            {
                // Both buffers receive CRLF-separated lists filled in by MarkLoopName.
                var strLoopName = new StringBuilder(65535);
                var strKeyWordOfLoopName = new StringBuilder(65535);
                if (geo.MarkLoopName(strLoopName, strKeyWordOfLoopName))
                {
                    var names = strLoopName.ToString()
                        .Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    var keywords = strKeyWordOfLoopName.ToString()
                        .Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                    // Entries are paired by index: Id comes from names and the displayed Name from
                    // keywords. If the counts differ, no marks are returned.
                    if (names.Length == keywords.Length)
                    {
                        for (int i = 0; i < names.Length; i++)
                        {
                            var item = new DocumentMarkItem() { Name = keywords[i], Id = names[i] };
                            documentMarks.Add(item);
                        }
                    }
                }
            }

            return documentMarks;
        }

        public static MarkLibrary GetMarkLibrary(EltaVikDrawLib.EltaVikXY geo)
        {
            var library = new MarkLibrary();
            // The document node has a single-segment path, so it sits at level 1. The library
            // items that follow are the same objects held in the cached default library.
            library.Items.Add(new MarkDocumentNode
                {Path = "当前文件符号", Marks = GetDocumentMarks(geo)});
            library.Items.AddRange(GetDefaultLibrary().Items);
            return library;
        }

        public static MarkLibrary GetDefaultLibrary()
        {
            if (_defaultMarkLibrary.Empty)
            {
                var strName = new StringBuilder(65535);
                if (EltaVikDrawLib.EltaVikXY.MarkLibraryLoopName(strName))
                {
                    var pathes = strName.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var path in pathes)
                    {
                        var item = new MarkLibraryNode() { Path = path };
                        _defaultMarkLibrary.Items.Add(item);
                    }
                }
            }

            return _defaultMarkLibrary;
        }

        public static void GenerateDocumentImage(IEnumerable<MarkItem> marks, EltaVikDrawLib.EltaVikXY geo, int width = 50, int height = 50)
        {
            if (geo != null)
            {
                foreach (var mark in marks)
                {
                    // The bitmap is width by height pixels, tagged as 192 dpi. The drawing call
                    // receives the pixel size.
                    var dpi = 192f;
                    var scale = dpi / 96;

                    var cx = width;
                    var cy = height;

                    Bitmap bitmap =
                        new Bitmap(cx, cy, PixelFormat.Format32bppPArgb);

                    bitmap.SetResolution(dpi, dpi);
                    Graphics graphics = Graphics.FromImage(bitmap);

                    // GetHdc locks the Graphics until ReleaseHdc. An image is assigned only when
                    // drawing succeeded; otherwise mark.Image keeps its previous value.
                    var drawn = geo.MarkDrawByName(mark.Id, graphics.GetHdc(), cx, cy);
                    graphics.ReleaseHdc();
                    if (drawn)
                    {
                        mark.Image = bitmap;
                    }
                }
            }
        }

        /// <summary>
        /// Draws each mark at a fixed 50x50 size in the default pixel format, using the static
        /// library call, which needs no document.
        /// </summary>
        public static void GenerateLibraryImage(IEnumerable<MarkItem> marks)
        {
            foreach (var mark in marks)
            {
                var cx = 50;
                var cy = 50;
                Bitmap bitmap =
                    new Bitmap(cx, cy);
                Graphics graphics = Graphics.FromImage(bitmap);

                var drawn = EltaVikDrawLib.EltaVikXY.MarkLibraryDrawByName(mark.Id, graphics.GetHdc(), cx, cy);
                graphics.ReleaseHdc();
                if (drawn)
                {
                    mark.Image = bitmap;
                }
            }
        }
    }

    class MarkItemRenderer : BaseRenderer
    {
        public override bool RenderItem(DrawListViewItemEventArgs e, Graphics g, Rectangle r, object x)
        {
            var res = base.RenderItem(e, g, r, x);
            if (x is MarkItem node)
            {
                if (e.Item.Selected)
                {
                    g.FillRectangle(Brushes.LightGray, r);
                }

                var deltaW = 30;
                var deltaH = 30;
                // The image square's side is the smaller of the width and height, each reduced by
                // 30. A 100x120 cell gives w=70, centred at the top, with the frame inset 2 px and
                // the image 4 px. The name goes in the band below w.
                var w = Math.Min(r.Width - deltaW, r.Height - deltaH);
                var rect = new Rectangle(r.Left + ((r.Width - w) / 2), r.Top, w, w);
                rect.Inflate(-2, -2);
                var rect2 = rect;
                rect2.Inflate(-2, -2);

                g.DrawImage(node.Image, rect2);
                g.DrawRectangle(Pens.Black, rect);

                StringFormat stringFormat = new StringFormat();
                stringFormat.LineAlignment = StringAlignment.Near;
                stringFormat.Alignment = StringAlignment.Center;

                g.DrawString(node.Name, Font, Brushes.Black,
                    new Rectangle(r.Left, r.Top + w, r.Width, r.Height - w), stringFormat);


                // Returning true marks the item as drawn here. Objects that are not a MarkItem
                // keep the base renderer's result.
                return true;
            }

            return res;
        }
    }
}
