using System;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 阶段文件表
    /// </summary>
    public class StageFilesVO
    {
        /// <summary>
        /// Primary key of one link between a stage and a file. OldStageid keeps the stage the file
        /// was in before it moved.
        /// </summary>
        public string Id { get; set; }


        /// <summary>
        /// 文件id
        /// </summary>
        public string FileId { get; set; }

        /// <summary>
        /// 阶段id
        /// </summary>
        public string StageId { get; set; }

        /// <summary>
        /// 过去的阶段id
        /// </summary>
        public string OldStageid { get; set; }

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
