using System;
using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// Maps one row of file_ips_expansion, the extra per-file data tied to a file through FileId.
    /// XSpacing and YSpacing are floats. Voltage and Current are floats here, while DicomFileinfo
    /// stores them as a string and an int, so moving values between the two needs conversion. Is3d
    /// is non-nullable even though its column allows null. HistoryPath, MethodScreenshotPath,
    /// LastMethodId, HistoryColorStr and Md5 are free text of up to 1000 characters, and
    /// AutoSoftLine is stored as text, not as a bool. Unlike the other file records, FileSize is a
    /// decimal?. Createtime, Updatetime, IsDelete and IsSynchro are non-nullable, so unset values
    /// are written as defaults.
    /// </summary>
    [SugarTable("file_ips_expansion")]
    public class FileIpsExpansion
    {
        /// <summary>
        /// Desc:
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "id", ColumnDataType = " char(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }

        /// <summary>
        /// Desc:
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "file_id", ColumnDataType = " char(60) ")]
        public string FileId { get; set; }

        /// <summary>
        /// Desc:历史视野路径
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "history_path", IsNullable = true, ColumnDataType = " varchar(1000) ")]
        public string HistoryPath { get; set; }

        /// <summary>
        /// Desc:是否3d
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "is_3d", IsNullable = true)]
        public bool Is3d { get; set; }

        /// <summary>
        /// Desc:屏类型
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "screen_type", IsNullable = true)]
        public int? ScreenType { get; set; }

        /// <summary>
        /// Desc:x坐标
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "x_spacing", IsNullable = true)]
        public float? XSpacing { get; set; }

        /// <summary>
        /// Desc:y坐标
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "y_spacing", IsNullable = true)]
        public float? YSpacing { get; set; }

        /// <summary>
        /// Desc:电压
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "voltage", IsNullable = true)]
        public float? Voltage { get; set; }

        /// <summary>
        /// Desc:电流
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "current", IsNullable = true)]
        public float? Current { get; set; }

        /// <summary>
        /// Desc:运作截图路径
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "method_screenshot_path", IsNullable = true, ColumnDataType = " varchar(1000) ")]
        public string MethodScreenshotPath { get; set; }

        /// <summary>
        /// Desc:最近一次方式ID
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "last_method_id", IsNullable = true, ColumnDataType = " varchar(1000) ")]
        public string LastMethodId { get; set; }

        /// <summary>
        /// Desc:是否删除
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "is_delete")]
        public int IsDelete { get; set; }

        /// <summary>
        /// Desc:创建时间
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "createtime")]
        public DateTime Createtime { get; set; }

        /// <summary>
        /// Desc:更新时间
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "updatetime")]
        public DateTime Updatetime { get; set; }

        /// <summary>
        /// Desc:
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id", ColumnDataType = " char(60) ")]
        public string CreateUserId { get; set; }

        /// <summary>
        /// Desc:
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "update_user_id", ColumnDataType = " char(60) ")]
        public string UpdateUserId { get; set; }

        /// <summary>
        /// Desc:是否同步
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "is_synchro")]
        public bool IsSynchro { get; set; }

        /// <summary>
        /// Desc:MD5
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "md5", IsNullable = true, ColumnDataType = " varchar(1000) ")]
        public string Md5 { get; set; }

        /// <summary>
        /// Desc:历史方式颜色串
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "history_color_str", IsNullable = true, ColumnDataType = " varchar(1000) ")]
        public string HistoryColorStr { get; set; }

        /// <summary>
        /// Desc:最近的方式自动柔化是否开启
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "auto_soft_line", IsNullable = true, ColumnDataType = " varchar(200) ")]
        public string AutoSoftLine { get; set; }

        /// <summary>
        /// Desc:文件大小
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "file_size", IsNullable = true)]
        public decimal? FileSize { get; set; }
    }
}
