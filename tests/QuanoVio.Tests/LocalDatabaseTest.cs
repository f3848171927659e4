using System;
using System.IO;
using System.Linq;
using QuanoVio.CephNex.Common.Constant;

namespace QuanoVio.Tests
{
    /// <summary>
    /// A test class whose tests each get new local databases (SQLite files in a temp folder, made by
    /// the data layer on first use), signed in as doctor1.
    /// </summary>
    public abstract class LocalDatabaseTest : IDisposable
    {
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "QuanoVioTests", Guid.NewGuid().ToString("N"));

        protected LocalDatabaseTest()
        {
            Directory.CreateDirectory(folder);
            AppDomain.CurrentDomain.SetData("DataDirectory", folder + Path.DirectorySeparatorChar);
            GlobalVariable.InitDataBase = false;
            GlobalVariable.InitLocalDataBase = false;
            GlobalVariable.CerphNexUserId = "doctor1";
            GlobalVariable.CerphNexUserName = "Doctor One";
        }

        public virtual void Dispose()
        {
            // Work the test's code queued on the thread pool (an import's upload check reads its patient) starts
            // while this test's databases are still there: the pool's queue is first in, first out.
            using (var started = new System.Threading.ManualResetEvent(false))
            {
                System.Threading.ThreadPool.QueueUserWorkItem(_ => started.Set());
                started.WaitOne(TimeSpan.FromSeconds(30));
                System.Threading.Thread.Sleep(100);
            }
            // Later code that reads the databases on its first use (static settings) finds the program's own folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", null);
            GlobalVariable.InitDataBase = false;
            GlobalVariable.InitLocalDataBase = false;
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }
    }
}

namespace QuanoVio.Tests
{
    /// <summary>AutoMapper's static Mapper with the profiles the program's start sets, once a process.</summary>
    internal static class ProgramMapper
    {
        static ProgramMapper()
        {
            AutoMapper.Mapper.Initialize(cfg =>
            {
                cfg.AddProfile<QuanoVio.CephPro.DBRecordLib.AutoMapper.CephProMapper>();
                cfg.AddProfile<QuanoVio.CephPro.DBRecordLib.AutoMapper.MeasurementMethodMapper>();
            });
        }

        public static void Ensure()
        {
        }
    }

    /// <summary>The program's windows as the tests meet them.</summary>
    internal static class ShownWindows
    {
        /// <summary>Acts on the next shown window of type T that matches, from inside its modal loop.</summary>
        public static void OnShown<T>(Action<T> act, Func<T, bool> match = null) where T : System.Windows.Forms.Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                var form = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
                if (form == null) return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }
    }

    /// <summary>The X server's mouse, moved and pressed by xdotool as a user's hand: the program gets the press,
    /// the release and Control.MouseButtons between them as from a user.</summary>
    internal static class UserMouse
    {
        /// <summary>Clicks (button 1 left, 3 right) at a point of a control, twice for a double-click.</summary>
        public static void Click(System.Windows.Forms.Control control, System.Drawing.Point at, int button = 1, int clicks = 1)
        {
            var screen = control.PointToScreen(at);
            using (var xdotool = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool",
                $"mousemove {screen.X} {screen.Y} click --repeat {clicks} --delay 80 {button}") { UseShellExecute = false }))
                xdotool.WaitForExit();
        }

        /// <summary>Clicks a control in its middle.</summary>
        public static void Click(System.Windows.Forms.Control control, int button = 1, int clicks = 1) =>
            Click(control, new System.Drawing.Point(control.Width / 2, control.Height / 2), button, clicks);

        /// <summary>Works the program's messages until done says so (or 20 seconds pass).</summary>
        public static void Until(Func<bool> done)
        {
            var waited = System.Diagnostics.Stopwatch.StartNew();
            while (!done() && waited.Elapsed < TimeSpan.FromSeconds(20))
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>Has show open a menu and clicks its item of that caption, until the menu is gone.</summary>
        public static void ClickMenuItem(Action show, string caption)
        {
            var shown = new MenuShown();
            System.Windows.Forms.Application.AddMessageFilter(shown);
            show();
            Until(() => shown.Menu != null);
            System.Windows.Forms.Application.RemoveMessageFilter(shown);
            var item = shown.Menu.Items.Cast<System.Windows.Forms.ToolStripItem>().First(i => i.Text == caption).Bounds;
            Click(shown.Menu, new System.Drawing.Point(item.X + item.Width / 2, item.Y + item.Height / 2));
            Until(() => shown.Menu.IsDisposed);
        }

        /// <summary>Finds the menu shown by its first message.</summary>
        private class MenuShown : System.Windows.Forms.IMessageFilter
        {
            public System.Windows.Forms.ContextMenuStrip Menu;

            public bool PreFilterMessage(ref System.Windows.Forms.Message m)
            {
                Menu = Menu ?? System.Windows.Forms.Control.FromHandle(m.HWnd) as System.Windows.Forms.ContextMenuStrip;
                return false;
            }
        }
    }
}
