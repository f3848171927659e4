using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Common.FileTools;
using MessageCenter;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.DateTimeHelpers;
using QuanoVio.CephNex.Common.Extension;
using QuanoVio.CephNex.Common.Helper;
using Xunit;

namespace QuanoVio.Tests
{
    public class CommonTests
    {
        private static string TempDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "qv-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Serves one request on 127.0.0.1 and hands it to the test.</summary>
        internal static T Serve<T>(Func<HttpListenerContext, string> handle, Func<string, T> call, int status = 200)
        {
            var port = CommonTools.Win32.PortHelper.FindNextAvailableTCPPort(18100);
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            var server = Task.Run(() =>
            {
                var ctx = listener.GetContext();
                var body = Encoding.UTF8.GetBytes(handle(ctx));
                ctx.Response.StatusCode = status;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            });
            try
            {
                return call($"http://127.0.0.1:{port}/");
            }
            finally
            {
                server.Wait(5000);
                listener.Stop();
            }
        }

        [Fact]
        public void HttpGetSendsQueryAndBearerTokenAndReturnsTheBody()
        {
            string query = null, auth = null;
            var body = Serve(ctx => { query = ctx.Request.Url.Query; auth = ctx.Request.Headers["Authorization"]; return "{\"ok\":1}"; },
                url => HttpWebHelper.Get(url + "api/ping", new Dictionary<string, string> { { "key", "v" } }, "tk"));

            Assert.Equal("{\"ok\":1}", body);
            Assert.Equal("?key=v", query);
            Assert.Equal("Bearer tk", auth);
        }

        [Fact]
        public void HttpPostSendsJsonAndReadsTheTypedResult()
        {
            string sent = null;
            var result = Serve(ctx => { sent = new StreamReader(ctx.Request.InputStream).ReadToEnd(); return "{\"Success\":true,\"ResultInfo\":\"done\"}"; },
                url => HttpWebHelper.Post<string>(url + "api/save", "{\"a\":2}").ResultInfo);

            Assert.Equal("{\"a\":2}", sent);
            Assert.Equal("done", result);
        }

        [Fact]
        public void NotAcceptableStatusSendsTheOffLineMessage()
        {
            bool offline = false;
            Messenger.Register(new object(), "OffLine", m => offline = true);

            Serve(ctx => "", url => HttpWebHelper.Get(url), (int)HttpStatusCode.NotAcceptable);

            Assert.True(offline);
        }

        [Fact]
        public void Md5OfAFileIsTheLowercaseHexDigest()
        {
            var file = Path.Combine(TempDir(), "a.txt");
            File.WriteAllText(file, "abc");

            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MD5Helper.MD5File(file));
        }

        [Fact]
        public void PatientAgeCountsWholeYearsAndNeverGoesBelowZero()
        {
            var birth = new DateTime(2010, 6, 15);
            Assert.Equal(3, PatientAgeHelper.CaculateAge(new DateTime(2014, 6, 14), birth));
            Assert.Equal(4, PatientAgeHelper.CaculateAge(new DateTime(2014, 6, 15), birth));
            Assert.Equal(0, PatientAgeHelper.CaculateAge(new DateTime(2009, 1, 1), birth));
            Assert.Equal(0, PatientAgeHelper.CaculateAge(DateTime.Now, null));
        }

        [Fact]
        public void TimestampSecondsAreReadAsUtc()
        {
            Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc).ToLocalTime(), DateTimeSynchronization.GetDateTime(86400));
        }

        [Fact]
        public void LocalSettingsWritesReadsAndClearsSettingsIni()
        {
            var ini = AppDomain.CurrentDomain.BaseDirectory + "settings.ini";
            LocalSettings.ClearSection("CephProUpgrade");
            LocalSettings.Write("CephProUpgrade", "TableIndex", "3");
            LocalSettings.Write("Other", "TableIndex", "9");
            LocalSettings.Write("CephProUpgrade", "TableIndex", "4");

            Assert.Equal("4", LocalSettings.Read("CephProUpgrade", "TableIndex"));
            Assert.Contains("[CephProUpgrade]", File.ReadAllText(ini));

            LocalSettings.ClearSection("CephProUpgrade");
            Assert.Equal("", LocalSettings.Read("CephProUpgrade", "TableIndex"));
            Assert.Equal("9", LocalSettings.Read("Other", "TableIndex"));
        }

        [Fact]
        public void PathHelperSplitsNamesAndJoinsPaths()
        {
            var dir = TempDir();
            var file = Path.Combine(dir, "Photo.Front.JPG");

            Assert.Equal("Photo.Front.JPG", PathHelper.GetFileName(file));
            Assert.Equal("Photo.Front", PathHelper.GetFileNameWithoutExtension(file));
            Assert.Equal("jpg", PathHelper.GetFileExtension(file));
            Assert.Equal("txt", PathHelper.GetFileExtension("README"));
            Assert.Equal("root/a/b.txt", PathHelper.Combine("root\\", "/a/b.txt"));
        }

        [Fact]
        public void DirectoryHelperCreatesFoldersAndNamesTheirParts()
        {
            var dir = Path.Combine(TempDir(), "x", "y") + "/";
            DirectoryHelper.CreateDirectory(dir);

            Assert.True(Directory.Exists(dir));
            Assert.Equal("y", DirectoryHelper.GetLastDirectoryName(dir));
            Assert.Equal("a/b", DirectoryHelper.GetDirectoryByFileName("\\a\\b\\c.png"));
        }

        [Fact]
        public void XmlSettingsFileIsCreatedWithDefaultsWhenMissing()
        {
            var file = Path.Combine(TempDir(), "states.xml");
            var type = typeof(CommonTools.Win32.PortHelper).Assembly.GetType("CommonTools.Xml.XmlOpt");

            var states = (System.Xml.XmlDocument)type.GetField("xDoc").GetValue(Activator.CreateInstance(type, file, "States"));

            Assert.Equal("4", states.SelectSingleNode("States/iBreathTime").InnerText);
        }
    }
}
