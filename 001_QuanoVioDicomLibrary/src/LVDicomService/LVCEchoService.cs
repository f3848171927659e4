/*
 * Sends a DICOM C-ECHO to the remote node described by a DicomNodeDataType and reports whether it
 * answered with Success; a failed send is returned as false instead of thrown.
 */
using Dicom.Network;
using QuanoVio.DicomLibrary.Client;
using QuanoVio.DicomLibrary.DataType;
using QuanoVio.DicomLibrary.Utility;
using System;

namespace QuanoVio.DicomLibrary.LVDicomService
{
    /// <summary>
    /// LVCEcho服务器请求类
    /// </summary>
    public class LVCEchoService
    {
        /// <summary>
        /// CEcho请求
        /// </summary>
        /// <param name="dicom">远程服务器的Dicom配置</param>
        /// <returns>Response消息</returns>
        public static bool CEchoRequest(DicomNodeDataType dicom)
        {
            bool result = false;
            //新建Dicom客户端类
            var client = new LVDicomClient();

            //设置Echo请求返回函数
            var echoRequest = new DicomCEchoRequest();
            // result is captured by this handler and read after Send returns, so it is true only
            // if a Success response was handled by then.
            echoRequest.OnResponseReceived += (DicomCEchoRequest req, DicomCEchoResponse rsp) =>
            {
                if (rsp.Status == DicomStatus.Success)
                {
                    result = true;
                }
            };

            client.AddRequest(echoRequest);
            try
            {
                //发送请求
                client.Send(dicom.IPAddr, dicom.Port, dicom.isUseTLS, dicom.CallingAE, dicom.CalledAE);
            }
            catch (Exception)
            {
                // A send failure overrides any Success already recorded.
                result = false;
            }
            return result;
        }
    }
}
