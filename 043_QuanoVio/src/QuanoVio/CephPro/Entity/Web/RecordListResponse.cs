/*
 * Response carrying a list of StageVO records alongside Result and Message.
 */
using QuanoVio.CephNex.EntityVO;
using System;
using System.Collections.Generic;

namespace QuanoVio.CephPro.Entity.Web
{
    [Serializable]
    public class RecordListResponse : BaseResponse
    {
        public List<StageVO> RecordList { get; set; }
    }
}
