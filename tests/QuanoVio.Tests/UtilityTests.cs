using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using QuanoVio.CephPro.Utility;
using Xunit;

namespace QuanoVio.Tests
{
    /// <summary>The image helpers that import and sync call.</summary>
    public class UtilityTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "QuanoVioTests", Guid.NewGuid().ToString("N"));

        public UtilityTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private string NewImage(string name, int width, int height)
        {
            var path = Path.Combine(folder, name);
            using (var image = new Bitmap(width, height))
            {
                image.SetPixel(0, 0, Color.Blue);
                image.Save(path, ImageFormat.Png);
            }
            return path;
        }

        [Fact]
        public void ThumbnailHasTheAskedSizeAndTheSameFileHasTheSameHash()
        {
            var photo = NewImage("photo.png", 1200, 600);
            var thumbnail = Path.Combine(folder, "thumbs", "photo.jpg");

            ImageUtils.GetThumbnailImage(photo, thumbnail);
            using (var image = ImageUtils.ReadImageFile(thumbnail))
            {
                Assert.Equal(new Size(480, 240), image.Size);
            }
            Assert.True(ImageUtils.GetThumbnailImageBySpecifySize(NewImage("tall.png", 300, 2000), Path.Combine(folder, "tall_small.png"), 1000));
            using (var image = ImageUtils.ReadImageFile(Path.Combine(folder, "tall_small.png")))
            {
                Assert.Equal(new Size(150, 1000), image.Size);
            }

            var copy = Path.Combine(folder, "copy.png");
            File.Copy(photo, copy);
            Assert.Equal(ImageUtils.GetHashString(photo), ImageUtils.GetHashString(copy));
            Assert.NotEqual(ImageUtils.GetHashString(photo), ImageUtils.GetHashString(thumbnail));
        }
    }
}
