// Stands in for the Aliyun OSS SDK's result classes (object storage, not served): what OssClient
// hands back to the program.
using System;
using System.Collections.Generic;
using System.IO;

namespace Aliyun.OSS
{
    public class OssObject
    {
        internal OssObject(string key, Stream content)
        {
            Key = key;
            Content = content;
        }

        public string Key { get; }
        public Stream Content { get; }
    }

    public class ObjectMetadata
    {
        public long ContentLength { get; set; }
    }

    public class OssObjectSummary
    {
        public string Key { get; set; }
        public long Size { get; set; }
    }

    public class ObjectListing
    {
        public IEnumerable<OssObjectSummary> ObjectSummaries { get; set; }
        public bool IsTruncated { get; set; }
        public string NextMarker { get; set; }
    }

    public class InitiateMultipartUploadResult
    {
        public string UploadId { get; set; }
    }

    public class PartETag
    {
        public PartETag(int partNumber, string eTag)
        {
            PartNumber = partNumber;
            ETag = eTag;
        }

        public int PartNumber { get; }
        public string ETag { get; }
    }

    public class UploadPartResult
    {
        public PartETag PartETag { get; set; }
    }

    public class CompleteMultipartUploadResult
    {
        public string BucketName { get; set; }
        public string Key { get; set; }
        public string ETag { get; set; }
    }

    public class StreamTransferProgressArgs : EventArgs
    {
        public StreamTransferProgressArgs(long transferredBytes, long totalBytes)
        {
            TransferredBytes = transferredBytes;
            TotalBytes = totalBytes;
        }

        public long TransferredBytes { get; }
        public long TotalBytes { get; }
    }
}
