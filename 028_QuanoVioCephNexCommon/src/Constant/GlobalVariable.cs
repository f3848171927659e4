namespace QuanoVio.CephNex.Common.Constant
{
    using System.Collections.Generic;
    /// <summary>
    /// Process-wide mutable state with no locking. Callers sharing these across threads must
    /// synchronise themselves.
    /// </summary>
    public static class GlobalVariable
    {
        public static bool InitLocalDataBase { get; set; } = false;
        public static bool InitDataBase { get; set; } = false;

        /// <summary>
        /// 自动上传下载功能时，正在上传或者正在下载的影像
        /// </summary>
        public static List<string> SynchingFilesDatas { get; set; } = new List<string>();

        public static string CerphNexUserName { get; set; }
        public static string CerphNexUserId { get; set; }
        /// <summary>
        /// The organisations the patient list filters by and imports are filed under (id, name):
        /// "-1" all patients, "-2" patients of no organisation; a sign-in may add the user's own.
        /// </summary>
        public static Dictionary<string, string> UserOrganDict { get; set; } = new Dictionary<string, string> { { "-1", "全部" }, { "-2", "无机构" } };
        public static KeyValuePair<string, string> DefaultOrgan { get; set; }

        /// <summary>
        /// 自动下载时，下载失败的影像
        /// </summary>
        public static List<string> SyncFailedFilesDatas { get; set; } = new List<string>();

        /// <summary>
        /// Starts true so the first check triggers a patient-list load.
        /// </summary>
        public static bool WhetherRefreshPatientList { get; set; } = true;
    }
}
