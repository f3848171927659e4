/*
 * Response envelope holding a Result string and a Message string, extended by the other response
 * types.
 */
using System;

namespace QuanoVio.CephPro.Entity.Web
{
    [Serializable]
    public class BaseResponse
    {
        public String Result { get; set; }
        public String Message { get; set; }
    }
}
