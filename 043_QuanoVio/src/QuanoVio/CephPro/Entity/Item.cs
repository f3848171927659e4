using System;
using SqlSugar;

namespace QuanoVio.CephPro.Entity
{
    /// <summary>
    /// 测量项目
    /// </summary>
    [SugarTable("item")]
    public class Item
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
        /// 项目类型
        /// </summary>
        [SugarColumn(ColumnName = "item_type", IsNullable = true)]
        public int ItemType { get; set; }
        /// <summary>
        /// 是否内置
        /// </summary>
        [SugarColumn(ColumnName = "is_build_in", IsNullable = true)]
        public bool IsBuildIn { get; set; }
        /// <summary>
        /// Mean_T
        /// </summary>
        [SugarColumn(ColumnName = "mean_t", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string MeanT { get; set; }
        /// <summary>
        /// SD_T
        /// </summary>
        [SugarColumn(ColumnName = "sd_t", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string SdT { get; set; }
        /// <summary>
        /// 平均值
        /// </summary>
        [SugarColumn(ColumnName = "mean", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string Mean { get; set; }
        /// <summary>
        /// 标准差
        /// </summary>
        [SugarColumn(ColumnName = "sd", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string Sd { get; set; }
        /// <summary>
        /// Mean_T_Male
        /// </summary>
        [SugarColumn(ColumnName = "mean_t_male", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string MeanTMale { get; set; }

        /// <summary>
        /// SD_T_Male
        /// </summary>
        [SugarColumn(ColumnName = "sd_t_male", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string SdTMale { get; set; }

        /// <summary>
        /// Mean_Male
        /// </summary>
        [SugarColumn(ColumnName = "mean_male", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string MeanMale { get; set; }

        /// <summary>
        /// SD_Male
        /// </summary>
        [SugarColumn(ColumnName = "sd_male", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string SdMale { get; set; }

        /// <summary>
        /// Mean_T_Female
        /// </summary>
        [SugarColumn(ColumnName = "mean_t_female", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string MeanTFemale { get; set; }

        /// <summary>
        /// SD_T_Female
        /// </summary>
        [SugarColumn(ColumnName = "sd_t_female", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string SdTFemale { get; set; }

        /// <summary>
        /// Mean_Female
        /// </summary>
        [SugarColumn(ColumnName = "mean_female", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string MeanFemale { get; set; }

        /// <summary>
        /// SD_Female
        /// </summary>
        [SugarColumn(ColumnName = "sd_female", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string SdFemale { get; set; }

        /// <summary>
        /// 词条释义出处
        /// </summary>
        [SugarColumn(ColumnName = "reference", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string Reference { get; set; }

        /// <summary>
        /// 词条释义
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
        /// 是否特殊项目
        /// </summary>
        [SugarColumn(ColumnName = "is_special", IsNullable = true)]
        public bool IsSpecial { get; set; }

        /// <summary>
        /// 颜色字符串
        /// </summary>
        [SugarColumn(ColumnName = "item_color_str", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string ItemColorStr { get; set; }

        /// <summary>
        /// 项目名称中是否有汉字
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
    /// 项目和点的关系
    /// </summary>
    [SugarTable("item_to_point")]
    public class ItemToPoint
    {
        /// <summary>
        /// ID
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true, ColumnDataType = "char(60)")]
        public string Id { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        [SugarColumn(ColumnName = "item_id", IsNullable = true, ColumnDataType = "char(60)")]
        public string ItemID { get; set; }

        /// <summary>
        /// 点ID
        /// </summary>
        [SugarColumn(ColumnName = "point_id", IsNullable = true, ColumnDataType = "char(60)")]
        public string PointID { get; set; }

        /// <summary>
        /// 项目下点的顺序
        /// </summary>
        [SugarColumn(ColumnName = "index", IsNullable = true)]
        public int Index { get; set; }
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
