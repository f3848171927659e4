namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 字典类型跟类型分类关系表
    /// </summary>
    public class DictTypeClassRelationVO
    {
        /// <summary>
        /// 主键类【1】，无需序列化
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 类型键值 - varchar(50)
        /// </summary>
        public int? DictTypeKey { get; set; }
        /// <summary>
        /// 类型分类PK - int
        /// </summary>
        public int? DictTypeClassId { get; set; }
        /// <summary>
        /// Createtime - datetime
        /// </summary>
        public System.DateTime? Createtime { get; set; }
        /// <summary>
        /// 创建者ID
        /// </summary>
        public string CreateUserId { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public System.DateTime? Updatetime { get; set; }
        /// <summary>
        /// 修改者ID
        /// </summary>
        public string UpdateUserId { get; set; }
        /// <summary>
        /// IsDelete - int
        /// </summary>
        public int? IsDelete { get; set; }
    }
}
