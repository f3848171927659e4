/*
 * Sorts patient images into ImageTypeEnum values and hands them to a remote classification
 * service. Examine posts the original file straight to the service URL from app settings.
 * GetAutoClassifyResult first asks the local CLI.LvMosaicProcessor; then, when the network is
 * available and classification is enabled, it uploads a thumbnail made by GetThumbnailImage, maps
 * the numeric reply, and flips the image files when the reply asks for it.
 * UploadImageForAutoClassify instead uploads the thumbnail to cloud storage and reports the
 * outcome through out parameters. Every public method catches its own exceptions and reports
 * failure as Unknown, false or FileDamaged, and thumbnails are staged in a Temp folder beside the
 * executable.
 */
using QuanoVio.CephNex.Common;
using QuanoVio.CephPro.CloudStore;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Utility;
using QuanoVio.CephPro.Utility.HttpHelper;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using static QuanoVio.CephPro.PatientDataControl.LvAutoClassificationHelper;

namespace QuanoVio.CephPro.PatientDataControl
{
    public class LvAutoClassificationHelper
    {
        static readonly Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Read once at type initialization. Examine and GetAutoClassifyResult both send to this
        /// one address: the first as a plain WebClient file POST, the second through
        /// UploadFileHelper.SplitFile.
        /// </summary>
        static string ServiceAddress = ConfigurationManager.AppSettings["AutoClassifyServiceAddress"];
        static string ServiceAddressSignalR = ConfigurationManager.AppSettings["AutoClassifyServiceAddressNew"];
        /// <summary>
        /// Staging folder for thumbnails. GetAutoClassifyResult writes into it directly by file
        /// name, while UploadImageForAutoClassify writes into a subfolder per file hash, so files
        /// that share a name but differ in hash stay apart there.
        /// </summary>
        static readonly string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp");
        static readonly GlobalConfig config = GlobalConfig.GetInstance(false);
        static readonly CloudFileTransfer cloudFileTransfer = new CloudFileTransfer();
        /// <summary>
        /// Static initializers run in textual order, so config is already assigned when this reads
        /// the bucket. The name is then fixed for the life of the AppDomain, and later config
        /// changes are not seen.
        /// </summary>
        static readonly string bucketName = config.FileLibraryConfig.LibraryBucket;

        /// <summary>
        /// 获取图像类型
        /// </summary>
        /// <param name="filePath">图像文件路径</param>
        /// <returns></returns>
        public static ImageTypeEnum Examine(string filePath)
        {
            // The switch has no default, so a reply code outside 1–16 (for example 0) leaves
            // Unknown; codes 7 and 12 both yield Ceph.
            ImageTypeEnum type = ImageTypeEnum.Unknown;
            try
            {
                WebClient webClient = new WebClient()
                {
                    Credentials = CredentialCache.DefaultCredentials,
                    Headers = {
                        {"Content-Type" , "application/x-www-form-urlencoded"},
                    }
                };
                // The response body is decoded as UTF-8 JSON into AlgorithmResult. An unreachable
                // service or an error status throws, and the catch turns that into Unknown.
                var response = webClient.UploadFile(ServiceAddress, "POST", filePath);
                var res = Encoding.GetEncoding("utf-8").GetString(response);
                var value = JsonConvert.DeserializeObject<AlgorithmResult>(res);
                switch (value.type)
                {
                    case 1:
                        type = ImageTypeEnum.Others;
                        break;
                    case 2:
                        type = ImageTypeEnum.IntraOralPho;
                        break;
                    case 3:
                        type = ImageTypeEnum.Fmx;
                        break;
                    case 4:
                        type = ImageTypeEnum.FaceFull;
                        break;
                    case 5:
                        type = ImageTypeEnum.FaceSmile;
                        break;
                    case 6:
                        type = ImageTypeEnum.FaceNearby;
                        break;
                    case 7:
                        type = ImageTypeEnum.Ceph; // 侧面照
                        break;
                    case 8:
                        type = ImageTypeEnum.IntraoralUpper;
                        break;
                    case 9:
                        type = ImageTypeEnum.IntraoralLower;
                        break;
                    case 10:
                        type = ImageTypeEnum.IntraoralLeft;
                        break;
                    case 11:
                        type = ImageTypeEnum.IntraoralRight;
                        break;
                    case 12:
                        type = ImageTypeEnum.Ceph;
                        break;
                    case 13:
                        type = ImageTypeEnum.PanWithTemporalMandible;
                        break;
                    case 14:
                        type = ImageTypeEnum.Video;
                        break;
                    case 15:
                        type = ImageTypeEnum.ThreeD;
                        break;
                    case 16:
                        type = ImageTypeEnum.Document;
                        break;
                }

            }
            catch(Exception e)
            {
                // Logged at Info level and swallowed, so callers only ever see Unknown.
                logger.Info(e, "图像分类程序异常");
                type = ImageTypeEnum.Unknown;
            }
            return type;
        }

        /// <summary>
        /// 生成缩略图
        /// </summary>
        /// <param name="sourceImagePath"></param> 原图片路径
        /// <param name="thumbnailPath"></param>缩略图路径
        public static bool GetThumbnailImage(string sourceImagePath, string thumbnailPath)
        {
            try
            {
                // A null from ImageUtils.ReadImageFile counts as an unreadable source and returns
                // false before any target folder is created.
                using (var originalImag = ImageUtils.ReadImageFile(sourceImagePath))
                {
                    if (originalImag == null)
                    {
                        return false;
                    }
                    //判断要保存文件的文件夹是否存在
                    var dirPath = Path.GetDirectoryName(thumbnailPath);
                    // The target folder is created on demand; UploadImageForAutoClassify depends
                    // on this for its per-hash subfolder under Temp.
                    if (!Directory.Exists(dirPath))
                    {
                        Directory.CreateDirectory(dirPath);
                    }
                    // Both images are disposed by the using blocks. Any exception while reading,
                    // resizing or saving makes the method return false instead of throwing.
                    using (var thumbnail = ImageUtils.GetThumbnailImage(originalImag, 480))
                    {
                        thumbnail.Save(thumbnailPath);
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 分类算法
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="fileHash"></param>
        /// <param name="thumbnailImagePath">采集生成的缩略图的路径</param>
        /// <returns></returns>
        public static ImageTypeEnum GetAutoClassifyResult(string filePath, string fileHash, string thumbnailImagePath, bool autoClassify = true)
        {
            ImageTypeEnum type = ImageTypeEnum.Unknown;
            try
            {
                // The local classifier runs before any network check. That lets Video (14) and
                // ThreeD (15) be recognised even offline, and those results never reach the
                // service or the flip step.
                CLI.LvMosaicProcessor lvMosaicProcessor = new CLI.LvMosaicProcessor();
                int result = lvMosaicProcessor.LvClassifyPicture(filePath);
                lvMosaicProcessor.Dispose();
                if (result == 14)
                {
                    type = ImageTypeEnum.Video;
                    return type;
                }
                else if (result == 15)
                {
                    type = ImageTypeEnum.ThreeD;
                    return type;
                }
                // From here the remote service decides. When offline, or with autoClassify false,
                // every other local code is dropped and the result stays Unknown.
                if (!config.NetworkAvailable)
                {
                    return type;
                }
                if (!autoClassify)
                {
                    return type;
                }
                // The thumbnail keeps the original file name inside Temp, and only the thumbnail,
                // not the original, is sent to the service with fileHash.
                var tempPath = Path.Combine(strPath, Path.GetFileName(filePath));
                if (!GetThumbnailImage(filePath, tempPath))
                {
                    return type;
                }
                var response = UploadFileHelper.SplitFile(ServiceAddress, tempPath, fileHash, null);
                // Deleted right after the call whatever the reply, so a failed or unparsable
                // answer still removes the staging file.
                File.Delete(tempPath);
                // Only a success result is parsed; any other result returns Unknown.
                if (response.Result.Equals(APPResult.success))
                {
                    var value = JsonConvert.DeserializeObject<AlgorithmResult>(response.CephResult);
                    switch (value.type)
                    {
                        case 1:
                            type = ImageTypeEnum.Others;
                            break;
                        case 2:
                            type = ImageTypeEnum.IntraOralPho;
                            break;
                        case 3:
                            type = ImageTypeEnum.Fmx;
                            break;
                        case 4:
                            type = ImageTypeEnum.FaceFull;
                            break;
                        case 5:
                            type = ImageTypeEnum.FaceSmile;
                            break;
                        case 6:
                            type = ImageTypeEnum.FaceNearby;
                            break;
                        case 7:
                            type = ImageTypeEnum.Ceph; // 侧面照
                            break;
                        case 8:
                            type = ImageTypeEnum.IntraoralUpper;
                            break;
                        case 9:
                            type = ImageTypeEnum.IntraoralLower;
                            break;
                        case 10:
                            type = ImageTypeEnum.IntraoralLeft;
                            break;
                        case 11:
                            type = ImageTypeEnum.IntraoralRight;
                            break;
                        case 12:
                            type = ImageTypeEnum.Ceph;
                            break;
                        case 13:
                            type = ImageTypeEnum.PanWithTemporalMandible;
                            break;
                        case 14:
                            type = ImageTypeEnum.Video;
                            break;
                        case 15:
                            type = ImageTypeEnum.ThreeD;
                            break;
                        case 16:
                            type = ImageTypeEnum.Document;
                            break;
                    }

                    // FlipFlag rewrites both the original file and the capture thumbnail, passing
                    // the same path as source and destination. ThreeD, Video,
                    // PanWithTemporalMandible and Others are mirrored left to right
                    // (RotateNoneFlipX). Every other type, Unknown included, gets Rotate180FlipX,
                    // which in System.Drawing equals a top-to-bottom flip.
                    if (value.FlipFlag)
                    {
                        // Membership is tested on GetHashCode values; equal enum values give equal
                        // hash codes, so this acts as a check that type is one of these four.
                        if (new List<int> { ImageTypeEnum.ThreeD.GetHashCode(), ImageTypeEnum.Video.GetHashCode(), ImageTypeEnum.PanWithTemporalMandible.GetHashCode(), ImageTypeEnum.Others.GetHashCode() }.Contains(type.GetHashCode()))
                        {
                            ImageUtils.ImageRotate(filePath, filePath, System.Drawing.RotateFlipType.RotateNoneFlipX, true);
                            ImageUtils.ImageRotate(thumbnailImagePath, thumbnailImagePath, System.Drawing.RotateFlipType.RotateNoneFlipX, true);
                        }
                        else
                        {
                            ImageUtils.ImageRotate(filePath, filePath, System.Drawing.RotateFlipType.Rotate180FlipX, true);
                            ImageUtils.ImageRotate(thumbnailImagePath, thumbnailImagePath, System.Drawing.RotateFlipType.Rotate180FlipX, true);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including a rotate that throws after a type was already found,
                // resets the result to Unknown.
                logger.Info(e, "图像分类程序异常");
                type = ImageTypeEnum.Unknown;
            }
            return type;
        }

        /// <summary>
        /// 先将图片上传至bucket=diagnosis-classify,然后从该路径下获取文件并调取图像分类算法
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="fileHash"></param>
        /// <param name="autoClassify"></param>
        /// <returns></returns>
        public static ImageTypeEnum UploadImageForAutoClassify(string filePath, string fileHash, out int autoClassifyFailureCause, out string fileServiceId, out string cloudPath, string token, bool autoClassify = true)
        {
            // Every out parameter is set first, so each return path, the catch included, leaves it
            // assigned. autoClassifyFailureCause stays -1 when autoClassify is false, when the
            // thumbnail can't be made, or when the upload completes.
            fileServiceId = "";
            cloudPath = "";
            // type changes only in the catch (to FileDamaged), so every other return, a successful
            // upload included, yields Unknown. The result of a normal run lives in the out
            // parameters.
            ImageTypeEnum type = ImageTypeEnum.Unknown;
            autoClassifyFailureCause = -1;
            try
            {
                CLI.LvMosaicProcessor lvMosaicProcessor = new CLI.LvMosaicProcessor();
                int result = lvMosaicProcessor.LvClassifyPicture(filePath); // 0:其他 13: 全景片与颞下颌片合一 14：视频 15：3D切片
                lvMosaicProcessor.Dispose();
                if (!config.NetworkAvailable)
                {
                    autoClassifyFailureCause = FailureCause.OtherCause.GetHashCode();
                    return type;
                }
                if (!autoClassify)
                {
                    return type;
                }
                // Staged under Temp/fileHash/, so GetThumbnailImage creates a per-hash folder; the
                // MD5 sent to the store is that of this thumbnail, not of the original.
                var tempPath = Path.Combine(strPath, fileHash, Path.GetFileName(filePath));
                if (!GetThumbnailImage(filePath, tempPath))
                {
                    return type;
                }
                var md5 = MD5Helper.MD5File(tempPath);
                long fileSize = 0;
                // This is the requested key: "classify", then the hash, then the file name. On
                // success it is replaced by the Path the store returns, so after an exception it
                // may still hold this requested key.
                cloudPath = Path.Combine("classify", fileHash, Path.GetFileName(filePath));
                var response1 = cloudFileTransfer.UploadFile(bucketName, tempPath, cloudPath, md5, ref fileSize, false, 0, token);
                // There are two failure kinds. A failed call sets OtherCause; a call that
                // succeeded but reports the upload as incomplete sets UploadFailure.
                if (!response1.Success || !response1.ResultInfo.Complete)
                {
                    if (!response1.Success)
                    {
                        autoClassifyFailureCause = FailureCause.OtherCause.GetHashCode();
                        return type;
                    }
                    else
                    {
                        autoClassifyFailureCause = FailureCause.UploadFailure.GetHashCode();
                        return type;
                    }
                }
                // The store's Id is preferred; when it is null or empty, the returned Path is used
                // as the service id.
                fileServiceId = response1.ResultInfo.Id;
                if (string.IsNullOrEmpty(fileServiceId))
                {
                    fileServiceId = response1.ResultInfo.Path;
                }
                cloudPath = response1.ResultInfo.Path;
                File.Delete(tempPath);
            }
            catch (Exception e)
            {
                // An exception from the local classifier, the hashing or the upload is reported as
                // FileDamaged with OtherCause.
                autoClassifyFailureCause = FailureCause.OtherCause.GetHashCode();
                logger.Info(e, "图像分类程序异常");
                type = ImageTypeEnum.FileDamaged;
            }
            return type;
        }


        #region JSON
        /// <summary>
        /// Shape of the JSON reply. type is the numeric class code mapped by the switches above;
        /// FlipFlag asks GetAutoClassifyResult to flip the image files.
        /// </summary>
        public class AlgorithmResult
        {
            /// <summary>
            /// 类型
            /// </summary>
            public int type { get; set; }
            public bool FlipFlag { get; set; }
        }

        #endregion
    }

}
