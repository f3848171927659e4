/*
 * Common response body; the upload code reads Result as "success" or "failure".
 */
using System;

namespace QuanoVio.CephPro.Utility.HttpHelper
{
    [Serializable]
    public class BaseResponse
    {
        public string Result { get; set; }

        public string Message { get; set; }
    }
}
