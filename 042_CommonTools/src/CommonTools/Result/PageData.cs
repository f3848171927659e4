/*
 * Holds one page of items with paging numbers, deriving the page count from the total record count
 * and the page size.
 */
using System;
using System.Collections.Generic;

namespace CommonTools.Result
{
    public class PageData<T> where T : class
    {
        public PageData()
        {
            // Starts with an empty list so callers can add items without a null check.
            List = new List<T>();
        }
        /// <summary>
        /// 页码
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 每页数据条数
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 记录总条数
        /// </summary>
        public long TotalCount { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public long TotalPage
        {
            get
            {
                try
                {
                    if (PageSize == 0)
                        return 0;
                    // Rounds up; for example, 101 records at 10 per page gives 10.1 and so 11
                    // pages, while a zero page size gives 0.
                    return (long)Math.Ceiling(((double)TotalCount / (double)PageSize));
                }
                catch
                {
                    return 0;
                }
            }
        }

        public List<T> List
        {
            get; set;
        }

    }
}
