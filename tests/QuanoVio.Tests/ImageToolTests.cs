using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuanoVio.CephPro.Utility.ImageTool;
using Xunit;

namespace QuanoVio.Tests
{
    // The image tools (024) as their hosts open them: ImageToolForm from the cloud consultation,
    // MosaicForm2 from the patient screen's image editor.
    public class ImageToolTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "qv-imagetool-" + Guid.NewGuid().ToString("N"));
        readonly string source;

        public ImageToolTests()
        {
            Directory.CreateDirectory(folder);
            source = Path.Combine(folder, "photo.png");
            using (var bitmap = new Bitmap(1200, 900))
            {
                using (var g = Graphics.FromImage(bitmap)) g.Clear(Color.White);
                bitmap.Save(source, ImageFormat.Png);
            }
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        static T Field<T>(Form form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        static void Mouse(Control panel, string method, Point at)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
            Application.DoEvents();
        }

        static Point Center(Control panel) => new Point(panel.Width / 2, panel.Height / 2);

        // Closes the message box the next action shows, from inside its modal loop.
        static void CloseNextMessageBox() => ShownWindows.OnShown<Form>(box => box.Close(), f => !(f is ImageToolForm));

        // Clicks "标注" and places a text at the panel's centre: the first click opens the text
        // box, typing fills it, the second click finishes the note. grow resizes the window first.
        static ImageToolForm TextOnImage(string path, string text, Size grow = default)
        {
            var form = new ImageToolForm();
            form.InitImageNameList(new[] { "photo" }.ToList());
            form.InitCurrentIndex(0, path);
            form.Show();
            form.Size += grow;
            Application.DoEvents();
            var panel = Field<Control>(form, "imgpanel");
            Field<Button>(form, "sbtn_text").PerformClick();
            Mouse(panel, "OnMouseDown", Center(panel));
            Field<TextBox>(form, "memoedit").Text = text;
            Mouse(panel, "OnMouseDown", Center(panel) + new Size(5, 5));
            return form;
        }

        static int RedPixels(Bitmap image, Rectangle area) =>
            (from x in Enumerable.Range(area.X, area.Width) from y in Enumerable.Range(area.Y, area.Height)
             let c = image.GetPixel(x, y) where c.R > 150 && c.G < 100 && c.B < 100 select c).Count();

        [Fact]
        public void TextIsAddedToAnImageAndSaved()
        {
            var saved = Path.Combine(folder, "marked.jpg");
            var form = TextOnImage(source, "QuanoVio");
            form.SendImageWithToolEvent = image => image.Save(saved, ImageFormat.Jpeg);

            CloseNextMessageBox();
            Field<Button>(form, "simpleButton2").PerformClick();

            using (var result = new Bitmap(saved))
            {
                Assert.Equal(new Size(1200, 900), result.Size);
                // The note starts at the clicked point: the image's centre.
                Assert.True(RedPixels(result, new Rectangle(600, 440, 400, 120)) > 50);
                Assert.Equal(0, RedPixels(result, new Rectangle(0, 0, 580, 420)));
            }
        }

        [Fact]
        public void ANoteAddedAfterTheWindowGrowsIsSavedWhereItWasPlaced()
        {
            var form = TextOnImage(source, "QuanoVio", new Size(300, 100));

            // The note starts at the clicked point, the panel's centre: the image's centre.
            using (var result = form.GetFinalResult())
                Assert.True(RedPixels(result, new Rectangle(600, 440, 60, 120)) > 50);
        }

        [Fact]
        public void SendingWithoutAnImageSendsNothing()
        {
            var form = new ImageToolForm();
            form.InitImageNameList(new[] { "photo" }.ToList());
            form.InitCurrentIndex(0, Path.Combine(folder, "missing.png"));
            form.Show();
            Bitmap sent = null;
            form.SendImageWithToolEvent = image => sent = image;

            Field<Button>(form, "simpleButton2").PerformClick();

            Assert.Null(sent);
        }

        [Fact]
        public void UndoRemovesTheLastNote()
        {
            var form = TextOnImage(source, "QuanoVio");

            Field<Button>(form, "sbtn_cancel").PerformClick();

            using (var result = form.GetFinalResult())
                Assert.Equal(0, RedPixels(result, new Rectangle(600, 440, 400, 120)));
        }

        [Fact]
        public void MosaicCoversTheDraggedAreaAndIsSavedToTheTarget()
        {
            var target = Path.Combine(folder, "mosaic.jpg");
            var form = new MosaicForm2(source, target);
            form.Show();
            Application.DoEvents();
            // Mono lays the shown window out a few pixels smaller than its designer size: fit the
            // image to the shown panel again, as the host's window would be.
            form.OpenImageFile(source);
            var panel = Field<Control>(form, "imgpanel");
            Field<Button>(form, "btn_Mosaic").PerformClick();
            Mouse(panel, "OnMouseDown", Center(panel));
            Mouse(panel, "OnMouseUp", Center(panel) + new Size(60, 40));

            Field<Button>(form, "btn_Save").PerformClick();

            Assert.Equal(DialogResult.Yes, form.DialogResult);
            Assert.True(form.isMosaic);
            // The panel shows the image fitted: a panel pixel is `ratio` image pixels.
            var ratio = Math.Max(1200f / panel.Width, 900f / panel.Height);
            using (var result = new Bitmap(target))
            {
                Assert.Equal(Color.FromArgb(255, 0, 0, 0), result.GetPixel(600 + (int)(55 * ratio), 450 + (int)(35 * ratio)));
                Assert.Equal(Color.FromArgb(255, 255, 255, 255), result.GetPixel(590, 440));
                Assert.Equal(Color.FromArgb(255, 255, 255, 255), result.GetPixel(600 + (int)(65 * ratio), 450 + (int)(45 * ratio)));
            }
        }

        [Fact]
        public void MosaicAfterTheWindowGrowsCoversTheDraggedArea()
        {
            var target = Path.Combine(folder, "mosaic.jpg");
            var form = new MosaicForm2(source, target);
            form.Show();
            form.Size += new Size(300, 100);
            Application.DoEvents();
            var panel = Field<Control>(form, "imgpanel");
            Field<Button>(form, "btn_Mosaic").PerformClick();
            Mouse(panel, "OnMouseDown", Center(panel));
            Mouse(panel, "OnMouseUp", Center(panel) + new Size(60, 40));

            Field<Button>(form, "btn_Save").PerformClick();

            // The image is fitted to the grown panel, and its centre stays at the panel's centre.
            var ratio = Math.Max(1200f / panel.Width, 900f / panel.Height);
            using (var result = new Bitmap(target))
            {
                Assert.Equal(Color.FromArgb(255, 0, 0, 0), result.GetPixel(600 + (int)(55 * ratio), 450 + (int)(35 * ratio)));
                Assert.Equal(Color.FromArgb(255, 255, 255, 255), result.GetPixel(590, 440));
            }
        }
    }
}
