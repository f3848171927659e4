using System;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 控件输入记录
    /// </summary>
    public class ControlInputRecordVO
    {
        /// <summary>
        /// Primary key of one saved input for a control.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 用户账号
        /// </summary>
        public string UserAccount { get; set; }

        /// <summary>
        /// 绑定的控件ID
        /// </summary>
        public string ControlId { get; set; }

        /// <summary>
        /// 输入的数据内容
        /// </summary>
        public string RecordContent { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime Createtime { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime Updatetime { get; set; }
        /// <summary>
        /// 创建人id
        /// </summary>
        public string CreateUserId { get; set; }
        /// <summary>
        /// 修改人id
        /// </summary>
        public string UpdateUserId { get; set; }
    }
}
