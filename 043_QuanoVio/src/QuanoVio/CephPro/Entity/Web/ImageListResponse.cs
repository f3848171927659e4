/*
 * Response carrying a list of FileInfoVO image entries alongside Result and Message.
 */
using QuanoVio.CephNex.EntityVO;
using System;
using System.Collections.Generic;

namespace QuanoVio.CephPro.Entity.Web
{
    [Serializable]
    public class ImageListResponse : BaseResponse
    {
        public List<FileInfoVO> ImageList { get; set; }
    }
}
