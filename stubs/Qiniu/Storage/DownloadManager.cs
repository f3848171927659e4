// Stands in for the Qiniu SDK's DownloadManager (object storage, not served): a private link to an
// object on the download host. The host is this machine: the first link for a host starts an HTTP
// listener there that serves the storage folder's objects by key (from the first bucket, in
// ordinal order, that holds the key) until the program ends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Qiniu.Util;

namespace Qiniu.Storage
{
    public static class DownloadManager
    {
        private static readonly Dictionary<string, HttpListener> listeners = new Dictionary<string, HttpListener>();

        /// <summary>domain/key?e=deadline, the deadline expireInSeconds from now in Unix seconds.</summary>
        public static string CreatePrivateUrl(Mac mac, string domain, string key, int expireInSeconds)
        {
            Serve(new Uri(domain).GetLeftPart(UriPartial.Authority) + "/");
            var deadline = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + expireInSeconds;
            return domain.TrimEnd('/') + "/" + string.Join("/", key.Split('/').Select(Uri.EscapeDataString)) + "?e=" + deadline;
        }

        private static void Serve(string prefix)
        {
            lock (listeners)
            {
                if (listeners.ContainsKey(prefix))
                {
                    return;
                }
                var listener = new HttpListener();
                listener.Prefixes.Add(prefix);
                listener.Start();
                listeners[prefix] = listener;
                new Thread(() =>
                {
                    while (listener.IsListening)
                    {
                        try
                        {
                            Answer(listener.GetContext());
                        }
                        catch (Exception)
                        {
                            // A client that went away ends only its own request.
                        }
                    }
                }) { IsBackground = true }.Start();
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            var key = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.TrimStart('/'));
            var buckets = Directory.Exists(LocalStorage.Root) ? Directory.GetDirectories(LocalStorage.Root) : new string[0];
            var path = buckets
                .Select(Path.GetFileName)
                .Where(b => !b.StartsWith("."))
                .OrderBy(b => b, StringComparer.Ordinal)
                .Select(b => LocalStorage.ObjectPath(b, key))
                .FirstOrDefault(File.Exists);
            using (var response = context.Response)
            {
                if (path == null)
                {
                    response.StatusCode = 404;
                    return;
                }
                var data = File.ReadAllBytes(path);
                response.ContentLength64 = data.Length;
                response.OutputStream.Write(data, 0, data.Length);
            }
        }
    }
}
