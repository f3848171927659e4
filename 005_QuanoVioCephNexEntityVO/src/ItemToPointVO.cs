namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 元素点关联表
    /// </summary>
    public class ItemToPointVO
    {
        /// <summary>
        /// 主键类【1】，无需序列化 - varchar(36)
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 元素ID - varchar(36)
        /// </summary>
        public string ItemID { get; set; }
        /// <summary>
        /// 测量点ID - varchar(36)
        /// </summary>
        public string PointID { get; set; }
        /// <summary>
        /// 测量点排序 - int
        /// </summary>
        public int Index { get; set; }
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
