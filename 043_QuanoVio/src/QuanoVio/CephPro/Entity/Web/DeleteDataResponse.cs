/*
 * Response that adds the deleted data size, as a Decimal, to Result and Message.
 */
using System;

namespace QuanoVio.CephPro.Entity.Web
{
    [Serializable]
    public class DeleteDataResponse : BaseResponse
    {
        /// <summary>
        /// 删除的数据大小
        /// </summary>
        public Decimal DeleteSize { get; set; }
    }
}
