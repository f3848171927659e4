// Stands in for the Qiniu SDK's BucketManager (object storage, not served): stat (with the size), delete and list
// on this machine's storage folder. A missing object answers 404.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Qiniu.Http;
using Qiniu.Util;

namespace Qiniu.Storage
{
    public class BucketManager
    {
        public BucketManager(Mac mac, Config config)
        {
        }

        public StatResult Stat(string bucket, string key)
        {
            var path = LocalStorage.ObjectPath(bucket, key);
            return File.Exists(path)
                ? new StatResult { Code = 200, Result = new FileDesc { Fsize = new FileInfo(path).Length } }
                : new StatResult { Code = 404 };
        }

        public HttpResult Delete(string bucket, string key)
        {
            var path = LocalStorage.ObjectPath(bucket, key);
            if (!File.Exists(path))
            {
                return new HttpResult { Code = 404 };
            }
            File.Delete(path);
            return new HttpResult { Code = 200 };
        }

        /// <summary>
        /// Keys under the prefix at every depth, in ordinal order, after the marker (the last key of
        /// the page before), at most limit of them, and the marker of the next page (empty after the
        /// last). Keys are not grouped by the delimiter.
        /// </summary>
        public ListResult ListFiles(string bucket, string prefix, string marker, int limit, string delimiter)
        {
            var folder = LocalStorage.BucketPath(bucket);
            var files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*", SearchOption.AllDirectories) : new string[0];
            var items = files
                .Select(f => new ListItem { Key = f.Substring(folder.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/') })
                .Where(i => i.Key.StartsWith(prefix ?? "", StringComparison.Ordinal) && string.CompareOrdinal(i.Key, marker ?? "") > 0)
                .OrderBy(i => i.Key, StringComparer.Ordinal)
                .ToList();
            var page = items.Take(limit).ToList();
            var next = items.Count > limit ? page.Last().Key : "";
            return new ListResult { Code = 200, Result = new ListInfo { Items = page, Marker = next } };
        }
    }

    public class StatResult : HttpResult
    {
        public FileDesc Result { get; set; }
    }

    public class FileDesc
    {
        public long Fsize { get; set; }
    }

    public class ListResult : HttpResult
    {
        public ListInfo Result { get; set; }
    }

    public class ListInfo
    {
        public List<ListItem> Items { get; set; }
        public string Marker { get; set; }
    }

    public class ListItem
    {
        public string Key { get; set; }
    }
}
