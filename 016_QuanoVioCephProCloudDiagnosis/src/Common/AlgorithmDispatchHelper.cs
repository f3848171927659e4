/*
 * Sends images to algorithm microservices and gets their results in three ways. CallAlgorithm
 * uploads the file and posts the request without waiting. SyncCallAlgorithm uploads, posts, then
 * blocks on autoResetEvent until a SignalR message for messageMethod arrives or the timeout
 * passes. SyncCallAlgorithmNoSingR skips the cloud upload, posts with the local file and md5, and
 * polls QueryHistroyDataNew every 500 ms. SyncCallAlgorithm and its callback
 * ReceiveMessage_Algorithm share autoResetEvent, isIgnoreAIResult and algorithmResult. Caught
 * exceptions are returned as failed Results.
 */
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephPro.CloudStore;
using QuanoVio.CephPro.UserCenter.WebApi;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.UtilityTool.SignalR;
using QuanoVio.CephNex.Common.RESTResult;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;

namespace QuanoVio.CephPro.CloudDiagnosis.Common
{
    public class AlgorithmDispatchHelper
    {
        /// <summary>
        /// Read on every use, so each upload and post asks httpHelper for a token at call time
        /// rather than caching one.
        /// </summary>
        private static string token => httpHelper.GetToken();

        private static readonly GlobalConfig config = GlobalConfig.GetInstance();
        private static readonly CloudFileTransfer cloudFileTransfer = new CloudFileTransfer();
        private static readonly HttpHelper httpHelper = new HttpHelper();
        private static readonly SignalRHelper signalRHelper = SignalRHelper.GetInstrance();
        /// <summary>
        /// Static initializers run in textual order, so config must stay declared above this line;
        /// declared below, it would still be null here.
        /// </summary>
        private static readonly string bucketName = config.FileLibraryConfig.LibraryBucket;
        private static readonly string aiResultUrl = ConfigurationManager.AppSettings["AiResultUrl"];
        /// <summary>
        /// In milliseconds; SyncCallAlgorithm waits at most this long for the pushed result.
        /// </summary>
        private static readonly int timeout = AppConfigHelper.TimeoutSetting;

        /// <summary>
        /// 呼叫分析
        /// </summary>
        /// <param name="algorithmServiceAddress"></param>
        /// <param name="localPath"></param>
        /// <param name="cloudPath"></param>
        /// <param name="md5"></param>
        /// <param name="queryParams"></param>
        public static Result<string> CallAlgorithm(string algorithmServiceAddress, string localPath, string cloudPath, string md5
            , ref long uploadByte, Dictionary<string, string> queryParams = null)
        {
            // Starts as success with an empty string and is returned unchanged once
            // PostForAlgorithm returns without throwing, so success means the request was sent,
            // not that the analysis finished.
            var result = new Result<string>().ResultSuccess("", 0);
            try
            {
                //step 1.文件上传
                var response = cloudFileTransfer.UploadFile(bucketName, localPath, cloudPath, md5, ref uploadByte, false, 0, token);
                // An upload that reports success but not Complete also counts as failure; the
                // error text comes from response.Error.
                if (!response.Success || !response.ResultInfo.Complete)
                {
                    result.Success = false;
                    result = result.ResultFail(response.Error.Message, "");
                    return result;
                }

                // The server-assigned id is preferred; when it is blank, the cloud path itself is
                // sent as fileId.
                string Id = string.IsNullOrWhiteSpace(response.ResultInfo.Id) ? cloudPath : response.ResultInfo.Id;

                // step 2.访问算法微服务
                string url;
                // Example: address A, Id abc, user 7 and library 3 give
                // A?fileId=abc&userId=7&fileLibId=3.
                url = algorithmServiceAddress + "?fileId=" + Id + "&userId=" + config.CurrentNexUser.UserId + "&fileLibId=" + config.FileLibraryConfig.Id;

                if (queryParams != null && queryParams.Count > 0) {
                    // Extra pairs follow the fixed ones as given, so {mode:1} appends &mode=1.
                    url += "&" + string.Join("&", queryParams.Select(t => t.Key + "=" + t.Value));//传递参数
                }

                HttpWebHelper.PostForAlgorithm(url, token);

                return result;
            }
            catch (Exception ex)
            {
                result = result.ResultFail(ex.Message, ex.StackTrace);
                return result;
            }
        }

        /// <summary>
        /// Set by ReceiveMessage_Algorithm; being auto-reset, each Set releases one WaitOne and
        /// then closes again.
        /// </summary>
        public AutoResetEvent autoResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// True except during a SyncCallAlgorithm call, so messages arriving outside that window
        /// update algorithmResult but do not signal the event.
        /// </summary>
        private bool isIgnoreAIResult = true;
        private string algorithmResult = "";
        /// <summary>
        /// 自动方向头影测量分析
        /// </summary>
        /// <param name="algorithmServiceAddress">服务地址</param>
        /// <param name="localPath"></param>
        /// <param name="cloudPath"></param>
        /// <param name="md5"></param>
        /// <param name="messageMethod"></param>
        /// <param name="queryParams"></param>
        public Result<string> SyncCallAlgorithm(string algorithmServiceAddress, string localPath, string cloudPath, string md5, string messageMethod
            , ref long uploadByte, Dictionary<string, string> queryParams = null)
        {
            Result<string> result = new Result<string>().ResultSuccess("",0);
            algorithmResult = "";
            try
            {
                // Opened before registering and uploading, so a result pushed back quickly still
                // signals the event.
                isIgnoreAIResult = false;
                //step 1.向AI结果通知服务注册信号回调
                RegistersSignalR_Algorithm(messageMethod);
                //step 2.文件上传
                var response = cloudFileTransfer.UploadFile(bucketName, localPath, cloudPath, md5, ref uploadByte, false, 0, token);
                if (!response.Success || !response.ResultInfo.Complete)
                {
                    result.Success = false;
                    result = result.ResultFail(response.Error.Message, "");
                    return result;
                }

                string Id = string.IsNullOrWhiteSpace(response.ResultInfo.Id) ? cloudPath : response.ResultInfo.Id;
                // step 3.访问算法微服务
                string url;
                // Same query as CallAlgorithm plus messageMethod, the same name registered with
                // SignalR above.
                url = algorithmServiceAddress + "?fileId=" + Id + "&userId=" + config.CurrentNexUser.UserId + "&fileLibId=" + config.FileLibraryConfig.Id + "&messageMethod=" + messageMethod;

                if (queryParams != null && queryParams.Count > 0) {
                    url += "&" + string.Join("&", queryParams.Select(t => t.Key + "=" + t.Value));//传递参数
                }
                HttpWebHelper.PostForAlgorithm(url, token);

                //step 4.等待后台推送结果，设置超时，失败
                bool isSuccess = autoResetEvent.WaitOne(TimeSpan.FromMilliseconds(timeout));
                // True only if ReceiveMessage_Algorithm called Set within timeout ms;
                // algorithmResult then holds the pushed text.
                if (isSuccess)
                {
                    result.ResultInfo = algorithmResult;
                }
                else {
                    result = result.ResultFail("超时，算法服务内部异常", "");
                }

                return result;
            }
            catch (Exception ex)
            {
                result = result.ResultFail(ex.Message, ex.StackTrace);
                return result;
            }
            finally {
                // Reset on every exit path, so a message arriving after return no longer signals
                // the event.
                algorithmResult = "";
                isIgnoreAIResult = true;
            }
        }

        public Result<string> SyncCallAlgorithmNoSingR(string algorithmServiceAddress, string localPath, string cloudPath, string md5, string serverKey, string messageMethod
            , ref long uploadByte, Dictionary<string, string> queryParams = null, bool isFlag = true, string flag = "0")
        {
            Result<string> result = new Result<string>();
            // A stored result with MessageState 1 is returned at once and nothing is posted;
            // Success implies ResultInfo is non-null, since QueryHistroyDataNew fails on a null
            // body.
            Result<ServerResultVO> checkResult = QueryHistroyDataNew<ServerResultVO>(md5, serverKey);
            if (checkResult.Success && checkResult.ResultInfo.MessageState == 1)
            {
                result.ResultSuccess(checkResult.ResultInfo.Result);
                return result;
            }

            try
            {
                
                //step 3.访问算法微服务
                string url;
                // md5 is passed as both fileId and md5 because no upload assigns an id here.
                url = algorithmServiceAddress + "?fileId=" + md5 + "&md5=" + md5 + "&userId=" + config.CurrentNexUser.UserId + "&fileLibId=" + config.FileLibraryConfig.Id + "&messageMethod=" + messageMethod;

                if (queryParams != null && queryParams.Count > 0)
                {
                    url += "&" + string.Join("&", queryParams.Select(t => t.Key + "=" + t.Value));//传递参数
                }

                HttpWebHelper.PostForAlgorithm(url, token, localPath, md5,isFlag,flag);

                //step 4.等待后台推送结果，设置超时，失败
                bool isSuccess = false;
                DateTime startTime = System.DateTime.Now;
                // Polls until the deadline; for example, a 30000 ms setting with 500 ms sleeps
                // makes about 60 queries before giving up.
                while ((System.DateTime.Now <= startTime + TimeSpan.FromMilliseconds(AppConfigHelper.TimeoutSetting)) && !isSuccess)
                {
                    var resultTem = QueryHistroyDataNew<ServerResultVO>(md5, serverKey);
                    // A failed query, such as one with a null body, is retried after the sleep.
                    if (resultTem.Success)
                    {
                        if (resultTem.ResultInfo.MessageState == 1)
                        {
                            isSuccess = true;
                            result.ResultSuccess(resultTem.ResultInfo.Result);
                            break;
                        }
                        else
                        {
                            // Any answered query whose MessageState is not 1 ends polling;
                            // isSuccess stays false, so the busy message below then replaces this
                            // result.
                            isSuccess = false;
                            result.ResultFail(resultTem.ResultInfo.Result);
                            break;
                        }
                    }

                    Thread.Sleep(500);
                }
                if (!isSuccess)
                {
                    // Reached when the deadline expires and also after a MessageState other than
                    // 1.
                    result = result.ResultFail("算法服务繁忙，请稍后尝试");
                }

                return result;
            }
            catch (Exception ex)
            {
                result = result.ResultFail(ex.Message, ex.StackTrace);
                return result;
            }
        }


        /// <summary>
        /// Queries CheckResult/CheckMd5New under AiResultUrl with md5 and serverKey. It succeeds
        /// only when the request succeeds and returns a non-null body, and it reports exceptions as
        /// failures instead of throwing.
        /// </summary>
        public Result<T> QueryHistroyDataNew<T>(string md5,string serverKey)
        {
            Result<T> result = new Result<T>();
            try
            {
                string url = aiResultUrl + "CheckResult/CheckMd5New";
                Dictionary<string, string> keyValuePairs = new Dictionary<string, string>();
                keyValuePairs.Add("md5", md5);
                keyValuePairs.Add("serverKey", serverKey);
                ResponseResult<T> historyResult = HttpWebHelper.HttpWebRequestGet<T>(url, keyValuePairs, token,-1);
                if (historyResult.Success)
                {
                    if (historyResult.ResultInfo == null)
                    {
                        result.ResultFail("查询失败");
                    }
                    else
                    {
                        result.ResultSuccess(historyResult.ResultInfo);
                    }
                    
                }
                else {
                    result.ResultFail("查询失败,具体为："+ historyResult.Error.Message);
                }
                
            }
            catch (Exception ex)
            {
                result.ResultFail("查询失败", ex.Message);
            }
            return result;
        }

        #region 算法服务信号中心注册
        /// <summary>
        /// 向自动阶段分类AI后台服务注册信号回调 - 先调用监视函数，在调用注册函数
        /// </summary>
        /// <param name="messageMethod"></param>
        public void RegistersSignalR_Algorithm(string messageMethod)
        {
            // Binds messageMethod to ReceiveMessage_Algorithm; each SyncCallAlgorithm call
            // registers again with its own name.
            signalRHelper.RegisterMonitor<string>(messageMethod, new Action<string>(ReceiveMessage_Algorithm));
        }

        /// <summary>
        /// 算法服务 - 接收算法服务重组的AI识别结果
        /// </summary>
        /// <param name="aiResult"></param>
        public void ReceiveMessage_Algorithm(string aiResult)
        {
            // Stored even while ignored; SyncCallAlgorithm clears it at the start and again in
            // finally.
            algorithmResult = aiResult;
            if (!isIgnoreAIResult) { autoResetEvent.Set(); }
        }
        #endregion 

    }
}
