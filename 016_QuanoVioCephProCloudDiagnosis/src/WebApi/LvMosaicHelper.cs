/*
 * Finds eye regions in an image through a remote mosaic service and returns them as rectangles.
 * GetMosaicPoints shrinks the image to a thumbnail in the Temp folder, hashes it, and sends it
 * through AlgorithmDispatchHelper. It then scales the returned boxes back to source pixels by the
 * width ratio. Examine posts the original file directly to the same address and keeps the boxes as
 * returned. Both report failure through State -1 and a translated message instead of throwing.
 * Only GetMosaicPoints rejects a result with more than two eyes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Configuration;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Result;
using System.Drawing;
using QuanoVio.CephPro.CloudDiagnosis.Common;
using QuanoVio.CephPro.Utility;
using QuanoVio.CephPro.Config;

namespace QuanoVio.CephPro.CloudDiagnosis.WebApi
{
    public class LvMosaicHelper
    {
        static AlgorithmDispatchHelper algorithmDispatchHelper = new AlgorithmDispatchHelper();

        /// <summary>
        /// Used both as the dispatch target in GetMosaicPoints and as the direct upload URL in
        /// Examine.
        /// </summary>
        private readonly static string ServiceAddress = ConfigurationManager.AppSettings["MosaicServiceAddress"];

        /// <summary>
        /// Thumbnails are saved here without creating the folder first. If it does not exist, the
        /// save throws, GetThumbnailImage returns false, and the thumbnail-failure message is
        /// reported.
        /// </summary>
        static readonly string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp");

        /// <summary>
        /// Writes a thumbnail, 480 in the utility's terms, and returns in ratio the ratio of source
        /// width to thumbnail width. Returns false on any failure without logging it.
        /// </summary>
        public static bool GetThumbnailImage(string sourceImagePath,string thumbnailPath, out float ratio)
        {
            // Assigned before the try so the out parameter has a value on every early return.
            ratio = 1f;
            try
            {
                
                using (Bitmap bitmap = CephPro.Utility.ImageUtils.ReadImageFile(sourceImagePath))
                {
                    if (bitmap == null)
                    {
                        return false;
                    }
                    using (var thumbnail = CephPro.Utility.ImageUtils.GetThumbnailImage(bitmap, 480))
                    {
                        // Width ratio only. For example, a 1920-pixel-wide source with a
                        // 480-pixel-wide thumbnail gives 4, and that single factor later scales
                        // both axes.
                        ratio = (1f * bitmap.Width) / thumbnail.Width;
                        thumbnail.Save(thumbnailPath);
                    }
                }

            }
            catch
            {
                return false;
            }

            return true;
        }

        public static ExamineResponse GetMosaicPoints(string filePath,string hash)
        {

            ExamineResponse response = new ExamineResponse();
            try
            {
                // A fresh GUID name keeps concurrent calls from writing the same thumbnail file.
                // The source extension is kept on the new name.
                var thumbnailPath = Path.Combine(strPath, Guid.NewGuid().ToString()+Path.GetExtension(filePath));

                if (!GetThumbnailImage(filePath, thumbnailPath, out float ratio))
                {
                    response.State = -1;
                    response.Message = I18N.I18N._("生成缩略图失败");
                    return response;
                }

                string md5 = MD5Helper.MD5File(thumbnailPath);

                long sendLength = 0;
                // Joins "mosaic", the caller's hash and the source file name with the platform
                // path separator.
                string objectName = Path.Combine("mosaic", hash, Path.GetFileName(filePath));

                Result<string> result = algorithmDispatchHelper.SyncCallAlgorithmNoSingR(
                    ServiceAddress, thumbnailPath, objectName, md5
                    , "mosaicCephNEX", "mosaicMessage", ref sendLength, null, true, "0");

                if (result.Success && !string.IsNullOrWhiteSpace(result.ResultInfo))
                {
                    if (string.IsNullOrEmpty(result.ResultInfo))
                    {
                        response.State = -1;
                        response.Message = I18N.I18N._("服务内部错误");
                    }
                    else
                    {
                        AlgorithmResult alResult = JsonConvert.DeserializeObject<AlgorithmResult>(result.ResultInfo);
                        response.State = alResult.state;

                        // More than two boxes fails the whole call, and no points are returned
                        // even though the service reported them.
                        if(alResult.eyes!=null &&alResult.eyes.Count  > 2)
                        {
                            response.State = -1;
                            response.Message = I18N.I18N._("服务器检测眼睛数量大于2");
                            return response;
                        }

                        if (alResult.eyes != null && alResult.eyes.Count>0)
                        {
                            response.Points = new List<PointInfo>();
                            foreach (List<int> eye in alResult.eyes)
                            {
                                // Only entries with exactly four numbers, read as x, y, width and
                                // height, become points. Others are skipped without any error.
                                if (eye.Count == 4)
                                {
                                    PointInfo pointInfo = new PointInfo();
                                    // Maps thumbnail coordinates back to the source image,
                                    // truncating toward zero. With ratio 4, the box [100, 50, 40,
                                    // 20] becomes X 400, Y 200, Width 160, Height 80.
                                    pointInfo.X =(int)(eye[0] * ratio);
                                    pointInfo.Y = (int)(eye[1] * ratio);
                                    pointInfo.Width = (int)(eye[2] * ratio);
                                    pointInfo.Height = (int)(eye[3] * ratio);
                                    response.Points.Add(pointInfo);
                                }
                            }
                        }
                    }
                }
                else
                {
                    response.State = -1;
                    response.Message = I18N.I18N._("服务内部异常");

                }
            }
            catch (Exception)
            {
                response.State = -1;
                response.Message = I18N.I18N._("服务内部错误");
            }

            return response;
        }

        /// <summary>
        /// Sends the original file in a single upload with no thumbnail and no scaling. Coordinates
        /// therefore come back in whatever pixel space the service used, and no limit is placed on
        /// the number of eyes.
        /// </summary>
        public static ExamineResponse Examine(string filePath)
        {
            ExamineResponse response = new ExamineResponse();
            try
            {
                WebClient client = new WebClient
                {
                    Credentials = CredentialCache.DefaultCredentials
                };
                client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                byte[] result = client.UploadFile(ServiceAddress, "POST", filePath);
                string strResult = Encoding.GetEncoding("utf-8").GetString(result);

                if (string.IsNullOrEmpty(strResult))
                {
                    response.State = -1;
                    response.Message = I18N.I18N._("服务内部错误");
                }
                else
                {
                    // State is copied from the service as is. A reply that is not valid JSON
                    // throws and ends in the generic error below.
                    AlgorithmResult alResult = JsonConvert.DeserializeObject<AlgorithmResult>(strResult);
                    response.State = alResult.state;
                    if (alResult.eyes != null && alResult.eyes.Count > 0)
                    {
                        response.Points = new List<PointInfo>();
                        foreach (List<int> eye in alResult.eyes)
                        {
                            if (eye.Count == 4)
                            {
                                PointInfo pointInfo = new PointInfo();
                                pointInfo.X = eye[0];
                                pointInfo.Y = eye[1];
                                pointInfo.Width = eye[2];
                                pointInfo.Height = eye[3];
                                response.Points.Add(pointInfo);
                            }
                        }
                    }
                }
            }
            catch(Exception)
            {
                response.State = -1;
                response.Message = I18N.I18N._("服务内部错误");
            }

            return response;
        }

       
    }
    /// <summary>
    /// Matches the service reply. The lowercase names follow the JSON keys, and each inner list of
    /// eyes is read by the helpers as x, y, width and height.
    /// </summary>
    public class AlgorithmResult
    {
        public int state { get; set; }
        public List<List<int>> eyes { get; set; }
    }
    public class BaseResponse
    {
        /// <summary>
        /// 状态 0为成功，非0是失败
        /// 由Code类确定错误码的值
        /// </summary>
        public int State { get; set; }

        /// <summary>
        /// In the shown helpers this is set only on failure paths, so it stays null on success.
        /// </summary>
        public string Message { get; set; }
    }
    public class ExamineResponse: BaseResponse
    {
        /// <summary>
        /// 眼睛坐标信息
        /// </summary>
        public List<PointInfo> Points { get; set; }
    }
    /// <summary>
    /// A rectangle in pixels. GetMosaicPoints fills it in source-image coordinates, while Examine
    /// fills it with the service's raw values.
    /// </summary>
    public class PointInfo
    {
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
