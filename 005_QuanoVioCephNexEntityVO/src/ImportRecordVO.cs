using System;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 导入记录
    /// </summary>
    public class ImportRecordVO
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 文件路径
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 病例名称
        /// </summary>
        public string PatientName { get; set; }

        /// <summary>
        /// 阶段张数
        /// </summary>
        public string ImageNumber { get; set; }

        /// <summary>
        /// 耗时
        /// </summary>
        public long Loadtime { get; set; }

        /// <summary>
        /// 导入状态 Success：成功，Fail：失败
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        public int IsDelete { get; set; }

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
