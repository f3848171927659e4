using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephPro.Config;
using Xunit;

namespace QuanoVio.Tests
{
    /// <summary>
    /// The back-end stand-in (stubs/Server, built by build.sh), started once for all the test
    /// classes marked [Collection(ServerCollection.Name)]: on a free port of 127.0.0.1, with a temp
    /// data folder and its test routes, and stopped by its own process when they are done.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        /// <summary>The account in the server's appsettings.json.</summary>
        public const string UserId = "d0c70001", UserName = "doctor", Password = "doctor123";

        /// <summary>The server's address, ending in "/".</summary>
        public string BaseUrl { get; }

        private readonly Process process;
        private readonly string dataFolder = Path.Combine(Path.GetTempPath(), "qv-server-" + Guid.NewGuid().ToString("N"));
        private readonly StringBuilder output = new StringBuilder();

        public ServerFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseUrl = $"http://127.0.0.1:{port}/";
            process = Process.Start(new ProcessStartInfo("dotnet",
                $"\"{ServerDll()}\" --urls http://127.0.0.1:{port} --DataFolder \"{dataFolder}\" --TestRoutes=true")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            DataReceivedEventHandler keep = (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.OutputDataReceived += keep;
            process.ErrorDataReceived += keep;
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            var waited = Stopwatch.StartNew();
            while (!Answers())
            {
                if (process.HasExited || waited.Elapsed > TimeSpan.FromSeconds(60))
                {
                    Dispose();
                    throw new InvalidOperationException("The server stand-in did not start:" + Environment.NewLine + output);
                }
                Thread.Sleep(200);
            }
        }

        private static string ServerDll()
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                var dll = Path.Combine(dir.FullName, "stubs", "Server", "bin", "Debug", "Server.dll");
                if (File.Exists(dll)) return dll;
            }
            throw new FileNotFoundException("stubs/Server/bin/Debug/Server.dll is not built (./build.sh builds it)");
        }

        private bool Answers()
        {
            try
            {
                using (var web = new WebClient()) web.DownloadString(BaseUrl + "publicConfigApi/PublicConfig/GetValueData?key=IntranetKey");
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>Points the gateway addresses the program reads from its config at this server.</summary>
        public void UseAsGateway()
        {
            foreach (var type in new[] { typeof(AppConfigHelper), typeof(ServiceApiConfig) })
                foreach (var name in new[] { "BaseUri", "IDS4Uri" })
                    type.GetField(name, BindingFlags.Public | BindingFlags.Static).SetValue(null, BaseUrl);
        }

        /// <summary>An access token from connect/token for an account (the password grant the
        /// program's sign-in uses).</summary>
        public string Token(string userName = UserName, string password = Password)
        {
            using (var web = new WebClient())
            {
                var answer = web.UploadValues(BaseUrl + "connect/token", new NameValueCollection
                {
                    { "grant_type", "password" }, { "client_id", "tordaVan.client" }, { "username", userName }, { "password", password }
                });
                return (string)JObject.Parse(Encoding.UTF8.GetString(answer))["access_token"];
            }
        }

        /// <summary>Has the server push a text message to a user's connections on a hub ("socket"
        /// or "ceph").</summary>
        public void Push(string hub, string userId, string method, string message)
        {
            using (var web = new WebClient())
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                web.UploadString($"{BaseUrl}test/push/{hub}/{userId}/{method}", new JValue(message).ToString(Newtonsoft.Json.Formatting.None));
            }
        }

        /// <summary>Sets a user's membership (test/member), as the gateway's member service answers it;
        /// null removes it.</summary>
        public void SetMember(string userId, JObject member)
        {
            using (var web = new WebClient())
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                web.UploadString($"{BaseUrl}test/member/{userId}", member?.ToString(Newtonsoft.Json.Formatting.None) ?? "");
            }
        }

        /// <summary>A part of what the server keeps in its data folder's store.json, e.g. "codes" (the
        /// SMS codes it could not send, by phone number) or "loginLogs".</summary>
        public JObject Stored(string part)
        {
            if (!File.Exists(Path.Combine(dataFolder, "store.json"))) return new JObject();
            for (var attempt = 0; ; attempt++)
            {
                try
                {
                    return (JObject)JObject.Parse(File.ReadAllText(Path.Combine(dataFolder, "store.json")))[part] ?? new JObject();
                }
                catch (Exception e) when ((e is IOException || e is Newtonsoft.Json.JsonException) && attempt < 20)
                {
                    Thread.Sleep(50);
                }
            }
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.WaitForExit(10000);
            if (Directory.Exists(dataFolder)) Directory.Delete(dataFolder, true);
        }
    }

    [CollectionDefinition(Name)]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
        public const string Name = "Server";
    }
}
