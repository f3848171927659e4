/*
 * Provides process termination, key/value storage under the "CephProUpgrade" section through
 * LocalSettings, and wrappers for HTTP calls to the gateway. The GET and POST helpers share one
 * pattern. Each builds the URL from the "GatewayAddress" app setting plus the API path and adds a
 * Bearer Authorization header when a token is given. It then reads the whole response body as
 * UTF-8 and returns it. On any exception a helper logs the message through the optional logger and
 * returns null, so callers test for null instead of catching.
 */
using QuanoVio.CephNex.Common.Extension;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;

namespace CephProUpgradeConsole.UpGradeCommon
{
    public class UpGradeCommonHelper
    {
        /// <summary>
        /// 结束指定进程
        /// </summary>
        /// <param name="processName"></param> 
        public static void KillProcess(string processName)
        {
            // Matching uses a case-sensitive substring test, so every running process whose name
            // contains processName is killed, not just an exact match.
            foreach (System.Diagnostics.Process p in System.Diagnostics.Process.GetProcesses())
            {
                if (p.ProcessName.Contains(processName))
                {
                    try
                    {
                        p.Kill();
                        // WaitForExit has no timeout, so this call blocks until the killed process
                        // has actually ended.
                        p.WaitForExit();//这里无限等待进程结束
                        Console.WriteLine("已杀掉" + processName + "进程！！！");
                    }
                    catch (Win32Exception win32Excep)
                    {
                        // Kill throws this when the process cannot be terminated or is already
                        // terminating; the message is printed and the loop moves on to the next
                        // process.
                        Console.WriteLine(win32Excep.Message.ToString());
                    }
                    catch (InvalidOperationException invalidOpeEx)
                    {
                        // This is thrown when the process has already exited; as above, only the
                        // message is printed.
                        Console.WriteLine(invalidOpeEx.Message.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// 往CephProUpgrade.config文件写入参数
        /// 默认程序运行目录下必须存在CephProUpgrade.config
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void UpdateCephProIniValue(string key, string value)
        {
            // MainStart uses this to record "UpdateStatus" after a migration.
            LocalSettings.Write("CephProUpgrade", key, value);
        }
        /// <summary>
        /// 读取CephProUpgrade.config文件参数
        /// 默认程序运行目录下必须存在CephProUpgrade.config
        /// </summary>
        /// <param name="key"></param>
        public static string ReadCephProIniValue(string key)
        {
            return LocalSettings.Read("CephProUpgrade", key);
        }
        /// <summary>
        /// 清空CephProUpgrade.config所有参数
        /// 默认程序运行目录下必须存在CephProUpgrade.config
        /// </summary>
        public static void ClearSection()
        {
            LocalSettings.ClearSection("CephProUpgrade");
        }

        #region http请求的封装类
        /// <summary>
        /// https GET请求
        /// </summary>
        /// <param name="requestApi"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static string GetRequest(string requestApi, string token, Dictionary<string, string> dict = null, Logger logger = null)
        {
            // The path is appended with no separator, so requestApi must carry its own leading
            // slash if GatewayAddress lacks a trailing one.
            string url = ConfigurationManager.AppSettings["GatewayAddress"] + requestApi;
            try
            {
                if (dict != null)
                {
                    // Pairs are joined without URL encoding. For example, {a:1, b:2} gives
                    // "?a=1&b=2&", and the last "&" is then removed. An empty dictionary leaves no
                    // "&", so Remove(-1) throws and the catch returns null.
                    url += "?";
                    foreach (var item in dict)
                    {
                        url += item.Key + "=" + item.Value + "&";
                    }
                    url = url.Remove(url.LastIndexOf("&"));
                }
                WebHeaderCollection headerCollection = new WebHeaderCollection();
                // An empty or null token sends the request with no Authorization header.
                if (!string.IsNullOrEmpty(token))
                {
                    headerCollection.Add("Authorization", "Bearer " + token);
                }
                logger?.Info("请求得地址为："+ url);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.Headers = headerCollection;
                // A non-success HTTP status makes GetResponse throw a WebException, which ends in
                // the catch below and yields null.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(stream, Encoding.UTF8);
                string getString = sr.ReadToEnd();
                sr.Close();
                stream.Close();
                if (response != null)
                {
                    response.Close();
                }
                if (request != null)
                {
                    request.Abort();
                }
                return getString;
            }
            catch (Exception ex)
            {
                // Failures are logged only when a logger was passed in.
                logger?.Info("请求报错，具体信息为："+ex.Message); 
                return null;
            }
        }
        /// <summary>
        /// 抽离的POST接口
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="requestApi"></param>
        /// <param name="token"></param>
        /// <param name="logger"></param>
        /// <param name="method"></param>
        /// <returns></returns>
        public static string PostRequest(string requestJson, string requestApi, string token, Logger logger = null, string method = "POST")
        {
            string url = ConfigurationManager.AppSettings["GatewayAddress"] + requestApi;
            try
            {
                logger?.Info("开始请求接口：" + url);
                WebHeaderCollection headerCollection = new WebHeaderCollection();
                if (!string.IsNullOrEmpty(token))
                {
                    headerCollection.Add("Authorization", "Bearer " + token);
                }
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                // The method defaults to POST, but callers can send the JSON body with another
                // verb.
                request.Method = method;
                request.Headers = headerCollection;
                request.ContentType = "application/json";
                // ContentLength must be the UTF-8 byte count, not the character count; for
                // example, "中" is one character but three bytes. A null requestJson throws here
                // and returns null.
                var data = Encoding.UTF8.GetBytes(requestJson);
                request.ContentLength = data.Length;
                // The body is written before GetResponse, which sends it; the request stream is
                // closed only after the response has been read.
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(data, 0, data.Length);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(stream, Encoding.UTF8);
                string getString = sr.ReadToEnd();
                sr.Close();
                requestStream.Close();
                stream.Close();
                if (response != null)
                {
                    response.Close();
                }
                if (request != null)
                {
                    request.Abort();
                }
                return getString;
            }
            catch (Exception ex)
            {
                logger?.Info("请求报错，具体信息为：" + ex.Message);
                // This gives the same null-on-failure result as GetRequest.
                return null;
            }
        }
        #endregion
    }
}
