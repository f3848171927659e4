using System;
using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// 测量项目
    /// </summary>
    [SugarTable("Item")]
    public class OldItem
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
        /// 名称
        /// </summary>
        [SugarColumn(ColumnName = "NameUS")]
        public string NameUS { get; set; }

        /// <summary>
        /// 测量项目项目类型：角度、距离、比例、坐标、面积、灰度及其他
        /// 0-角度 1-坐标 2-距离 3-比例 4-面积 5-灰度
        /// </summary>
        [SugarColumn(ColumnName = "ItemType")]
        public int ItemType { get; set; }

        /// <summary>
        /// 是否内置
        /// </summary>
        [SugarColumn(ColumnName = "IsBuildIn")]
        public bool IsBuildIn { get; set; }

        /// <summary>
        /// 正常范围 均值
        /// </summary>
        [SugarColumn(ColumnName = "Mean_T")]
        public string MeanT { get; set; }

        /// <summary>
        /// 正常范围 方差
        /// </summary>
        [SugarColumn(ColumnName = "SD_T")]
        public string SdT { get; set; }

        /// <summary>
        /// 参考值 均值
        /// </summary>
        [SugarColumn(ColumnName = "Mean")]
        public string Mean { get; set; }

        /// <summary>
        /// 参考值 方差
        /// </summary>
        [SugarColumn(ColumnName = "SD")]
        public string Sd { get; set; }

        /// <summary>
        /// 正常范围 均值 男性
        /// </summary>
        [SugarColumn(ColumnName = "Mean_T_Male")]
        public string MeanTMale { get; set; }

        /// <summary>
        /// 正常范围 方差 男性
        /// </summary>
        [SugarColumn(ColumnName = "SD_T_Male")]
        public string SdTMale { get; set; }

        /// <summary>
        /// 参考值 均值 男性
        /// </summary>
        [SugarColumn(ColumnName = "Mean_Male")]
        public string MeanMale { get; set; }

        /// <summary>
        /// 参考值 方差 男性
        /// </summary>
        [SugarColumn(ColumnName = "SD_Male")]
        public string SdMale { get; set; }

        /// <summary>
        /// 正常范围 均值 女性
        /// </summary>
        [SugarColumn(ColumnName = "Mean_T_Female")]
        public string MeanTFemale { get; set; }

        /// <summary>
        /// 正常范围 方差 女性
        /// </summary>
        [SugarColumn(ColumnName = "SD_T_Female")]
        public string SdTFemale { get; set; }

        /// <summary>
        /// 参考值 均值 女性
        /// </summary>
        [SugarColumn(ColumnName = "Mean_Female")]
        public string MeanFemale { get; set; }

        /// <summary>
        /// 参考值 方差 女性
        /// </summary>
        [SugarColumn(ColumnName = "SD_Female")]
        public string SdFemale { get; set; }

        /// <summary>
        /// 参考依据
        /// </summary>
        [SugarColumn(ColumnName = "Reference")]
        public string Reference { get; set; }

        /// <summary>
        /// 描述 正常范围
        /// </summary>
        [SugarColumn(ColumnName = "Description")]
        public string Description { get; set; }

        /// <summary>
        /// 描述 正常范围
        /// </summary>
        [SugarColumn(ColumnName = "DescriptionHant")]
        public string DescriptionHant { get; set; }

        /// <summary>
        /// 描述 正常范围
        /// </summary>
        [SugarColumn(ColumnName = "DescriptionUS")]
        public string DescriptionUS { get; set; }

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
        /// 是否专家项目
        /// </summary>
        [SugarColumn(ColumnName = "IsSpecial")]
        public bool IsSpecial { get; set; }

        /// <summary>
        /// 项目颜色
        /// </summary>
        [SugarColumn(ColumnName = "ItemColorStr")]
        public string ItemColorStr { get; set; }

        /// <summary>
        /// 名称是否包含中文
        /// </summary>
        [SugarColumn(ColumnName = "IsNameContainChinese")]
        public bool IsNameContainChinese { get; set; }
    }
}
