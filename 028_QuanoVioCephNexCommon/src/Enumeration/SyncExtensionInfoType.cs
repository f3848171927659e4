/*
 * Kinds of sync record numbered 1 to 9. PatientInfoLoad and MustSyncPatientBusinessInfo both equal
 * CloudToLocal (3) and share its Description.
 */
using System.ComponentModel;

namespace QuanoVio.CephNex.Common.Enumeration
{
    public enum SyncExtensionInfoType
    {
        [Description("保存")]
        Save = 1,

        [Description("本地到云端")]
        LocalToCloud = 2,

        [Description("云端到本地")]
        CloudToLocal = 3,
        /// <summary>
        /// 病历下发
        /// </summary>
        [Description("云端到本地")]
        PatientInfoLoad = CloudToLocal,
        [Description("云端到本地")]
        MustSyncPatientBusinessInfo = PatientInfoLoad,
        /// <summary>
        /// 离线制作记录
        /// </summary>
        MHW_OfflineMakeRecordTableSync = 4,
        /// <summary>
        /// 文件变动
        /// </summary>
        PatientFileInfoSync = 5,
        /// <summary>
        /// NewFileSync is a second name for 5, not a new kind.
        /// </summary>
        NewFileSync = PatientFileInfoSync,
        Image = 6,
        Patient = 7,
        ConfigDiffer = 8,
        CreateDiffer = 9
    }
}
