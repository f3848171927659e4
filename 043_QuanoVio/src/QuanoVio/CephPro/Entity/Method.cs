using System;
using SqlSugar;

namespace QuanoVio.CephPro.Entity
{
    /// <summary>
    /// 测量分析法
    /// </summary>
    [SugarTable("method")]
    public class Method
    {
        /// <summary>
        /// ID
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true, ColumnDataType = "char(60)")]
        public string Id { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [SugarColumn(ColumnName = "name", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string Name { get; set; }
        /// <summary>
        /// 业务类型
        /// </summary>
        [SugarColumn(ColumnName = "business_type", IsNullable = true)]
        public int? BusinessType { get; set; }
        /// <summary>
        /// 中文名称——繁体中文
        /// </summary>
        [SugarColumn(ColumnName = "name_hant", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string NameHant { get; set; }
        /// <summary>
        /// Name_US
        /// </summary>
        [SugarColumn(ColumnName = "name_us", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string NameUS { get; set; }
        /// <summary>
        /// 是否内置
        /// </summary>
        [SugarColumn(ColumnName = "is_build_in", IsNullable = true)]
        public bool IsBuildIn { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [SugarColumn(ColumnName = "description", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string Description { get; set; }
        /// <summary>
        /// 备注—繁体
        /// </summary>
        [SugarColumn(ColumnName = "description_hant", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string DescriptionHant { get; set; }
        /// <summary>
        /// Description_US
        /// </summary>
        [SugarColumn(ColumnName = "description_us", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string DescriptionUS { get; set; }

        /// <summary>
        /// 是否有父结构
        /// </summary>
        [SugarColumn(ColumnName = "has_parent", IsNullable = true)]
        public bool HasParent { get; set; }

        /// <summary>
        /// 标记
        /// </summary>
        [SugarColumn(ColumnName = "flag", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string Flag { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "createtime", IsNullable = true)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 最新更新时间
        /// </summary>
        [SugarColumn(ColumnName = "updatetime", IsNullable = true)]
        public DateTime UpdateTime { get; set; }
        /// <summary>
        /// 关联的内置方法ID
        /// </summary>
        [SugarColumn(ColumnName = "ref_method_id", IsNullable = true, ColumnDataType = "char(60)")]
        public string RefMethodID { get; set; }
        /// <summary>
        /// 测量名称中是否有汉字
        /// </summary>
        [SugarColumn(ColumnName = "is_name_contain_chinese", IsNullable = true)]
        public bool IsNameContainChinese { get; set; }
        /// <summary>
        /// 创建者id
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id", IsNullable = true, ColumnDataType = "char(60)")]
        public string CreateUserId { get; set; }
        /// <summary>
        /// 更新者id
        /// </summary>
        [SugarColumn(ColumnName = "update_user_id", IsNullable = true, ColumnDataType = "char(60)")]
        public string UpdateUserId { get; set; }
        /// <summary>
        /// 软删除（1-删除，0-未删除）
        /// </summary>
        [SugarColumn(ColumnName = "is_delete", IsNullable = true)]
        public int? IsDelete { get; set; }

    }

    /// <summary>
    /// 方法项目关系表
    /// </summary>
    [SugarTable("method_to_item")]
    public class MethodToItem
    {
        /// <summary>
        /// ID
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true, ColumnDataType = "char(60)")]
        public string Id { get; set; }

        /// <summary>
        /// 方法ID
        /// </summary>
        [SugarColumn(ColumnName = "method_id", IsNullable = true, ColumnDataType = "char(60)")]
        public string MethodID { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        [SugarColumn(ColumnName = "item_id", IsNullable = true, ColumnDataType = "char(60)")]
        public string ItemID { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "createtime", IsNullable = true)]
        public DateTime? Createtime { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        [SugarColumn(ColumnName = "updatetime", IsNullable = true)]
        public DateTime? Updatetime { get; set; }
        /// <summary>
        /// 创建人id
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id", IsNullable = true, ColumnDataType = "char(60)")]
        public string CreateUserId { get; set; }
        /// <summary>
        /// 更新者id
        /// </summary>
        [SugarColumn(ColumnName = "update_user_id", IsNullable = true, ColumnDataType = "char(60)")]
        public string UpdateUserId { get; set; }
        /// <summary>
        /// 删除状态
        /// </summary>
        [SugarColumn(ColumnName = "is_delete", IsNullable = true)]
        public int? IsDelete { get; set; }
    }
}
