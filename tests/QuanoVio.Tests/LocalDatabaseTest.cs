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
}
