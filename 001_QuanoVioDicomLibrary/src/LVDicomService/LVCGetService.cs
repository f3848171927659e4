/*
 * Downloads one study from a remote node with C-GET and writes each received instance to a folder
 * as a .dcm file. It first installs a C-STORE handler on the static LVDicomService callback that
 * saves incoming instances under the target folder. It then starts a DicomServer of that service
 * type on the node's port for the length of the call and sends a study-level C-GET through
 * LVDicomClient. Progress from each C-GET reply goes to the optional callback as a fraction
 * between 0 and 1.
 */
using System;
using System.IO;

using Dicom;
using Dicom.Network;
using QuanoVio.DicomLibrary.DataType;

using NLog;
using QuanoVio.DicomLibrary.Client;

namespace QuanoVio.DicomLibrary.LVDicomService
{
    public  class LVCGetService
    {
        private static readonly NLog.Logger myLogger = NLog.LogManager.GetCurrentClassLogger();
        private static readonly object cgetLock = new object();
        /// <summary>
        /// 传统影像设备CGet服务
        /// 使用Cget方式下载数据
        /// </summary>
        /// <param name="path">下载数据存储文件夹</param>
        /// <param name="cgetRequest">请求信息</param>
        /// <param name="dicom">Node节点参数</param>
        public static void CGetRequest(string path, CGetRequestDataType cgetRequest, DicomNodeDataType dicom,Action<float> progressCallback = null)
        {
            // The store callback is static and shared, so downloads are run one at a time to keep
            // each transfer's target folder.
            lock (cgetLock)
            {
            LVDicomService.OnCStoreRequestCallBack = new LVDicomService.OnCStoreRequestCallback((request) =>
            {
                try
                {
                    string imageName = request.SOPInstanceUID.UID;
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    // Files are named by SOP Instance UID; the full path is resolved first so
                    // IsUnderFolder can reject a UID that would place the file outside the folder,
                    // answering with a warning status instead of saving.
                    var imagePath = Path.GetFullPath(Path.Combine(path, imageName) + ".dcm");
                    if (!IsUnderFolder(path, imagePath))
                    {
                        myLogger.Error("CGet下载异常,文件名无效:{0}", imageName);
                        return new DicomCStoreResponse(request, DicomStatus.Warning);
                    }
                    request.File.Save(imagePath);
                }
                catch (Exception ex)
                {
                    myLogger.Error("CGet下载异常{0},{1}", ex.Message, ex.InnerException);
                    return new DicomCStoreResponse(request, DicomStatus.Warning);
                }
                return new DicomCStoreResponse(request, DicomStatus.Success);
            });

            // The server lives only inside this using block and is disposed once Send returns.
            using (Dicom.Network.DicomServer.Create<LVDicomService>(dicom.Port))
            {
                DicomCGetRequest request = new DicomCGetRequest(cgetRequest.StudyUID, DicomPriority.Medium);
                request.OnResponseReceived = (DicomCGetRequest rspRequest, DicomCGetResponse rspResponse) =>
                {
                    try
                    {
                        myLogger.Info("接收到DicomCGetResponse");


                        // Replies with both counts at 0 are skipped, since they would divide by
                        // zero.
                        if (rspResponse.Remaining + rspResponse.Completed != 0)
                        {
                            // The whole percent is computed in integer arithmetic before scaling
                            // by 1/100: 3 completed and 5 remaining give 300/8 = 37, reported as
                            // 0.37.
                            float rate = 100 * rspResponse.Completed / (rspResponse.Remaining + rspResponse.Completed) / 100f;
                            if (progressCallback != null)
                            {
                                progressCallback(rate);
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        myLogger.Error("CGet下载response异常{0},{1}", ex.Message, ex.InnerException);
                    }
                    
                };

                var lvClient = new Client.LVDicomClient();
                lvClient.NegotiateAsyncOps(0, 0);
                lvClient.AddRequest(request);

                

                lvClient.Send(dicom.IPAddr, dicom.Port, false, dicom.CallingAE, dicom.CalledAE);
            }
            }
        }

        /// <summary>
        /// A trailing separator is added to the base so a sibling folder sharing its prefix does
        /// not pass: a base of data would otherwise accept files in data2. The comparison ignores
        /// case.
        /// </summary>
        private static bool IsUnderFolder(string folder, string fullFilePath)
        {
            string baseFull = Path.GetFullPath(folder);
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()) && !baseFull.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                baseFull += Path.DirectorySeparatorChar;
            }
            return fullFilePath.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }
    }
}
