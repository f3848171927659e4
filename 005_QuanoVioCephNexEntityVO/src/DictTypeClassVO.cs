namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 字典类型的类型
    /// </summary>
    public class DictTypeClassVO
    {
        /// <summary>
        /// 主键类【1】，无需序列化
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 分类键值 - varchar(5)
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 分类名称 - varchar(50)
        /// </summary>
        public string Name { get; set; }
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
