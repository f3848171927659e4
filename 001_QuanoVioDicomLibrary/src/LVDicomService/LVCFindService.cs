/*
 * Runs C-FIND queries against a remote DICOM node and returns the matches as application objects.
 * Each method builds the request with DimseExchange and gives a new DicomCFindClient its
 * connection settings from the node. It then attaches a response callback that converts each
 * pending reply and appends it to a list, and adds the request and sends. The study-level pair
 * produces CFindResponseDataType records and the worklist pair CFindWorklistDataType records; the
 * overloads taking an Encoding pass it on so patient names are decoded from raw bytes. Exceptions
 * during sending are logged and not rethrown, so the caller still receives the list with whatever
 * the callback had added.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Dicom;
using Dicom.Network;
using QuanoVio.DicomLibrary.DataType;
using QuanoVio.DicomLibrary.Client;

using NLog;
namespace QuanoVio.DicomLibrary.LVDicomService
{
    /// <summary>
    /// Dicom C-FIND 服务端。
    /// </summary>
    public class LVCFindService
    {
        #region C-FIND

        private static readonly NLog.Logger myLogger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 传统影像设备CFind服务,查询图像检查项目列表
        /// </summary>
        /// <param name="cfindRequest"></param>
        /// <param name="dicom"></param>
        /// <returns></returns>
        public static IList<CFindResponseDataType> CFindRequest(CFindRequestDataType cfindRequest, DicomNodeDataType dicom)
        {
            // The response callback appends to this same list instance, and that instance is what
            // the method returns.
            IList<CFindResponseDataType> cfindResponses = new List<CFindResponseDataType>();
            var findRequest = DimseExchange.DicomCFindStudyLevel(cfindRequest);
            if (findRequest == null)
            {
                myLogger.Info("查询的Date和AccessionNumber都为空无法发起查询，自动退出");
                return null;
            }

            DicomCFindClient client = new DicomCFindClient();
            // Connection settings are copied field by field from the node, including whether TLS
            // is used; the worklist methods build them with DicomNodeHelper.DicomNodeTransfor
            // instead.
            DicomClientParameter dicomClientParameter = new DicomClientParameter();
            dicomClientParameter.IPAddr = dicom.IPAddr;
            dicomClientParameter.Port = dicom.Port;
            dicomClientParameter.CallingAE = dicom.CallingAE;
            dicomClientParameter.CalledAE = dicom.CalledAE;
            dicomClientParameter.IsUseTLS = dicom.isUseTLS;
            client.ClientPara = dicomClientParameter;
            try
            {
                // Set before AddRequest and Send, so the callback is in place before any reply can
                // arrive.
                findRequest.OnResponseReceived = (DicomCFindRequest request, DicomCFindResponse response) =>
                {
                    // A C-FIND exchange returns one pending reply per match and then a final
                    // status; pending replies and the optional-keys-not-supported warning are
                    // converted and kept, success only logs the count, and any other status is
                    // logged with its value.
                    if (response.Status == DicomStatus.Pending
                        || response.Status.State == DicomState.Pending
                        || response.Status == DicomStatus.QueryRetrieveOptionalKeysNotSupported)
                    {
                        cfindResponses.Add(DimseExchange.DicomCFindResponse(response));
                    }
                    else if (response.Status == DicomStatus.Success
                        || response.Status.State == DicomState.Success)
                    {
                        myLogger.Info("查询服务已经完成,共返回{0}条记录", cfindResponses.Count);
                    }
                    else
                    {
                        myLogger.Info("查询返回结果异常:{0}", response.Status.ToString());
                    }
                };

                client.AddRequest(findRequest);
                client.Send();
                myLogger.Info("查询已完成，查询结果为{0}", cfindResponses.ToString());
            }
            catch (Exception ex)
            {
                // The exception is logged at debug level only, and execution falls through to
                // return the list.
                myLogger.Debug("LVWcfCFindService for C-FIND service,Ecxeptions is {0},Details is {1}", ex.Message, ex.StackTrace);
            }
            return cfindResponses;
        }

        /// <summary>
        /// 传统影像设备CFind服务,查询图像检查项目列表
        /// </summary>
        /// <param name="cfindRequest"></param>
        /// <param name="dicom"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static IList<CFindResponseDataType> CFindRequest(CFindRequestDataType cfindRequest, DicomNodeDataType dicom, Encoding encoding)
        {
            // Identical to the overload above except that each reply is parsed with the given
            // encoding for the patient name.
            IList<CFindResponseDataType> cfindResponses = new List<CFindResponseDataType>();
            var findRequest = DimseExchange.DicomCFindStudyLevel(cfindRequest);
            if (findRequest == null)
            {
                myLogger.Info("查询的Date和AccessionNumber都为空无法发起查询，自动退出");
                return null;
            }

            DicomCFindClient client = new DicomCFindClient();
            DicomClientParameter dicomClientParameter = new DicomClientParameter();
            dicomClientParameter.IPAddr = dicom.IPAddr;
            dicomClientParameter.Port = dicom.Port;
            dicomClientParameter.CallingAE = dicom.CallingAE;
            dicomClientParameter.CalledAE = dicom.CalledAE;
            dicomClientParameter.IsUseTLS = dicom.isUseTLS;
            client.ClientPara = dicomClientParameter;
            try
            {
                findRequest.OnResponseReceived = (DicomCFindRequest request, DicomCFindResponse response) =>
                {
                    if (response.Status == DicomStatus.Pending
                        || response.Status.State == DicomState.Pending
                        || response.Status == DicomStatus.QueryRetrieveOptionalKeysNotSupported)
                    {
                        cfindResponses.Add(DimseExchange.DicomCFindResponse(response, encoding));
                    }
                    else if (response.Status == DicomStatus.Success || response.Status.State == DicomState.Success)
                    {
                        myLogger.Info("查询服务已经完成,共返回{0}条记录", cfindResponses.Count);
                    }
                    else
                    {
                        myLogger.Info("查询返回结果异常:{0}", response.Status.ToString());
                    }
                };

                client.AddRequest(findRequest);
                client.Send();
                myLogger.Info("查询已完成，查询结果为{0}", cfindResponses.ToString());
            }
            catch (Exception ex)
            {
                myLogger.Debug("LVWcfCFindService for C-FIND service,Ecxeptions is {0},Details is {1}", ex.Message, ex.StackTrace);
            }
            return cfindResponses;
        }

        /// <summary>
        /// 传统影像设备CFind服务
        /// 查询工作列表
        /// </summary>
        /// <param name="cfindRequest"></param>
        /// <param name="dicom"></param>
        /// <returns></returns>
        public static IList<CFindWorklistDataType> WorklistRequest(CFindRequestDataType cfindRequest, DicomNodeDataType dicom)
        {
            // Worklist variant: the request comes from DimseExchange.DicomWorklistQuery, and
            // exceptions are logged at error level rather than debug.
            IList<CFindWorklistDataType> cfindResponses = new List<CFindWorklistDataType>();
            var findRequest = DimseExchange.DicomWorklistQuery(cfindRequest);
            DicomCFindClient client = new DicomCFindClient();
            DicomClientParameter dicomClientParameter = DicomNodeHelper.DicomNodeTransfor(dicom);
            client.ClientPara = dicomClientParameter;
            try
            {
                findRequest.OnResponseReceived = (DicomCFindRequest request, DicomCFindResponse response) =>
                {
                    // Only pending replies count as matches here; the optional-keys warning has a
                    // pending state, so it is one of them.
                    if (response.Status == DicomStatus.Pending
                        || response.Status.State == DicomState.Pending)
                    {
                        // Each pending reply is one scheduled worklist entry and becomes one
                        // record.
                        cfindResponses.Add(DimseExchange.DicomWorklistResponse(response));
                    }
                    else if (response.Status == DicomStatus.Success || response.Status.State == DicomState.Success)
                    {
                        myLogger.Info("查询服务已经完成,共返回{0}条记录", cfindResponses.Count);
                    }
                    else
                    {
                        myLogger.Info("查询服务异常:{0}", response.Status.ToString());
                    }
                };

                client.AddRequest(findRequest);
                client.Send();
            }
            catch (Exception ex)
            {
                myLogger.Error("LVWcfCFindService for Worklist Query,Ecxeptions is {0},Details is {1}", ex.Message, ex.StackTrace);
            }
            return cfindResponses;
        }
        /// <summary>
        /// 传统影像设备CFind服务
        /// 查询工作列表
        /// </summary>
        /// <param name="cfindRequest"></param>
        /// <param name="dicom"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static IList<CFindWorklistDataType> WorklistRequest(CFindRequestDataType cfindRequest, DicomNodeDataType dicom, Encoding encoding)
        {
            // Same as the overload above, with each entry's patient name decoded using the given
            // encoding.
            IList<CFindWorklistDataType> cfindResponses = new List<CFindWorklistDataType>();
            var findRequest = DimseExchange.DicomWorklistQuery(cfindRequest);

            DicomCFindClient client = new DicomCFindClient();
            DicomClientParameter dicomClientParameter = DicomNodeHelper.DicomNodeTransfor(dicom);
            client.ClientPara = dicomClientParameter;
            try
            {
                findRequest.OnResponseReceived = (DicomCFindRequest request, DicomCFindResponse response) =>
                {
                    if (response.Status == DicomStatus.Pending || response.Status.State == DicomState.Pending)
                    {
                        cfindResponses.Add(DimseExchange.DicomWorklistResponse(response, encoding));
                    }
                    else if (response.Status == DicomStatus.Success || response.Status.State == DicomState.Success)
                    {
                        myLogger.Info("查询服务已经完成,共返回{0}条记录", cfindResponses.Count);
                    }
                    else
                    {
                        myLogger.Info("查询服务异常:{0}", response.Status.ToString());
                    }
                };

                client.AddRequest(findRequest);
                client.Send();
            }
            catch (Exception ex)
            {
                myLogger.Error("LVWcfCFindService for Worklist Query,Ecxeptions is {0},Details is {1}", ex.Message, ex.StackTrace);
            }
            return cfindResponses;
        }

        #endregion C-FIND
    }
}
