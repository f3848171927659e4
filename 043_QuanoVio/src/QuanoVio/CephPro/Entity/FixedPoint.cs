/*
 * Maps one row of the SqlSugar table "point" to an object. Each row is a landmark point with
 * plain, Hant and US variants of its name, full name and description, and integer X and Y
 * coordinates. It also holds the coordinates and placement code of its label text, an icon path,
 * flags for built-in, computed, image-backed and Chinese-named points, and audit columns for who
 * created or updated it and when. Each property is bound to its column by a SugarColumn attribute,
 * and Id, a char(60) column, is the only primary key. Per its comment, IsDelete marks deletion: 0
 * means not deleted and any other value means deleted.
 */
using SqlSugar;
using System;

namespace QuanoVio.CephPro.Entity
{
    /// <summary>
    /// Most columns are declared nullable in the database, but IsBuildIn, HasImage, IsCompute, X,
    /// Y, TextX, TextY, PointTextLoc, CreateTime, UpdateTime and IsNameContainChinese are
    /// non-nullable C# types. Only the strings, BusinessType and IsDelete can hold null, and an
    /// unset value-type property reads as false, 0 or DateTime.MinValue. Columns without
    /// ColumnDataType leave the database type to SqlSugar, while the rest fix it, such as
    /// nvarchar(500) for text and char(60) for ids.
    /// </summary>
    [SugarTable("point")]
    public class FixedPoint
    {

        /// <summary>
        /// 主键 char(60)
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true, ColumnDataType = "char(60)")]
        public string Id { get; set; }

        /// <summary>
        /// 是否是内置点 bit(1)
        /// </summary>
        [SugarColumn(ColumnName = "is_build_in", IsNullable = true)]
        public Boolean IsBuildIn { get; set; }

        /// <summary>
        /// 点名称 nvarchar(500)
        /// </summary>
        [SugarColumn(ColumnName = "name", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string Name { get; set; }

        /// <summary>
        /// 业务类型，int
        /// </summary>
        [SugarColumn(ColumnName = "business_type", IsNullable = true)]
        public int? BusinessType { get; set; }

        /// <summary>
        /// 点名称-繁体，nvarchar(500)
        /// </summary>
        [SugarColumn(ColumnName = "name_hant", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string NameHant { get; set; }

        /// <summary>
        /// 点名称-美式，nvarchar(500)
        /// </summary>
        [SugarColumn(ColumnName = "name_us", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string NameUS { get; set; }

        /// <summary>
        /// 点全名，nvarchar(500)
        /// </summary>
        [SugarColumn(ColumnName = "full_name", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string FullName { get; set; }

        /// <summary>
        /// 点全名-繁体，nvarchar(500)
        /// </summary>
        [SugarColumn(ColumnName = "full_name_hant", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string FullNameHant { get; set; }

        /// <summary>
        /// 点全名-美式，nvarchar(500)
        /// </summary>
        [SugarColumn(ColumnName = "full_name_us", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string FullNameUS { get; set; }

        /// <summary>
        /// 是否有图，bit(1)
        /// </summary>
        [SugarColumn(ColumnName = "has_image", IsNullable = true)]
        public Boolean HasImage { get; set; }

        /// <summary>
        /// 是否是通过计算得来的bit(1)
        /// </summary>
        [SugarColumn(ColumnName = "is_compute", IsNullable = true)]
        public Boolean IsCompute { get; set; }

        /// <summary>
        /// x坐标，int
        /// </summary>
        [SugarColumn(ColumnName = "x", IsNullable = true)]
        public int X { get; set; }

        /// <summary>
        /// y坐标，int
        /// </summary>
        [SugarColumn(ColumnName = "y", IsNullable = true)]
        public int Y { get; set; }

        /// <summary>
        /// 文本x坐标，int
        /// </summary>
        [SugarColumn(ColumnName = "text_x", IsNullable = true)]
        public int TextX { get; set; }

        /// <summary>
        /// 文本y坐标，int
        /// </summary>
        [SugarColumn(ColumnName = "text_y", IsNullable = true)]
        public int TextY { get; set; }

        /// <summary>
        /// 文本位置，int
        /// </summary>
        [SugarColumn(ColumnName = "point_text_loc", IsNullable = true)]
        public int PointTextLoc { get; set; }

        /// <summary>
        /// 图标路径，nvarchar(500)
        /// </summary>
        [SugarColumn(ColumnName = "image_path", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string ImagePath { get; set; }

        /// <summary>
        /// 点备注，nvarchar(500)
        /// </summary>
        [SugarColumn(ColumnName = "description", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string Description { get; set; }

        /// <summary>
        /// 点备注 - 繁体，nvarchar(500)
        /// </summary>
        [SugarColumn(ColumnName = "description_hant", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string DescriptionHant { get; set; }

        /// <summary>
        /// 点备注 - 美式，nvarchar(500)
        /// </summary>
        [SugarColumn(ColumnName = "description_us", IsNullable = true, ColumnDataType = "nvarchar(500)")]
        public string DescriptionUS { get; set; }

        /// <summary>
        /// 创建日期，datetime
        /// </summary>
        [SugarColumn(ColumnName = "createtime", IsNullable = true)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 更新日期，datetime
        /// </summary>
        [SugarColumn(ColumnName = "updatetime", IsNullable = true)]
        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// 点名称是否包含汉字，bit(1)
        /// </summary>
        [SugarColumn(ColumnName = "is_name_contain_chinese", IsNullable = true)]
        public Boolean IsNameContainChinese { get; set; }

        /// <summary>
        /// 创建用户id，char(60)
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id", IsNullable = true, ColumnDataType = "char(60)")]
        public string CreateUserId { get; set; }

        /// <summary>
        /// 更新用户id，char(60)
        /// </summary>
        [SugarColumn(ColumnName = "update_user_id", IsNullable = true, ColumnDataType = "char(60)")]
        public string UpdateUserId { get; set; }

        /// <summary>
        /// 是否被删除（0：否，其他是），int
        /// </summary>
        [SugarColumn(ColumnName = "is_delete", IsNullable = true)]
        public int? IsDelete { get; set; }
    }
}
