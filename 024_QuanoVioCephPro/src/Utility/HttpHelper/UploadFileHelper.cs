/*
 * Uploads a local file to a remote endpoint, first asking the server whether a result already
 * exists for the file's hash and returning that result if so. Files under the size limit go up in
 * one POST. Larger ones are cut into fixed-size temporary files under a Temp folder beside the
 * application, and each is posted with its 1-based index and the total count, all sharing one
 * random identifier and the hash. Server replies are JSON parsed into CephResponse, and caught
 * exceptions or empty bodies become Result "failure".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Newtonsoft.Json;

namespace QuanoVio.CephPro.Utility.HttpHelper
{
    public class UploadFileHelper
    {
        /// <summary>
        /// Chunk size in bytes (512 KiB); files of at least this size are split.
        /// </summary>
        private const int EFileSize = 524288;

        /// <summary>
        /// Folder where each chunk is written before it is uploaded.
        /// </summary>
        private static readonly string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp");


        /// <summary>
        /// Returns either the server's cached result for the hash or the response to the last
        /// upload request sent, stopping at the first chunk whose response reports failure.
        /// </summary>
        public static CephResponse SplitFile(string requestUrl, string filePath, string hash, Dictionary<string, string> dic_otherParameter = null)
        {
            //获取图片hash
            if (string.IsNullOrEmpty(hash))
            {
                hash = ImageUtils.GetHashString(filePath);
            }

            //生成随机标识，标识一张图片
            var uid = Guid.NewGuid().ToString();
            // Starts as failure so that an exception before any server reply still yields a
            // failure result.
            var cephResponse = new CephResponse{Result = "failure"};
            var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            try
            {
                //先判断是不是有处理过
                if (string.IsNullOrEmpty(hash))
                {
                    hash= ImageUtils.GetHashString(filePath);
                }
                // Builds the lookup URL from the upload URL by replacing either known action name
                // with HashResult and appending the hash as a query parameter.
                var reqUrl = requestUrl.Trim('/').Replace("GetMosaicPoints", "HashResult").Replace("GetClassifyResult", "HashResult");
                reqUrl = reqUrl + "?hash="+ hash;
                //获取对应的数据结果
                cephResponse = GetHashResponse(reqUrl);
                // Success here means the server already holds a result for this content, so
                // nothing is uploaded.
                if (cephResponse.Result== "success")
                {
                    return cephResponse;
                }

                // Small files go in one request with slice index and total both 0, which
                // UploadStart treats as unsliced. The read stream is closed first because the
                // upload reopens the file by path.
                if (fs.Length < EFileSize)
                {
                    fs.Close();
                    cephResponse = UploadStart(requestUrl, filePath, Path.GetExtension(filePath), uid,hash,0,0, dic_otherParameter);
                }
                else
                {
                    //对文件进行分割，上传
                    var br = new BinaryReader(fs);
                    byte[] data;
                    // Ceiling division: 1,200,000 bytes gives 2 full chunks plus a remainder, so 3
                    // chunks.
                    var iFileNum = (int)(fs.Length / EFileSize);
                    if (fs.Length % EFileSize != 0)
                    {
                        iFileNum++;
                    }

                    //开始上传
                    for (var i = 0; i < iFileNum; i++)
                    {
                        // The chunk name is the source name without its extension plus the index,
                        // e.g. photo0 and photo1. The real extension is sent separately as format.
                        var strSaveFilePath = $"{strPath}\\{Path.GetFileNameWithoutExtension(filePath)}{i}";
                        //创建文件写入流
                        var fsTemp = new FileStream(strSaveFilePath, FileMode.Create);
                        var bw = new BinaryWriter(fsTemp);

                        //文件写入
                        data = br.ReadBytes(EFileSize);
                        // The last chunk holds only the remaining bytes, because ReadBytes returns
                        // fewer than EFileSize at the end of the stream.
                        bw.Write(data);
                        bw.Close();
                        fsTemp.Close();

                        //上传
                        cephResponse = UploadStart(requestUrl, strSaveFilePath, Path.GetExtension(filePath), uid,hash,i+1,iFileNum, dic_otherParameter);
                        // Each chunk file is deleted right after its upload attempt, before the
                        // result is checked.
                        File.Delete(strSaveFilePath);

                        // A failed chunk ends the loop, and its response is returned.
                        if (cephResponse.Result == "failure")
                        {
                            break;
                        }
                    }

                    //关闭文件读取流
                    br.Close();
                }


            }
            catch (Exception ex)
            {
                // The message is set to the exception text.
                cephResponse.Result = "failure";
                cephResponse.Message = ex.Message;
            }
            finally
            {
                fs.Close();
            }

            return cephResponse;
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="fileName">文件名（包含路径）</param>
        /// <param name="format">文件类型jpg,png等等</param>
        /// <param name="uid">唯一标识</param>
        /// <param name="sliceIndex">分块下标，非分块传0</param>
        /// <param name="total">总共分块数量，非分块传0</param>
        /// <param name="dic_otherParameter">其他参数</param>
        private static CephResponse UploadStart(string requestUrl, string fileName, string format, string uid, string hash, int sliceIndex, int total , Dictionary<string,string> dic_otherParameter = null)
        {
            var cs = new CephResponse();
            try
            {
                //创建WebClient
                var wc = new WebClient();

                //获取或设置用于向Internet资源的请求进行身份验证的网络凭证。
                wc.Credentials = CredentialCache.DefaultCredentials;

                //设置报头的值
                wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");

                //参数
                wc.QueryString["format"] = format;
                wc.QueryString["imageUID"] = uid;
                wc.QueryString["hash"] = hash;
                // Chunk indexes start at 1, so 0 marks a whole-file upload and the sliceIndex and
                // total parameters are left out.
                if (sliceIndex > 0)
                {
                    wc.QueryString["sliceIndex"] = sliceIndex.ToString();
                    wc.QueryString["total"] = total.ToString();
                }
                //允许传入其他参数
                if (dic_otherParameter != null && dic_otherParameter.Count > 0)
                {
                    foreach (var pair in dic_otherParameter)
                    {
                        // Extra parameters are applied last, so a key such as hash or format
                        // replaces the value set above.
                        wc.QueryString[pair.Key] = pair.Value;
                    }
                }

                //上传
                var responseBytes = wc.UploadFile(requestUrl, "POST", fileName);
                // The reply body is decoded as UTF-8 and parsed as a JSON CephResponse.
                var responseString = System.Text.Encoding.GetEncoding("utf-8").GetString(responseBytes);

                if (string.IsNullOrEmpty(responseString))
                {
                    cs.Result = "failure";
                }
                else
                {
                    cs = JsonConvert.DeserializeObject<CephResponse>(responseString);
                }
            }
            catch (Exception ex)
            {
                cs.Result = "failure";
                cs.Message = ex.Message;
            }
            return cs;
        }


        /// <summary>
        /// Sends a GET and parses the JSON body. On an exception only Result is set to failure,
        /// unlike UploadStart, which also records the message.
        /// </summary>
        private static CephResponse GetHashResponse(String requestUrl)
        {
            var cs = new CephResponse();
            try
            {
                var myRequest = (HttpWebRequest)WebRequest.Create(requestUrl);
                myRequest.Method = "GET";
                var tmpResult = "";
                using (var response = myRequest.GetResponse())
                {
                    using (var stream = response.GetResponseStream())
                    {
                        var readerxml = new StreamReader(stream, System.Text.Encoding.UTF8);
                        tmpResult = readerxml.ReadToEnd();
                        readerxml.Close();
                    }
                }
                if (string.IsNullOrEmpty(tmpResult))
                {
                    cs.Result = "failure";
                }
                else
                {
                    cs = JsonConvert.DeserializeObject<CephResponse>(tmpResult);
                }
            }
            catch (Exception ex)
            {
                cs.Result = "failure";
            }
            return cs;
        }
    }
}
