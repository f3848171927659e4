using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QuanoVio.CephPro.Utility.HttpHelper;
using Xunit;

namespace QuanoVio.Tests
{
    // 024's upload to the AI service and download from the cloud server, against the server stand-in.
    [Collection(ServerCollection.Name)]
    public class HttpHelperTests : IDisposable
    {
        private readonly ServerFixture server;
        // The callers put the picture they upload in the program's Temp folder, where the chunks go too.
        private readonly string temp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp");
        private readonly string name = Guid.NewGuid().ToString("N");

        public HttpHelperTests(ServerFixture server)
        {
            this.server = server;
            Directory.CreateDirectory(temp);
        }

        public void Dispose()
        {
            foreach (var file in Directory.GetFiles(temp, name + "*")) File.Delete(file);
        }

        // A 600 x 400 bitmap file of 720 KB: two chunks of 512 KB.
        private string Picture(Color color)
        {
            var path = Path.Combine(temp, name + ".bmp");
            using (var bitmap = new Bitmap(600, 400, PixelFormat.Format24bppRgb))
            {
                using (var g = Graphics.FromImage(bitmap)) g.Clear(color);
                bitmap.Save(path, ImageFormat.Bmp);
            }
            return path;
        }

        private static string Md5(byte[] data) => BitConverter.ToString(MD5.Create().ComputeHash(data)).Replace("-", "").ToLowerInvariant();

        private string Url => server.BaseUrl + "ai/GetClassifyResult";

        [Fact]
        public void PictureIsUploadedInChunksAndClassifiedUnderItsHash()
        {
            var path = Picture(Color.Gray);

            var response = UploadFileHelper.SplitFile(Url, path, null);

            Assert.Equal("success", response.Result);
            Assert.Equal(12, (int)JObject.Parse(response.CephResult)["type"]);
            Assert.Empty(Directory.GetFiles(temp, name + "?"));
            // The server took the joined file's MD5 to be the hash the client named, and keeps its answer under it.
            using (var web = new WebClient())
            {
                var known = JsonConvert.DeserializeObject<CephResponse>(web.DownloadString(server.BaseUrl + "ai/HashResult?hash=" + Md5(File.ReadAllBytes(path))));
                Assert.Equal(("success", response.CephResult), (known.Result, known.CephResult));
            }
        }

        [Fact]
        public void UploadWhoseHashIsNotTheFilesFails()
        {
            var path = Picture(Color.Olive);

            var response = UploadFileHelper.SplitFile(Url, path, Md5(new byte[] { 1, 2, 3 }));

            Assert.Equal("failure", response.Result);
            Assert.Empty(Directory.GetFiles(temp, name + "?"));
        }

        [Fact]
        public void FileIsDownloadedFromTheCloudServer()
        {
            var data = File.ReadAllBytes(Picture(Color.Teal));
            // The cloud server holds what the consultation uploads, under files/.
            using (var web = new WebClient())
                web.UploadFile(server.BaseUrl + "cloud/api/services/app/FileUploader/CephQuestionChunkUploader?guid=" + name +
                               "&fileExtension=.bmp&chunkIndex=1&totalChunk=1", Path.Combine(temp, name + ".bmp"));
            var local = Path.Combine(temp, name + "-copy.bmp");

            Assert.True(DownloadFileHelper.DownloadFile(server.BaseUrl + "cloud/files/" + name + ".bmp", local));
            Assert.Equal(data, File.ReadAllBytes(local));

            // A failed download leaves no file behind, not even an older one.
            Assert.False(DownloadFileHelper.DownloadFile(server.BaseUrl + "cloud/files/missing.bmp", local));
            Assert.False(File.Exists(local));
        }
    }
}
