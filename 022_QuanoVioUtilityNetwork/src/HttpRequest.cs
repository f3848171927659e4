/*
 * Sends HTTP requests through HttpWebRequest and returns either the whole response body as a UTF-8
 * string (Send) or the raw response stream (GetStream); Get, Post and GetStreamByPost only fix the
 * verb and timeout. Both core methods build the request in the same order. Https URLs first
 * register RemoteCertificateValidate on the process-wide ServicePointManager callback and get
 * HTTP/1.0 and extra headers. A positive timeout in seconds then overrides the request timeout,
 * and POST writes its UTF-8 body before the response is requested. The certificate callback is
 * static shared state, so it applies to every request in the process.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace QuanoVio.Utility.Network
{
    public class HttpRequest
    {
        public static string Get(string url)
        {
            // The empty body is never sent, because only the exact verb POST writes a request
            // stream.
            return Send("GET", url, "");
        }

        public static string Post(string url, string postData)
        {
            return Send("POST", url, postData);
        }
        public static string Post(string url,string postData,int timeOut)
        {
            return Send("POST", url,postData,timeOut);
        }

        public static Stream GetStreamByPost(string url, string postData, int timeOut = 0)
        {
            // A timeOut of 0 sets no timeout here, so the HttpWebRequest default stays, since
            // GetStream sets no https default.
            return GetStream("POST", url, postData,timeOut);
        }


        public static bool RemoteCertificateValidate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Accepts the server certificate only when no SslPolicyErrors flag is set; any name,
            // chain or availability error rejects the connection.
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        /// <summary>
        /// 发送请求
        /// </summary>
        public static string Send(string verb, string url, string postData)
        {
            // 0 means no explicit timeout, so the https default of 300000 ms or the library
            // default stays in force.
            return Send(verb, url, postData, 0);
        }

        public static string Send(string verb, string url, string postData, int timeOut)
        {
            HttpWebRequest request = null;
            if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                //对服务端证书进行有效性校验
                ServicePointManager.ServerCertificateValidationCallback -= new RemoteCertificateValidationCallback(RemoteCertificateValidate);
                // Removing before adding keeps exactly one copy of this handler on the static
                // callback, because delegates to the same static method compare equal; without the
                // removal each https call would append another copy.
                ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(RemoteCertificateValidate);
                request = WebRequest.Create(url) as HttpWebRequest;
                request.ProtocolVersion = HttpVersion.Version10;
                // 300000 ms is five minutes; a positive timeOut below replaces it.
                request.Timeout = 300000;
                request.ContentType = "application/x-www-form-urlencoded";
                request.Headers["Accept-Encoding"] = "application/json; charset=utf-8";
            }
            else
            {
                request = (HttpWebRequest)WebRequest.Create(url);
            }
            if (timeOut>0)
            {
                // timeOut is in seconds, so 30 becomes 30000 ms.
                request.Timeout =timeOut*1000;
            }
            request.Method = verb;
            // The comparison is case-sensitive, so a verb of "post" sends no body.
            if (verb.Equals("POST"))
            {
                byte[] postDataBytes = Encoding.UTF8.GetBytes(postData);
                // This replaces the form content type set earlier for https.
                request.ContentType = "application/json; charset=utf-8";
                // The length is the UTF-8 byte count, not the character count, so "é" counts as 2.
                request.ContentLength = postDataBytes.Length;

                Stream requestStream = request.GetRequestStream();

                requestStream.Write(postDataBytes, 0, postDataBytes.Length);
                requestStream.Close();
            }

            using (WebResponse response = request.GetResponse())
            {
                using (Stream stream = response.GetResponseStream())
                {

                    StreamReader streamReader = new StreamReader(stream, Encoding.UTF8);
                    string retString = streamReader.ReadToEnd();
                    streamReader.Close();
                    return retString;
                }
            }
        }

        public static Stream GetStream(string verb, string url, string postData, int timeOut)
        {
            HttpWebRequest request = null;
            if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                //对服务端证书进行有效性校验
                ServicePointManager.ServerCertificateValidationCallback -= new RemoteCertificateValidationCallback(RemoteCertificateValidate);
                ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(RemoteCertificateValidate);

                request = WebRequest.Create(url) as HttpWebRequest;

                request.ProtocolVersion = HttpVersion.Version10;
                request.ContentType = "application/x-www-form-urlencoded";
                request.Headers["Accept-Encoding"] = "application/json; charset=utf-8";
            }
            else
            {
                request = (HttpWebRequest)WebRequest.Create(url);
            }
            if (timeOut > 0)
            {
                request.Timeout = timeOut * 1000;
            }
            request.Method = verb;
            if (verb.Equals("POST"))
            {
                byte[] postDataBytes = Encoding.UTF8.GetBytes(postData);
                request.ContentType = "application/json; charset=utf-8";
                request.ContentLength = postDataBytes.Length;

                Stream requestStream = request.GetRequestStream();

                requestStream.Write(postDataBytes, 0, postDataBytes.Length);
                requestStream.Close();
            }

            // The response is not disposed here; the caller owns the returned stream and must
            // close it to release the connection.
            return request.GetResponse().GetResponseStream();
        }

    }
}
