// Plain stand-in for the QuanoVio.SmartVPro.IPRS imaging engine's 3D CT view (a renderer): it
// shows the middle transverse slice of the volume it is given, and sends that slice to the report.
// Compiled into the program, as it takes the program's types.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using QuanoVio.Interface.DataType.IPS;
using QuanoVio.SmartVPro.IPRS;

namespace QuanoVio.CephPro.IPRS.MainWindow
{
    public class IPRS3DContainer : UserControl
    {
        private readonly PictureBox view = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Black };

        /// <summary>
        /// The host's handlers: a view's screenshot for the report (the slice, its plane, and
        /// whether it is the original cut), a generated lateral or frontal image saved to a
        /// record, and the screenshot tool.
        /// </summary>
        public Action<Bitmap, VisResliceType, bool> SendReportImageEventHandler;
        public Func<string, string, bool> SaveCTGenerateImageEventHandler;
        public Func<string, string, bool> SaveGenerateOrthoImageEventHandler;
        public Action StartScreenShotEventHandler;

        public IPRS3DContainer()
        {
            var toReport = new Button { Dock = DockStyle.Top, Text = QuanoVio.I18N.I18N._("截图") };
            toReport.Click += (s, e) =>
            {
                if (view.Image != null)
                    SendReportImageEventHandler?.Invoke(new Bitmap(view.Image), VisResliceType.Transverse, true);
            };
            Controls.Add(view);
            Controls.Add(toReport);
        }

        public IPSImageIOArgs Image { get; private set; }

        /// <summary>
        /// The shown slice, grey from the volume's lowest to its highest value in that slice.
        /// </summary>
        public void SetImage(IPSImageIOArgs args)
        {
            Image = args;
            int width = (int)args.ImageSize[0], height = (int)args.ImageSize[1], depth = (int)args.ImageSize[2];
            var slice = new short[width * height];
            Marshal.Copy(IntPtr.Add(args.ImageDataPtr, depth / 2 * width * height * sizeof(short)), slice, 0, slice.Length);
            int min = short.MaxValue, max = short.MinValue;
            foreach (short v in slice)
            {
                min = Math.Min(min, v);
                max = Math.Max(max, v);
            }
            var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    int grey = max > min ? (slice[y * width + x] - min) * 255 / (max - min) : 0;
                    bitmap.SetPixel(x, y, Color.FromArgb(grey, grey, grey));
                }
            view.Image?.Dispose();
            view.Image = bitmap;
        }

        public Bitmap ShownSlice => view.Image as Bitmap;

        public void FormClose()
        {
            view.Image?.Dispose();
            view.Image = null;
            Image = null;
        }
    }
}
