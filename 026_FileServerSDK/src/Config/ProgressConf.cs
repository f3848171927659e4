/*
 * Carries a caller's cancel flag and its progress, success, cancel and failure callbacks into the
 * clients' upload and download methods. Those methods poll CancelState between steps and invoke
 * the callbacks themselves.
 */
using System;

namespace FileServer.SDK.Config
{
    public class ProgressConf
    {
        /// <summary>
        /// 取消状态
        /// </summary>
        public bool CancelState { get; set; }

        /// <summary>
        /// 进度回调函数
        ///  第一个入参表示:当前进度，第二个入参表示总进度
        /// </summary>
        public Action<long, long> ProgressCallback { get; set; }

        /// <summary>
        /// 成功回调
        /// string 返回具体数据，返回回调数据的json字符串
        /// </summary>
        public Action<string> SuccessCallback { get; set; }

        /// <summary>
        /// 取消回调
        /// </summary>
        public Action CancelCallback { get; set; }

        /// <summary>
        /// 失败回调
        /// </summary>
        public Action<string> FailCallback { get; set; }
    }
}
