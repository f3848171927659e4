// Part of the stand-in for the Qiniu SDK (object storage, not served): where the storage lives on
// this machine. Every bucket is the folder qiniu/<bucket> under the program's folder, and each
// object a file under it at its key's '/'-separated path.
using System;
using System.IO;

namespace Qiniu
{
    internal static class LocalStorage
    {
        public static string Root => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "qiniu");

        public static string BucketPath(string bucket)
        {
            return Path.Combine(Root, bucket);
        }

        public static string ObjectPath(string bucket, string key)
        {
            return Path.Combine(BucketPath(bucket), key.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
        }

        // Bucket names cannot start with a dot, so this folder is in no bucket.
        public static string UploadPath(string bucket, string key)
        {
            return Path.Combine(Root, ".uploads", Util.Auth.Hash(bucket + "/" + key));
        }
    }
}
