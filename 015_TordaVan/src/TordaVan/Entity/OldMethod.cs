using System;
using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// 测量模块
    /// </summary>
    [SugarTable("Method")]
    public class OldMethod
    {
        /// <summary>
        /// ID
        /// </summary>
        [SugarColumn(ColumnName = "ID", IsPrimaryKey = true)]
        public string Id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [SugarColumn(ColumnName = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// 名称繁体
        /// </summary>
        [SugarColumn(ColumnName = "NameHant")]
        public string NameHant { get; set; }

        /// <summary>
        /// US
        /// </summary>
        [SugarColumn(ColumnName = "NameUS")]
        public string NameUS { get; set; }

        /// <summary>
        /// 是否内置
        /// </summary>
        [SugarColumn(ColumnName = "IsBuildIn")]
        public bool IsBuildIn { get; set; }

        /// <summary>
        /// 简介
        /// </summary>
        [SugarColumn(ColumnName = "Description")]
        public string Description { get; set; }

        /// <summary>
        /// 简介繁体
        /// </summary>
        [SugarColumn(ColumnName = "DescriptionHant")]
        public string DescriptionHant { get; set; }

        /// <summary>
        /// US
        /// </summary>
        [SugarColumn(ColumnName = "DescriptionUS")]
        public string DescriptionUS { get; set; }

        /// <summary>
        /// 是否有父关系
        /// </summary>
        [SugarColumn(ColumnName = "HasParent")]
        public bool HasParent { get; set; }

        /// <summary>
        /// 模块Logo 如：BNQ-PD1-PD
        /// </summary>
        [SugarColumn(ColumnName = "Flag")]
        public string Flag { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "CreateTime")]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [SugarColumn(ColumnName = "UpdateTime")]
        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// 关联模块
        /// </summary>
        [SugarColumn(ColumnName = "RefMethodID")]
        public string RefMethodID { get; set; }

        /// <summary>
        /// 名称是否包含中文
        /// </summary>
        [SugarColumn(ColumnName = "IsNameContainChinese")]
        public bool IsNameContainChinese { get; set; }
    }
}
