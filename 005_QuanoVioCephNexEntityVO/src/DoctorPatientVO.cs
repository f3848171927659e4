namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 医生和患者关联表
    /// </summary>
    public class DoctorPatientVO
    {
        /// <summary>
        /// 主键 - varchar(36)
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 医生ID - varchar(36)
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 病人ID - varchar(36)
        /// </summary>
        public string PatientId { get; set; }
        /// <summary>
        /// 创建时间 - datetime
        /// </summary>
        public System.DateTime? Createtime { get; set; }
        /// <summary>
        /// 更新时间 - datetime
        /// </summary>
        public System.DateTime? Updatetime { get; set; }
        /// <summary>
        /// IsDelete - int
        /// </summary>
        public int? IsDelete { get; set; }
        /// <summary>
        /// 是否同步#001# - bit
        /// </summary>
        public bool IsSynchro { get; set; }
        /// <summary>
        /// 创建者ID
        /// </summary>
        public string CreateUserId { get; set; }
        /// <summary>
        /// 修改者ID
        /// </summary>
        public string UpdateUserId { get; set; }
    }
}
