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

        /// <summary>Works the program's messages until done says so (or the seconds given pass).</summary>
        public static void Until(Func<bool> done, double seconds = 20)
        {
            var waited = System.Diagnostics.Stopwatch.StartNew();
            while (!done() && waited.Elapsed < TimeSpan.FromSeconds(seconds))
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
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

        /// <summary>Has show open a menu and clicks its item of that caption, until the menu is gone.</summary>
        public static void ClickMenuItem(Action show, string caption)
        {
            var shown = new MenuShown();
            System.Windows.Forms.Application.AddMessageFilter(shown);
            show();
            ShownWindows.Until(() => shown.Menu != null);
            System.Windows.Forms.Application.RemoveMessageFilter(shown);
            var item = shown.Menu.Items.Cast<System.Windows.Forms.ToolStripItem>().First(i => i.Text == caption).Bounds;
            Click(shown.Menu, new System.Drawing.Point(item.X + item.Width / 2, item.Y + item.Height / 2));
            ShownWindows.Until(() => shown.Menu.IsDisposed);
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

namespace QuanoVio.Tests
{
    /// <summary>Scanner data in a folder of its own, as a scanner writes it, of the patient 张三 (P001).</summary>
    internal static class ScanData
    {
        /// <summary>A DICOM series of one study (8x8 slices) of the modality given.</summary>
        public static string Series(string dir, string study, int slices, string modality = "CT")
        {
            Directory.CreateDirectory(dir);
            var series = Dicom.DicomUID.Generate().UID;
            for (int n = 0; n < slices; n++)
            {
                var dataset = new Dicom.DicomDataset();
                dataset.Add(Dicom.DicomTag.SOPClassUID, Dicom.DicomUID.CTImageStorage.UID);
                dataset.Add(Dicom.DicomTag.SOPInstanceUID, Dicom.DicomUID.Generate().UID);
                dataset.Add(Dicom.DicomTag.StudyInstanceUID, study);
                dataset.Add(Dicom.DicomTag.SeriesInstanceUID, series);
                dataset.Add(Dicom.DicomTag.Modality, modality);
                dataset.Add(Dicom.DicomTag.PatientName, "Zhang^San");
                dataset.Add(Dicom.DicomTag.PatientID, "P001");
                dataset.Add(Dicom.DicomTag.StudyDate, "20210305");
                dataset.Add(Dicom.DicomTag.StudyTime, "101530");
                dataset.Add(Dicom.DicomTag.InstanceNumber, n + 1);
                dataset.Add(Dicom.DicomTag.ImagePositionPatient, 0m, 0m, (decimal)n);
                dataset.Add(Dicom.DicomTag.PixelSpacing, 0.5m, 0.5m);
                dataset.Add(Dicom.DicomTag.Rows, (ushort)8);
                dataset.Add(Dicom.DicomTag.Columns, (ushort)8);
                dataset.Add(Dicom.DicomTag.BitsAllocated, (ushort)16);
                dataset.Add(Dicom.DicomTag.BitsStored, (ushort)16);
                dataset.Add(Dicom.DicomTag.HighBit, (ushort)15);
                dataset.Add(Dicom.DicomTag.PixelRepresentation, (ushort)1);
                dataset.Add(Dicom.DicomTag.SamplesPerPixel, (ushort)1);
                dataset.Add(Dicom.DicomTag.PhotometricInterpretation, "MONOCHROME2");
                var pixels = Enumerable.Range(0, 64).SelectMany(i => BitConverter.GetBytes((short)(i * 10 + n))).ToArray();
                dataset.AddOrUpdatePixelData(Dicom.DicomVR.OW, new Dicom.IO.Buffer.MemoryByteBuffer(pixels));
                new Dicom.DicomFile(dataset).Save(Path.Combine(dir, (n + 1) + ".dcm"));
            }
            return dir;
        }

        /// <summary>Raw data (8x6 pixels, nz slices) with its header.xml: a cephalogram or a CT volume by its scan type.</summary>
        public static string Raw(string dir, QuanoVio.Interface.DataType.ScsDpc.GeneralScanType scan, int nz)
        {
            Directory.CreateDirectory(dir);
            var header = new QuanoVio.Interface.LvImageFormat.LvImageHeader
            {
                CheckTime = new DateTime(2021, 3, 5, 10, 15, 30),
                ScanType = scan,
                PixelDataType = QuanoVio.Interface.LvImageFormat.LvImageDataType.UnsignedInt16,
                nx = 8, ny = 6, nz = nz, dx = 0.5f, dy = 0.5f, dz = 0.5f,
                DataFiles = { new QuanoVio.Interface.LvImageFormat.LvDataFile { FileName = "single.raw" } }
            };
            header.PatientInfo.PatientName = "张三";
            header.PatientInfo.PatientUID = "P001";
            header.PatientInfo.PatientIsMale = true;
            using (var stream = File.Create(Path.Combine(dir, "header.xml"))) new System.Xml.Serialization.XmlSerializer(header.GetType()).Serialize(stream, header);
            using (var writer = new BinaryWriter(File.Create(Path.Combine(dir, "single.raw"))))
                for (int i = 0; i < 48 * nz; i++) writer.Write((ushort)(1000 + i * 20));
            return dir;
        }
    }
}
