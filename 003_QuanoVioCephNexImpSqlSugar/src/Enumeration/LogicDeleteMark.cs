namespace QuanoVio.CephNex.Common.Enumeration
{
    /// <summary>
    /// 逻辑删除标记（is_delete 列）
    /// </summary>
    public enum LogicDeleteMark
    {
        /// <summary>
        /// 未删除
        /// </summary>
        No = 0
    }
}
