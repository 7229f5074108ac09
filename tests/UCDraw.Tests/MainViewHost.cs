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
    }
}
