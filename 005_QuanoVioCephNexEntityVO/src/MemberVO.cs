namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 会员表
    /// </summary>
    public class MemberVO
    {
        /// <summary>
        /// Id - varchar(36)
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 会员名 - varchar(20)
        /// </summary>
        public string MemberName { get; set; }
        /// <summary>
        /// 按年/按月 - varchar(20)
        /// </summary>
        public string DurationString { get; set; }
        /// <summary>
        /// 失效日期 - datetime
        /// </summary>
        public System.DateTime ExpirationTime { get; set; }
        /// <summary>
        /// 权限集合#拥有的权限#
        /// </summary>
        public System.Collections.Generic.List<PermissionVO> PermissionInfoVOs { get; set; }
    }
}
