using System;
using System.Collections.Generic;

namespace QuanoVio.CephPro.Entity.PatientManage
{
    /// <summary>
    /// Filter and paging options for the patient list search.
    /// </summary>
    public class SearchParameter
    {
        #region [string] 模糊搜索
        /// <summary>
        /// 模糊搜索
        /// </summary>
        public string SearchText { get; set; }

        /// <summary>
        /// 病例编号
        /// </summary>
        public string PatientCode { get; set; }

        /// <summary>
        /// 病人名字
        /// </summary>
        public string PatientName { get; set; }
        #endregion

        /// <summary>
        /// 可多选
        /// </summary>
        public string ChoiseOrgan { get; set; }

        /// <summary>
        /// 交集并集
        /// </summary>
        public CollectionTypeEnum CollectionType { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 起始年龄
        /// </summary>
        public int LowerLimitAge { get; set; }

        /// <summary>
        /// 中止年龄
        /// </summary>
        public int UpperLimitAge { get; set; }

        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 单页显示行数
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 标记
        /// </summary>
        public List<TagEnum> Tags { get; set; } = new List<TagEnum>();

        /// <summary>
        /// 跳过的病例Id
        /// </summary>
        public List<string> SkipPatientIds { get; set; }

        /// <summary>
        /// 跳过的数量
        /// </summary>
        public int SkipCount { get; set; } = -1;

        /// <summary>
        /// 标记字符
        /// </summary>
        public List<string> TagStrs { get; set; }

        /// <summary>
        /// 是否已同步
        /// </summary>
        public bool? IsSync { get; set; }
    }

}
