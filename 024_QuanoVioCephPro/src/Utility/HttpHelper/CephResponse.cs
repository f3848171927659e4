/*
 * Response parsed from upload and hash-lookup JSON, adding CephResult to the base status.
 */
using System;

namespace QuanoVio.CephPro.Utility.HttpHelper
{
    [Serializable]
    public class CephResponse : BaseResponse
    {
        public string CephResult { get; set; }
    }
}
