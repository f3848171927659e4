/*
 * Carries several lists of related entity records together in one object with no logic of its own,
 * so each list stays null until a caller assigns it.
 */
using System.Collections.Generic;
using TordaVan.Entity;

namespace CephProUpgradeConsole.OldEntity
{
    public class RelationalDataHandlerVO
    {
        /// <summary>
        /// 客户端IP拓展
        /// </summary>
        public List<FileIpsExpansion> FileIpsExpansions { get; set; }
        /// <summary>
        /// 标签分发
        /// </summary>
        public List<PatientTags> PatientTags { get; set; }
        /// <summary>
        /// 阶段组
        /// </summary>
        public List<StageFiles> StageFiles { get; set; }
        /// <summary>
        /// 病例文件
        /// </summary>
        public List<PatientFiles> PatientFiles { get; set; }
        /// <summary>
        /// 医生病人分组关系
        /// </summary>
        public List<DoctorPatient> DoctorPatients { get; set; }

        /// <summary>
        /// File detail records, the one list with no summary; like the others it is null unless
        /// set.
        /// </summary>
        public List<FileDetailInfo> FileDetailInfos { get; set; }
    }
}
