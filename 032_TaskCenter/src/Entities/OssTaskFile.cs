/*
 * Plain data for one file or cloud prefix inside an OssTask: the local Path, the object key
 * CloudFullPath, per-file status and progress, and the request settings. OssFileHelper casts
 * OssClient to AliOss to read the keys and bucket, so a file passed to it must carry an AliOss
 * instance.
 */
using System.Collections.Generic;

namespace TaskCenter.Entities
{
    public class OssTaskFile
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
        public bool IsDirectory { get; set; }
        public string CloudFullPath { get; set; }
        public FileStatusEnum Status { get; set; }
        public OssRequest OssClient { get; set; } = new OssRequest();

        public long Total { get; set; }
        public long Current { get; set; }

        public string Result { get; set; }

        public Dictionary<string, string> CacheInfo { get; set; }
    }

    public class OssRequest
    {
        public RequestType RequestType { get; set; }
        public string Endpoint { get; set; }
        public Dictionary<string, string> QueryPara { get; set; }
        public Dictionary<string, string> FormPara { get; set; }
    }

    public class AliOss : OssRequest
    {
        public string AccessKeyId { get; set; }
        public string AccessKeySecret { get; set; }
        public string BucketName { get; set; }
    }
}
