/*
 * Request envelope that adds a download state code and a Decimal data size.
 */
using System;

namespace QuanoVio.CephPro.Entity.Web
{
    [Serializable]
    public class DownloadRequest : BaseRequest
    {
        public int DownloadState { get; set; }
        public Decimal DataSize { get; set; }
    }
}
