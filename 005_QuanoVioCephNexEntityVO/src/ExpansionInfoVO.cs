namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 扩展功能信息表
    /// </summary>
    public class ExpansionInfoVO
    {
        /// <summary>
        /// 主键 - varchar(36)
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 扩展功能名称 - varchar(36)
        /// </summary>
        public string ExpansionName { get; set; }
        /// <summary>
        /// 单位 - varchar(6)
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// 权限表ID - varchar(36)
        /// </summary>
        public string PermissionId { get; set; }
        /// <summary>
        /// 单位系数 - int
        /// </summary>
        public int Coefficient { get; set; }
        /// <summary>
        /// 采购模式 - int
        /// </summary>
        public int? PurchaseMode { get; set; }
        /// <summary>
        /// 数量#002# - int
        /// </summary>
        public int? Number { get; set; }
        /// <summary>
        /// 总数 - double
        /// </summary>
        public double Total { get; set; }
        /// <summary>
        /// 使用量 - double
        /// </summary>
        public double Usage { get; set; }
    }
}
