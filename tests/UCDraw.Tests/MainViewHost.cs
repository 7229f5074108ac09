using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EltaVik.UCDraw;
using EltaVikDrawLib;
using Xunit;

namespace UCDraw.Tests
{
    // MainView in a plain host window, as Program.cs joins it, with a temp folder for the files a test writes.
    public abstract class MainViewHost : IDisposable
    {
        protected const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        protected readonly string dir;
        protected readonly Form host = new Form { Width = 900, Height = 700 };
        protected readonly MainView view = new MainView(EltaVikXY.eViewType.viewTypeWorld) { Dock = DockStyle.Fill };

        protected MainViewHost()
        {
            dir = Path.Combine(Path.GetTempPath(), GetType().Name, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            host.Controls.Add(view);
            view.Show();
            host.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            host.Dispose();
            Directory.Delete(dir, true);
        }

        // Writes a map in the engine's text form and opens it in the view.
        protected string OpenMap(string text)
        {
            string map = Path.Combine(dir, "map.kev");
            File.WriteAllText(map, text);
            Assert.True(view.OpenFile(map));
            Application.DoEvents();
            return map;
        }

        protected static object Field(object o, string name) => o.GetType().GetField(name, All).GetValue(o);

        protected static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);

        protected EltaVikXY Geo => view.ViewControl.Geo;
        protected LayerTree Tree => (LayerTree)Field(view, "layerTree");
        protected Drawer Drawer => view.ViewControl.Drawer;

        // A toolbar button or menu item clicked through its own Click hookup.
        protected static void Press(object owner, string item) => ((ToolStripItem)Field(owner, item)).PerformClick();

        // The left button pressed at one map point, moved and let go at another, through the drawer's own handlers.
        protected void Mouse(double x1, double y1, double x2, double y2)
        {
            MouseEventArgs At(double x, double y) => new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(Geo.GetScreenX(x)), (int)Math.Round(Geo.GetScreenY(y)), 0);
            Call(Drawer, "Drawer_MouseDown", Drawer, At(x1, y1));
            Call(Drawer, "Drawer_MouseMove", Drawer, At(x2, y2));
            Call(Drawer, "Drawer_MouseUp", Drawer, At(x2, y2));
        }

        protected void Click(double x, double y) => Mouse(x, y, x, y);

        // Acts on the next shown form that matches, from a timer that keeps ticking inside its modal loop.
        internal static void OnDialog<T>(Func<T, bool> match, Action<T> act) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && match(x));
                if (f == null) return;
                timer.Dispose();
                act(f);
            };
            timer.Start();
        }
    }
}
