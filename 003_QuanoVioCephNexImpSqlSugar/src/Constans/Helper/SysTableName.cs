namespace QuanoVio.CephNex.Constans.Helper
{
    /// <summary>
    /// 同步的业务表名（与实体的 SugarTable 表名一致）
    /// </summary>
    public static class SysTableName
    {
        public const string PATIENT = "patient";
        public const string DoctorPatient = "doctor_patient";
        public const string PatientTags = "patient_tags";
        public const string Stage = "stage";
        public const string StageFiles = "stage_files";
        public const string PatientFiles = "patient_files";
        public const string FILE_INFO = "file_info";
        public const string FILE_DETAIL_INFO = "file_detail_info";
        public const string FileIpsExpansion = "file_ips_expansion";
        public const string SYSTEM_CONFIG_CEPH = "system_config_ceph";
    }
}
