// Stands in for the Qiniu SDK's ResumableUploader and ResumeHelper (object storage, not served):
// the data goes in blocks of the configured chunk size to a partial file, and becomes the object
// when all of it is in. An upload whose record file names the same bucket, key and size resumes
// after the blocks already stored.
using System;
using System.IO;
using Newtonsoft.Json;
using Qiniu.Http;

namespace Qiniu.Storage
{
    public class ResumableUploader
    {
        private readonly Config config;

        public ResumableUploader(Config config)
        {
            this.config = config;
        }

        public HttpResult UploadFile(string localFile, string key, string token, PutExtra putExtra)
        {
            using (var data = File.OpenRead(localFile))
            {
                return UploadStream(data, key, token, putExtra);
            }
        }

        public HttpResult UploadStream(Stream stream, string key, string token, PutExtra putExtra)
        {
            var policy = JsonConvert.DeserializeObject<PutPolicy>(Util.Auth.PolicyOf(token));
            if (policy.Deadline < DateTimeOffset.UtcNow.ToUnixTimeSeconds())
            {
                return new HttpResult { Code = 401 };
            }
            var bucket = policy.Scope.Split(':')[0];
            var partial = LocalStorage.UploadPath(bucket, key);
            var record = putExtra?.ResumeRecordFile;
            var upload = bucket + "/" + key + " " + (stream.CanSeek ? stream.Length - stream.Position : -1);
            long offset = 0;
            if (record != null && File.Exists(record) && File.Exists(partial) && File.ReadAllText(record) == upload)
            {
                offset = new FileInfo(partial).Length;
                stream.Seek(offset, SeekOrigin.Current);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(partial));
            using (var output = new FileStream(partial, offset > 0 ? FileMode.Append : FileMode.Create))
            {
                if (record != null)
                {
                    File.WriteAllText(record, upload);
                }
                var block = new byte[(int)config.ChunkSize * 1024];
                int read;
                while ((read = stream.Read(block, 0, block.Length)) > 0)
                {
                    output.Write(block, 0, read);
                    output.Flush();
                }
            }
            var target = LocalStorage.ObjectPath(bucket, key);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Delete(target);
            File.Move(partial, target);
            if (record != null)
            {
                File.Delete(record);
            }
            return new HttpResult { Code = 200 };
        }
    }

    public static class ResumeHelper
    {
        /// <summary>A record file name of its own for each local file and key.</summary>
        public static string GetDefaultRecordKey(string localFile, string key)
        {
            return Path.Combine(Path.GetTempPath(), "qiniu-" + Util.Auth.Hash(localFile + ":" + key) + ".progress");
        }
    }
}
