/*
 * Performs the transfers against Alibaba Cloud OSS for one OssTaskFile at a time: multipart upload
 * of a local file in 1 MiB parts, download of every object under a key prefix, and the size lookup
 * OssTask uses for Total. Each method builds its own OssClient from the AliOss endpoint, key pair
 * and bucket carried by the file. Each marks the file Progress at the start and Fail on errors,
 * and adds transferred bytes to the owning task's Current and Speed. A task set to Stop is noticed
 * between parts or objects, and the method then returns false.
 */
using Aliyun.OSS;
using TaskCenter.Entities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace TaskCenter.Util
{
    public static class OssFileHelper
    {

        /// <summary>
        /// Part size for multipart upload: 1 MiB.
        /// </summary>
        private const int EFileSize = 1024 * 1024;

        /// <summary>
        /// 分片上传
        /// </summary>
        /// <param name="ossTaskFile"></param>
        /// <returns></returns>
        public static bool MultipartUpload(Entities.OssTaskFile ossTaskFile, Entities.OssTask ossTask)
        {
            ossTaskFile.Status = Entities.FileStatusEnum.Progress;
            var cancellationToken = new CancellationTokenSource().Token;
            // This cast and the FileInfo below sit outside any try. A file whose OssClient is not
            // an AliOss throws to the caller.
            var cloud = (AliOss)ossTaskFile.OssClient;
            var endpoint = ossTaskFile.OssClient.Endpoint;
            var accessKeyId = cloud.AccessKeyId;
            var accessKeySecret = cloud.AccessKeySecret;
            var client = new OssClient(endpoint, accessKeyId, accessKeySecret);
            var uploadId = "";
            var bucketName = cloud.BucketName;
            var objectKey = ossTaskFile.CloudFullPath;
            var fileToUpload = new FileInfo(ossTaskFile.Path);
            try
            {
                // Starting the multipart upload yields the UploadId that every part and the final
                // complete call must carry. A failure here marks the file Fail.
                var initRequest = new InitiateMultipartUploadRequest(cloud.BucketName, ossTaskFile.CloudFullPath);
                var result = client.InitiateMultipartUpload(initRequest);
                uploadId = result.UploadId;
            }
            catch (Exception)
            {
                ossTaskFile.Status = Entities.FileStatusEnum.Fail;
                return false;
            }
            // Length is read outside the try. Part count is the ceiling of size over part size:
            // 2.5 MiB gives 2 full parts plus 1 remainder part, so 3. An empty file gives 0 parts,
            // so completion is requested with no parts.
            var fileSize = fileToUpload.Length;
            var partSize = EFileSize;
            var partCount = fileSize / partSize;
            if (fileSize % partSize != 0)
            {
                partCount++;
            }
            var partETags = new List<PartETag>();
            try
            {
                // FileShare.ReadWrite lets the file be read while other handles have it open for
                // writing.
                using (var fs = File.Open(fileToUpload.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    for (var i = 0; i < partCount; i++)
                    {
                        // Stop is honoured at each part boundary. The method returns false and the
                        // file status stays Progress.
                        if (ossTask.Status == TaskStatusEnum.Stop)
                        {
                            return false;
                        }
                        if (cancellationToken.IsCancellationRequested)
                        {
                            var abortMPURequest = new AbortMultipartUploadRequest(bucketName, objectKey, uploadId);
                            client.AbortMultipartUpload(abortMPURequest);
                            return false;
                        }
                        // The offset is cast to long before multiplying so large files don't
                        // overflow int. Part 3 (i = 2) starts at byte 2,097,152.
                        var skipBytes = (long)partSize * i;
                        fs.Seek(skipBytes, 0);
                        // The last part takes only the remainder. For a 2.5 MiB file, part 3 is
                        // 524,288 bytes.
                        var size = partSize < (fileSize - skipBytes)
                            ? partSize
                            : (fileSize - skipBytes);
                        // Every part reuses the one open stream, positioned by the Seek above.
                        // PartNumber counts from 1.
                        var uploadPartRequest = new UploadPartRequest(bucketName, objectKey, uploadId)
                        {
                            InputStream = fs,
                            PartSize = size,
                            PartNumber = i + 1
                        };
                        var uploadPartResult = client.UploadPart(uploadPartRequest);
                        // The ETags are kept in upload order because the complete request must
                        // list every part.
                        partETags.Add(uploadPartResult.PartETag);
                        // Current and Speed both grow by the bytes just sent.
                        ossTask.Current += size;
                        ossTask.Speed = ossTask.Speed + size;
                        // Once only the reserved last unit of Total remains, Speed is zeroed.
                        if (ossTask.Total - ossTask.Current <= 1)
                        {
                            ossTask.Speed = 0L;
                        }
                    }
                }
            }
            catch (Exception)
            {
                ossTaskFile.Status = Entities.FileStatusEnum.Fail;
                return false;
            }
            try
            {
                // Completion assembles the parts recorded above. On success the SDK result is
                // stored as JSON in Result.
                var completeMultipartUploadRequest = new CompleteMultipartUploadRequest(bucketName, objectKey, uploadId);
                foreach (var partETag in partETags)
                {
                    completeMultipartUploadRequest.PartETags.Add(partETag);
                }
                var completeMultipartUploadResult = client.CompleteMultipartUpload(completeMultipartUploadRequest);
                ossTaskFile.Status = Entities.FileStatusEnum.Complete;
                ossTaskFile.Result = JsonConvert.SerializeObject(completeMultipartUploadResult);
            }
            catch (Exception)
            {
                ossTaskFile.Status = Entities.FileStatusEnum.Fail;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 下载任务
        /// </summary>
        /// <param name="ossTaskFile"></param>
        /// <returns></returns>
        public static bool DownLoadFile(Entities.OssTaskFile ossTaskFile, Entities.OssTask ossTask)
        {
            // Downloads every object whose key starts with CloudFullPath, listed 1000 keys a page
            // until the listing is no longer truncated. It returns true when the listing is empty.
            ossTaskFile.Status = FileStatusEnum.Progress;
            var isSucc = true;
            try
            {
                var cloud = (AliOss)ossTaskFile.OssClient;
                var cancellationToken = new CancellationTokenSource().Token;
                var client = new OssClient(ossTaskFile.OssClient.Endpoint, cloud.AccessKeyId, cloud.AccessKeySecret);
                var bucket = cloud.BucketName;
                var summaries = ListObjects(client, bucket, ossTaskFile.CloudFullPath);
                if (summaries.Count() > 0)
                {
                    var index = 0;
                    var path = string.Empty;
                    foreach (var objectSummary in summaries)
                    {
                        // Stop is checked before each object, so an object already being written
                        // finishes first. The file status is left unchanged.
                        if (ossTask.Status == TaskStatusEnum.Stop)
                        {
                            return false;
                        }
                        // In directory mode, keys ending in '/' are folder entries with no content
                        // to save.
                        if (ossTaskFile.IsDirectory && objectSummary.Key.EndsWith("/"))
                        {
                            continue;
                        }
                        var getObjectRequest = new GetObjectRequest(bucket, objectSummary.Key);
                        // Each object gets its own client with 2 retries and a 2000 ms connection
                        // timeout, separate from the listing client.
                        var setCon = new Aliyun.OSS.Common.ClientConfiguration();
                        setCon.MaxErrorRetry = 2;
                        setCon.ConnectionTimeout = 2000;
                        var ossClient = new OssClient(ossTaskFile.OssClient.Endpoint, cloud.AccessKeyId, cloud.AccessKeySecret, setCon);
                        var ossObject = ossClient.GetObject(getObjectRequest);
                        var sevpath = "";
                        if (ossTaskFile.IsDirectory)
                        {
                            // Only the last key segment is kept, so every object lands directly in
                            // Path: 'a/b/c.txt' becomes Path + '\c.txt'.
                            var paths = ossObject.Key.Split('/');
                            sevpath = ossTaskFile.Path + "\\" + paths[paths.Length - 1];
                            path = ossTaskFile.Path;
                        }
                        else
                        {
                            sevpath = ossTaskFile.Path;
                            // For a single file, the parent folder of the local path is created.
                            path = Path.GetDirectoryName(Path.GetFullPath(sevpath));
                        }
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        // An existing file is deleted first, so OpenOrCreate starts empty and no
                        // tail of an older, longer file remains.
                        if (File.Exists(sevpath))
                        {
                            File.Delete(sevpath);
                        }
                        using (var requestStream = ossObject.Content)
                        {
                            // Copies in 100 KiB chunks and adds each chunk to the task's Current
                            // and Speed.
                            int bufferSize = 100 * 1024;
                            byte[] buffer = new byte[bufferSize];
                            FileStream fs = File.Open(sevpath, FileMode.OpenOrCreate);
                            int bytesRead = 0;
                            while ((bytesRead = requestStream.Read(buffer, 0, bufferSize)) != 0)
                            {
                                fs.Write(buffer, 0, bytesRead);
                                if (cancellationToken.IsCancellationRequested)
                                {
                                    fs.Close();
                                    fs.Dispose();
                                    DeleteCancelFolder(path);
                                    return false;
                                }
                                ossTask.Current += bytesRead;
                                ossTask.Speed = ossTask.Speed + bytesRead;
                                // Current is held at Total - 1 so the last unit stays for
                                // TaskComplete. For example, Total 1001 after 1000 bytes keeps
                                // Current at 1000 and zeroes Speed; any extra bytes are clamped
                                // the same way.
                                if (ossTask.Total - ossTask.Current <= 1)
                                {
                                    ossTask.Current = (ossTask.Total - 1);
                                    ossTask.Speed = 0L;
                                }
                            }
                            fs.Close();
                        }
                        index++;
                    }
                }
            }
            catch (OperationCanceledException)
            {
                isSucc = false;
                ossTaskFile.Status = Entities.FileStatusEnum.Fail;
            }
            catch (Exception)
            {
                // Any exception from listing, the object request or file I/O yields false with the
                // file marked Fail.
                ossTaskFile.Status = Entities.FileStatusEnum.Fail;
                isSucc = false;
            }
            return isSucc;
        }


        /// <summary>
        /// Every object whose key starts with prefix, listed 1000 keys a page until the listing
        /// is no longer truncated.
        /// </summary>
        private static List<OssObjectSummary> ListObjects(OssClient client, string bucket, string prefix)
        {
            var listObjectsRequest = new ListObjectsRequest(bucket) { MaxKeys = 1000 };
            listObjectsRequest.Prefix = prefix;
            var summaries = new List<OssObjectSummary>();
            ObjectListing result;
            do
            {
                result = client.ListObjects(listObjectsRequest);
                summaries.AddRange(result.ObjectSummaries);
                // NextMarker is carried into the next request, so each page continues after the
                // last key of the previous page.
                listObjectsRequest.Marker = result.NextMarker;
            } while (result.IsTruncated);
            return summaries;
        }

        /// <summary>
        /// 获取oss云上文件大小
        /// </summary>
        /// <param name="ossTaskFile"></param>
        /// <returns></returns>
        public static long GetOssFileSize(Entities.OssTaskFile ossTaskFile)
        {
            // Returns the byte count to add to a task's total. A directory sums every listing page
            // of 1000 objects. On error it returns what was summed so far, or 0, and marks the
            // file as Fail.
            long size = 0;
            try
            {
                var cloud = (AliOss)ossTaskFile.OssClient;
                var cancellationToken = new CancellationTokenSource().Token;
                var client = new OssClient(ossTaskFile.OssClient.Endpoint, cloud.AccessKeyId, cloud.AccessKeySecret);
                var bucket = cloud.BucketName;
                // A directory's size is the sum of every object under the prefix.
                if (ossTaskFile.IsDirectory)
                {
                    var summaries = ListObjects(client, bucket, ossTaskFile.CloudFullPath);
                    if (summaries.Count() > 0)
                    {
                        foreach (var objectSummary in summaries)
                        {
                            size += objectSummary.Size;
                        }
                    }
                }
                else
                {
                    // A single file's size comes from its metadata ContentLength, with no listing.
                    var meta = client.GetObjectMetadata(bucket, ossTaskFile.CloudFullPath);
                    return meta.ContentLength;
                }
            }
            catch (Exception)
            {
                ossTaskFile.Status = Entities.FileStatusEnum.Fail;
            }
            return size;
        }

        private static void DeleteCancelFolder(string cancelPath)
        {
            // Removes the folder and everything inside it. A null or empty path is ignored.
            if (!string.IsNullOrEmpty(cancelPath))
            {
                Directory.Delete(cancelPath, true);
            }
        }
    }
}
