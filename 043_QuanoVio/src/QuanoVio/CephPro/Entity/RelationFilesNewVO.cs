using System.Collections.Generic;
using TordaVan.Entity;

namespace QuanoVio.CephPro.Entity
{
    /// <summary>
    /// The list form of RelationFilesVO: a single file relation with all of its detail rows.
    /// FileDetailInfos can be null when no details were loaded.
    /// </summary>
    public class RelationFilesNewVO
    {
        /// <summary>
        /// 阶段文件
        /// </summary>
        public StageFiles StageFiles { get; set; }

        /// <summary>
        /// 关联
        /// </summary>
        public PatientFiles PatientFiles { get; set; }

        /// <summary>
        /// 拍摄信息
        /// </summary>
        public FileIpsExpansion FileIpsExpansion { get; set; }

        /// <summary>
        /// 文件本身信息
        /// </summary>
        public FileInfo FileInfo { get; set; }

        /// <summary>
        /// 文件详情
        /// </summary>
        public List<FileDetailInfo> FileDetailInfos { get; set; }
    }
}
