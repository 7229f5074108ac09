namespace UCDraw
{
    /// <summary>
    /// 绘图工具基类. Drawer keeps one per DrawToolType and hands it mouse and keys; the default
    /// handlers pass them to the engine's current item, which Start has set to ItemType.
    /// </summary>
    public class DrawTool
    {
        protected Drawer drawer;
        protected DrawToolType toolType = DrawToolType.Default;
        /// <summary>active挡块: End runs its work only after a Start.</summary>
        protected bool active;

        public Cursor ToolCursor { get; set; } = Cursors.Cross;
        public DrawItemType ItemType { get; set; } = DrawItemType.ITEM_DEFAULT;
        public Drawer SigmaDrawer { get => drawer; set => drawer = value; }
        /// <summary>Which operation the item does where several tools share one item; handed on as the item's text.</summary>
        protected string ItemCommand { get; set; }

        protected void Init(DrawToolType type, DrawItemType item, Cursor cursor = null, string command = null)
        {
            toolType = type;
            ItemType = item;
            ToolCursor = cursor ?? Cursors.Cross;
            ItemCommand = command;
        }

        public virtual void Start()
        {
            active = true;
            if (drawer == null)
                return;
            drawer.Geo?.SetItem((int)ItemType);
            // also when null, so a tool without one does not act as the tool before it
            drawer.Geo?.SetItemText(ItemCommand);
            drawer.Cursor = ToolCursor;
            drawer.CommandStart(toolType);
        }

        public virtual void End()
        {
            if (!active)
                return;
            active = false;
            drawer?.CommandFinish(toolType);
        }

        public virtual void OnLButtonDown(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None)
        {
            if (drawArea.Geo == null)
                return;
            drawArea.Capture = true;
            WithHdc(drawArea, hdc => drawArea.Geo.OnLButtonDown(e.X, e.Y, hdc, key));
        }

        public virtual void OnLButtonUp(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None)
        {
            if (drawArea.Geo == null)
                return;
            WithHdc(drawArea, hdc => drawArea.Geo.OnLButtonUp(e.X, e.Y, hdc, key));
            drawArea.ReDraw();
            drawArea.RefreshProperty();
        }

        /// <summary>Returns 0 when nothing was passed on, so callers stop.</summary>
        public virtual int OnMouseMove(Drawer drawArea, MouseEventArgs e)
        {
            if (drawArea.Geo == null)
                return 0;
            int flag = e.Button == MouseButtons.Left ? 1 : 0;
            WithHdc(drawArea, hdc => drawArea.Geo.ItemMouseMove(hdc, e.X, e.Y, flag));
            return 1;
        }

        public virtual void OnMouseDoubleClick(Drawer drawArea, MouseEventArgs e)
        {
            if (drawArea.Geo == null)
                return;
            WithHdc(drawArea, hdc => drawArea.Geo.OnLButtonDblClk(e.X, e.Y, hdc));
            drawArea.ReDraw();
            drawArea.RefreshProperty();
        }

        /// <summary>Keys go to the engine item (Delete, arrows, Enter, Escape). False when there is no document.</summary>
        public virtual bool OnKeyDown(Drawer drawArea, KeyEventArgs e)
        {
            if (drawArea.Geo == null)
                return false;
            drawArea.Geo.OnKeyDown((int)e.KeyCode);
            return true;
        }

        public virtual int OnKeyUp(Drawer drawArea, KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>Menu commands of the item under way: end/confirm/next/fill finish it, close closes it, cancel drops it.</summary>
        public virtual void Execute(string cmdString)
        {
            var geo = drawer?.Geo;
            if (geo == null || string.IsNullOrEmpty(cmdString))
                return;
            switch (cmdString.ToLower())
            {
                case "end": case "confirm": case "next": case "fill":
                    geo.ItemEnd();
                    break;
                case "close":
                    if (geo.ItemEnd())
                        geo.Select_CloseCurve();
                    break;
                case "cancel": case "cancelall":
                    geo.OnKeyDown((int)Keys.Escape);
                    break;
            }
            drawer.ReDraw();
            drawer.RefreshProperty();
        }

        private static void WithHdc(Drawer drawArea, Action<IntPtr> action)
        {
            using (Graphics g = drawArea.CreateGraphics())
            {
                IntPtr hdc = g.GetHdc();
                try { action(hdc); }
                finally { g.ReleaseHdc(hdc); }
            }
        }
    }
}
