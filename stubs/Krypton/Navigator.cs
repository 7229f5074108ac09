// Stand-in for Krypton Navigator (not available here): KryptonNavigator on a WinForms Panel showing its selected KryptonPage under a header or a tab strip, members the program calls only.
using System.Collections.ObjectModel;
using System.ComponentModel;
using Krypton.Toolkit;

namespace Krypton.Navigator
{
    /// <summary>
    /// Each enum here carries only the member the program uses, while Krypton's own enums have
    /// more, for example further navigator modes.
    /// </summary>
    public enum NavigatorMode { BarTabGroup, HeaderGroup }

    public enum ButtonDisplay { Hide }

    public enum ButtonDisplayLogic { None }

    public enum MapKryptonPageText { Text }

    public enum PaletteNavButtonSpecStyle { ArrowLeft }

    public enum PopupPageAllow { OnlyCompatibleModes }

    public enum PopupPageElement { Button }

    public enum PopupPagePosition { NearMiddle }

    public class CloseActionEventArgs : EventArgs { }

    public class ButtonSpecNavigator
    {
        public PaletteButtonSpecStyle Type { get; set; }
        public PaletteNavButtonSpecStyle TypeRestricted { get; set; }
        public string UniqueName { get; set; }
    }

    public class NavigatorButton
    {
        public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
        public ButtonDisplay CloseButtonDisplay { get; set; }
        public List<ButtonSpecNavigator> ButtonSpecs { get; } = new List<ButtonSpecNavigator>();
    }

    public class NavigatorHeader
    {
        public HeaderValues HeaderValuesPrimary { get; } = new HeaderValues();
    }

    public class HeaderValues
    {
        public MapKryptonPageText MapHeading { get; set; }
    }

    public class NavigatorPopupPages
    {
        public PopupPageAllow AllowPopupPages { get; set; }
        public PopupPageElement Element { get; set; }
        public PopupPagePosition Position { get; set; }
    }

    public class NavigatorState
    {
        public HeaderGroupState HeaderGroup { get; } = new HeaderGroupState();
    }

    public class HeaderGroupState
    {
        public HeaderState HeaderPrimary { get; } = new HeaderState();
    }

    public class HeaderState
    {
        public PaletteBack Back { get; } = new PaletteBack();
        public PaletteContent Content { get; } = new PaletteContent();
    }

    public class PaletteBack
    {
        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
    }

    public class PaletteContent
    {
        public PaletteContentText ShortText { get; } = new PaletteContentText();
    }

    public class PaletteContentText
    {
        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
        public Font Font { get; set; }
        public PaletteRelativeAlign TextV { get; set; }
    }

    public class KryptonPage : Panel, ISupportInitialize
    {
        private bool lastVisible = true;

        public string TextTitle { get; set; }
        public string TextDescription { get; set; }
        public string ToolTipTitle { get; set; }
        public string UniqueName { get; set; }
        public int Flags { get; set; }
        public Size AutoHiddenSlideSize { get; set; } = new Size(200, 200);

        // Whether the page is asked to show; hidden pages get no tab and are never selected.
        public bool LastVisibleSet
        {
            get => lastVisible;
            set { lastVisible = value; (Parent as KryptonNavigator)?.UpdateView(); }
        }

        public override string Text
        {
            get => base.Text;
            set { base.Text = value; (Parent as KryptonNavigator)?.UpdateView(); }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class KryptonPageCollection : Collection<KryptonPage>
    {
        private readonly KryptonNavigator owner;

        internal KryptonPageCollection(KryptonNavigator owner)
        {
            this.owner = owner;
        }

        public void AddRange(KryptonPage[] pages)
        {
            foreach (var page in pages)
                Add(page);
        }

        protected override void InsertItem(int index, KryptonPage item)
        {
            base.InsertItem(index, item);
            item.Dock = DockStyle.Fill;
            owner.Controls.Add(item);
            owner.UpdateView();
        }

        protected override void RemoveItem(int index)
        {
            owner.Controls.Remove(this[index]);
            base.RemoveItem(index);
            owner.UpdateView();
        }

        protected override void ClearItems()
        {
            foreach (var page in this)
                owner.Controls.Remove(page);
            base.ClearItems();
            owner.UpdateView();
        }
    }

    public class KryptonNavigator : Panel, ISupportInitialize
    {
        private readonly Label header = new Label { Dock = DockStyle.Top, Height = 26, TextAlign = ContentAlignment.MiddleLeft, Visible = false };
        private readonly ToolStrip tabs = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System };
        private NavigatorMode mode = NavigatorMode.BarTabGroup;
        private int selected = -1;
        private bool initializing;

        public KryptonNavigator()
        {
            Pages = new KryptonPageCollection(this);
            Controls.Add(header);
            Controls.Add(tabs);
        }

        public KryptonPageCollection Pages { get; }
        /// <summary>
        /// Button, Header and PopupPages only store what is set on them, so in this stub they
        /// change nothing on screen; Krypton uses them for its close button, button specs, heading
        /// and popup pages.
        /// </summary>
        public NavigatorButton Button { get; } = new NavigatorButton();
        public NavigatorHeader Header { get; } = new NavigatorHeader();
        public NavigatorPopupPages PopupPages { get; } = new NavigatorPopupPages();
        public NavigatorState StateCommon { get; } = new NavigatorState();

        public NavigatorMode NavigatorMode
        {
            get => mode;
            set { mode = value; UpdateView(); }
        }

        public int SelectedIndex
        {
            get => selected;
            set { selected = value; UpdateView(); }
        }

        /// <summary>
        /// SelectedPage is internal in this stub, unlike Krypton's KryptonNavigator, where it is
        /// public.
        /// </summary>
        internal KryptonPage SelectedPage
        {
            get => selected >= 0 && selected < Pages.Count ? Pages[selected] : null;
            set { selected = Pages.IndexOf(value); UpdateView(); }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            UpdateView();
        }

        // Shows the selected page (or the first shown one) filling the navigator, under the header or tabs of the mode.
        internal void UpdateView()
        {
            if (initializing)
                return;
            var shown = Pages.Where(p => p.LastVisibleSet).ToList();
            var page = SelectedPage;
            if (page == null || !page.LastVisibleSet)
            {
                page = shown.FirstOrDefault();
                selected = page == null ? -1 : Pages.IndexOf(page);
            }
            foreach (var p in Pages)
                p.Visible = p == page;

            var state = StateCommon.HeaderGroup.HeaderPrimary;
            header.Visible = mode == NavigatorMode.HeaderGroup;
            header.Text = page?.Text;
            if (!state.Back.Color1.IsEmpty)
                header.BackColor = state.Back.Color1;
            if (!state.Content.ShortText.Color1.IsEmpty)
                header.ForeColor = state.Content.ShortText.Color1;
            if (state.Content.ShortText.Font != null)
                header.Font = state.Content.ShortText.Font;

            tabs.Visible = mode == NavigatorMode.BarTabGroup;
            tabs.Items.Clear();
            foreach (var p in shown)
            {
                var tab = new ToolStripButton(p.Text) { Checked = p == page };
                tab.Click += (s, e) => SelectedPage = p;
                tabs.Items.Add(tab);
            }
            // Docked first, so the page fills what is left below them.
            header.SendToBack();
            tabs.SendToBack();
        }
    }
}
