// Stands in for the Aliyun OSS SDK's request classes (object storage, not served): what the
// program's calls carry to OssClient.
using System;
using System.Collections.Generic;
using System.IO;

namespace Aliyun.OSS
{
    public class GetObjectRequest
    {
        public GetObjectRequest(string bucketName, string key)
        {
            BucketName = bucketName;
            Key = key;
        }

        public string BucketName { get; }
        public string Key { get; }

        public event EventHandler<StreamTransferProgressArgs> StreamTransferProgress;

        internal void OnProgress(object sender, StreamTransferProgressArgs args)
        {
            StreamTransferProgress?.Invoke(sender, args);
        }
    }

    public class ListObjectsRequest
    {
        public ListObjectsRequest(string bucketName)
        {
            BucketName = bucketName;
        }

        public string BucketName { get; }
        public string Prefix { get; set; }
        public string Marker { get; set; }
        public int MaxKeys { get; set; } = 100;
    }

    public class InitiateMultipartUploadRequest
    {
        public InitiateMultipartUploadRequest(string bucketName, string key)
        {
            BucketName = bucketName;
            Key = key;
        }

        public string BucketName { get; }
        public string Key { get; }
    }

    public class UploadPartRequest
    {
        public UploadPartRequest(string bucketName, string key, string uploadId)
        {
            BucketName = bucketName;
            Key = key;
            UploadId = uploadId;
        }

        public string BucketName { get; }
        public string Key { get; }
        public string UploadId { get; }
        public Stream InputStream { get; set; }
        public long PartSize { get; set; }
        public int PartNumber { get; set; }
    }

    public class CompleteMultipartUploadRequest
    {
        public CompleteMultipartUploadRequest(string bucketName, string key, string uploadId)
        {
            BucketName = bucketName;
            Key = key;
            UploadId = uploadId;
        }

        public string BucketName { get; }
        public string Key { get; }
        public string UploadId { get; }
        public List<PartETag> PartETags { get; } = new List<PartETag>();
    }

    public class AbortMultipartUploadRequest
    {
        public AbortMultipartUploadRequest(string bucketName, string key, string uploadId)
        {
            BucketName = bucketName;
            Key = key;
            UploadId = uploadId;
        }

        public string BucketName { get; }
        public string Key { get; }
        public string UploadId { get; }
    }
}
