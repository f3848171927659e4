namespace QuanoVio.CephNex.Components.Helper
{
    /// <summary>
    /// Paging state for UcPageUpControl. PageIndex is 1-based, and PageCount must be set by the
    /// caller.
    /// </summary>
    public class PageInfoHelper
    {
        /// <summary>
        /// 总页数;
        /// </summary>
        public int PageCount { get; set; }

        /// <summary>
        /// 当前页大小;
        /// </summary>
        public int PageSize { get; set; } = 30;
        /// <summary>
        /// 当前页码;
        /// </summary>
        public int PageIndex { get; set; } = 1;
    }
}
