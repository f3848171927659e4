// Stands in for the Aliyun OSS SDK's OssClient (object storage, not served). The endpoint given to
// the client names a folder on this machine: a folder path or file:// URI is that folder, and a host
// name (a cloud endpoint) is the folder oss/<host> under the program's folder. Each bucket is a
// subfolder, each object a file under it at its key's '/'-separated path. Keys are kept and
// credentials are not checked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Aliyun.OSS.Common;

namespace Aliyun.OSS
{
    public class OssClient
    {
        private const int BufferSize = 64 * 1024;
        private readonly string root;

        public OssClient(string endpoint, string accessKeyId, string accessKeySecret)
            : this(endpoint, accessKeyId, accessKeySecret, (ClientConfiguration)null)
        {
        }

        public OssClient(string endpoint, string accessKeyId, string accessKeySecret, string securityToken)
            : this(endpoint, accessKeyId, accessKeySecret, (ClientConfiguration)null)
        {
        }

        public OssClient(string endpoint, string accessKeyId, string accessKeySecret, ClientConfiguration configuration)
        {
            if (Uri.TryCreate(endpoint, UriKind.Absolute, out var uri) && uri.IsFile)
            {
                root = uri.LocalPath;
            }
            else
            {
                var host = uri != null ? uri.Host : endpoint;
                root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "oss", host);
            }
        }

        public void PutObject(string bucketName, string key, Stream content)
        {
            var path = ObjectPath(bucketName, key);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var file = File.Create(path))
            {
                content.CopyTo(file);
            }
        }

        public OssObject GetObject(string bucketName, string key)
        {
            return GetObject(new GetObjectRequest(bucketName, key));
        }

        /// <summary>Reads the whole object, reporting progress to the request's handler.</summary>
        public OssObject GetObject(GetObjectRequest getObjectRequest)
        {
            var content = new MemoryStream();
            using (var file = File.OpenRead(ObjectPath(getObjectRequest.BucketName, getObjectRequest.Key)))
            {
                var buffer = new byte[BufferSize];
                int read;
                while ((read = file.Read(buffer, 0, buffer.Length)) > 0)
                {
                    content.Write(buffer, 0, read);
                    getObjectRequest.OnProgress(this, new StreamTransferProgressArgs(content.Length, file.Length));
                }
            }
            content.Position = 0;
            return new OssObject(getObjectRequest.Key, content);
        }

        public bool DoesObjectExist(string bucketName, string key)
        {
            return File.Exists(ObjectPath(bucketName, key));
        }

        public ObjectMetadata GetObjectMetadata(string bucketName, string key)
        {
            return new ObjectMetadata { ContentLength = new FileInfo(ObjectPath(bucketName, key)).Length };
        }

        /// <summary>Deleting an object that does not exist succeeds.</summary>
        public void DeleteObject(string bucketName, string key)
        {
            var path = ObjectPath(bucketName, key);
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Keys under the prefix in ordinal order, after the marker, at most MaxKeys of them;
        /// IsTruncated and NextMarker lead to the next page.
        /// </summary>
        public ObjectListing ListObjects(ListObjectsRequest listObjectsRequest)
        {
            var bucket = BucketPath(listObjectsRequest.BucketName);
            var prefix = listObjectsRequest.Prefix ?? "";
            var marker = listObjectsRequest.Marker ?? "";
            var files = Directory.Exists(bucket) ? Directory.GetFiles(bucket, "*", SearchOption.AllDirectories) : new string[0];
            var matches = files
                .Select(f => new OssObjectSummary
                {
                    Key = f.Substring(bucket.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/'),
                    Size = new FileInfo(f).Length
                })
                .Where(o => o.Key.StartsWith(prefix, StringComparison.Ordinal) && string.CompareOrdinal(o.Key, marker) > 0)
                .OrderBy(o => o.Key, StringComparer.Ordinal)
                .ToList();
            var page = matches.Take(listObjectsRequest.MaxKeys).ToList();
            var listing = new ObjectListing { ObjectSummaries = page, IsTruncated = matches.Count > page.Count };
            listing.NextMarker = listing.IsTruncated ? page.Last().Key : null;
            return listing;
        }

        /// <summary>Starts a multipart upload: its parts are kept in a folder of their own until completed.</summary>
        public InitiateMultipartUploadResult InitiateMultipartUpload(InitiateMultipartUploadRequest initiateMultipartUploadRequest)
        {
            var uploadId = Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(UploadPath(uploadId));
            return new InitiateMultipartUploadResult { UploadId = uploadId };
        }

        /// <summary>Stores PartSize bytes (fewer at the stream's end) read from the stream's position.</summary>
        public UploadPartResult UploadPart(UploadPartRequest uploadPartRequest)
        {
            var path = Path.Combine(UploadPath(uploadPartRequest.UploadId), uploadPartRequest.PartNumber.ToString());
            var buffer = new byte[BufferSize];
            var left = uploadPartRequest.PartSize;
            using (var part = new FileStream(path, FileMode.Create))
            {
                int read;
                while (left > 0 && (read = uploadPartRequest.InputStream.Read(buffer, 0, (int)Math.Min(buffer.Length, left))) > 0)
                {
                    part.Write(buffer, 0, read);
                    left -= read;
                }
            }
            return new UploadPartResult { PartETag = new PartETag(uploadPartRequest.PartNumber, ETag(path)) };
        }

        /// <summary>Joins the listed parts, in the order listed, into the object.</summary>
        public CompleteMultipartUploadResult CompleteMultipartUpload(CompleteMultipartUploadRequest completeMultipartUploadRequest)
        {
            var request = completeMultipartUploadRequest;
            var upload = UploadPath(request.UploadId);
            if (!Directory.Exists(upload))
            {
                throw new InvalidOperationException("No such upload: " + request.UploadId);
            }
            var path = ObjectPath(request.BucketName, request.Key);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var file = File.Create(path))
            {
                foreach (var partETag in request.PartETags)
                {
                    using (var part = File.OpenRead(Path.Combine(upload, partETag.PartNumber.ToString())))
                    {
                        part.CopyTo(file);
                    }
                }
            }
            Directory.Delete(upload, true);
            return new CompleteMultipartUploadResult { BucketName = request.BucketName, Key = request.Key, ETag = ETag(path) };
        }

        public void AbortMultipartUpload(AbortMultipartUploadRequest abortMultipartUploadRequest)
        {
            var upload = UploadPath(abortMultipartUploadRequest.UploadId);
            if (Directory.Exists(upload))
            {
                Directory.Delete(upload, true);
            }
        }

        private string BucketPath(string bucketName)
        {
            return Path.Combine(root, bucketName);
        }

        private string ObjectPath(string bucketName, string key)
        {
            return Path.Combine(BucketPath(bucketName), key.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
        }

        // Bucket names cannot start with a dot, so this folder is in no bucket.
        private string UploadPath(string uploadId)
        {
            return Path.Combine(root, ".multipart", uploadId);
        }

        private static string ETag(string path)
        {
            using (var md5 = MD5.Create())
            using (var file = File.OpenRead(path))
            {
                return BitConverter.ToString(md5.ComputeHash(file)).Replace("-", "");
            }
        }
    }
}
