using SqlSugar;
using System;

namespace TordaVan.Entity
{
    /// <summary>
    /// 旧版本CephNex数据库-定点
    /// </summary>
    [SugarTable("Point")]
    public class OldPoint
    {
        /// <summary>
        /// ID
        /// </summary>
        [SugarColumn(ColumnName = "ID", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 是否是内置定点
        /// </summary>
        [SugarColumn(ColumnName = "IsBuildIn")]
        public bool IsBuildIn { get; set; }
        /// <summary>
        /// 定点的名字
        /// </summary>
        [SugarColumn(ColumnName = "Name")]
        public string Name { get; set; }
        /// <summary>
        /// 定点的名字-繁体字
        /// </summary>
        [SugarColumn(ColumnName = "NameHant")]
        public string NameHant { get; set; }
        /// <summary>
        /// 定点的缩写
        /// </summary>
        [SugarColumn(ColumnName = "NameUS")]
        public string NameUS { get; set; }
        /// <summary>
        /// 向用户展示的name。如果是内置点则显示在文本框中为中文，如果是自定义点则显示在文本框中为自己输入的内容
        /// </summary>
        [SugarColumn(ColumnName = "FullName")]
        public string FullName { get; set; }
        /// <summary>
        /// 向用户展示的name。如果是内置点则显示在文本框中为中文，如果是自定义点则显示在文本框中为自己输入的内容-繁体字
        /// </summary>
        [SugarColumn(ColumnName = "FullNameHant")]
        public string FullNameHant { get; set; }
        /// <summary>
        /// 向用户展示的name。如果是内置点则显示在文本框中为中文，如果是自定义点则显示在文本框中为自己输入的内容-简体字
        /// </summary>
        [SugarColumn(ColumnName = "FullNameUS")]
        public string FullNameUS { get; set; }
        /// <summary>
        /// 是否有图片。默认为false，如果是true，则用ImagePath绘图
        /// </summary>
        [SugarColumn(ColumnName = "HasImage")]
        public bool HasImage { get; set; }
        /// <summary>
        /// 标记是否是一个测量点，如果是内置点都为false
        /// </summary>
        [SugarColumn(ColumnName = "IsCompute")]
        public bool IsCompute { get; set; }
        /// <summary>
        /// X坐标
        /// </summary>
        [SugarColumn(ColumnName = "X")]
        public int X { get; set; }
        /// <summary>
        /// Y坐标
        /// </summary>
        [SugarColumn(ColumnName = "Y")]
        public int Y { get; set; }
        /// <summary>
        /// 描述文字的显示坐标
        /// </summary>
        [SugarColumn(ColumnName = "TextX")]
        public int TextX { get; set; }
        /// <summary>
        /// 描述文字的显示坐标
        /// </summary>
        [SugarColumn(ColumnName = "TextY")]
        public int TextY { get; set; }
        /// <summary>
        /// 文本描述点与描述文字的相对位置
        /// </summary>
        [SugarColumn(ColumnName = "PointTextLoc")]
        public int PointTextLoc { get; set; }
        /// <summary>
        /// 图片定点（注意，在软件里面出现的定点，如果是中文的，这个字段返回存储的width值，如果是一般图片定点，这个字段记录图片栽种）
        /// </summary>
        [SugarColumn(ColumnName = "ImagePath")]
        public string ImagePath { get; set; }
        /// <summary>
        /// 定点的注释
        /// </summary>
        [SugarColumn(ColumnName = "Description")]
        public string Description { get; set; }
        /// <summary>
        /// 定点的注释-繁体字
        /// </summary>
        [SugarColumn(ColumnName = "DescriptionHant")]
        public string DescriptionHant { get; set; }
        /// <summary>
        /// 定点的注释-简体字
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
        /// 是否定点名称包含中文
        /// </summary>
        [SugarColumn(ColumnName = "IsNameContainChinese")]
        public bool IsNameContainChinese { get; set; }
    }
}
