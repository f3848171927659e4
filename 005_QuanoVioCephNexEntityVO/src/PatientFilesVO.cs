using System;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 病人文件表
    /// </summary>
    public class PatientFilesVO
    {
        /// <summary>
        /// Primary key of one link between a patient and a file.
        /// </summary>
        public string Id { get; set; }


        /// <summary>
        /// 病人id
        /// </summary>
        public string PatientId { get; set; }


        /// <summary>
        /// 文件id
        /// </summary>
        public string FileId { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? Createtime { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? Updatetime { get; set; }

        /// <summary>
        /// 是否已删除
        /// </summary>
        public int? IsDelete { get; set; }
        /// <summary>
        /// 是否已经同步
        /// </summary>
        public bool IsSynchro { get; set; }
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
