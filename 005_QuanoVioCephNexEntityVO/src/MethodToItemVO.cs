namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 种植元素表(分析方法和元素的关联关系)
    /// </summary>
    public class MethodToItemVO
    {
        /// <summary>
        /// 主键-Guid - varchar(36)
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 种植分析编码(外键) - varchar(36)
        /// </summary>
        public string MethodID { get; set; }
        /// <summary>
        /// 元素ID(外键) - varchar(36)
        /// </summary>
        public string ItemID { get; set; }
        /// <summary>
        /// Createtime - datetime
        /// </summary>
        public System.DateTime? Createtime { get; set; }
        /// <summary>
        /// Updatetime - datetime
        /// </summary>
        public System.DateTime? Updatetime { get; set; }
        /// <summary>
        /// CreateUserId - varchar(36)
        /// </summary>
        public string CreateUserId { get; set; }
        /// <summary>
        /// UpdateUserId - varchar(36)
        /// </summary>
        public string UpdateUserId { get; set; }
        /// <summary>
        /// IsDelete - int
        /// </summary>
        public int? IsDelete { get; set; }
    }
}
