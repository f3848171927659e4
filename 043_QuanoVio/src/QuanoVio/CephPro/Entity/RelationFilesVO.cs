using TordaVan.Entity;

namespace QuanoVio.CephPro.Entity
{
    /// <summary>
    /// The single-detail form of RelationFilesNewVO. It carries the same stage, patient and
    /// shooting data but only one FileDetailInfo.
    /// </summary>
    public class RelationFilesVO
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
        public FileDetailInfo FileDetailInfo { get; set; }
    }
}
