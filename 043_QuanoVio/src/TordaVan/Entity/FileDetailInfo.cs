using System;
using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// Maps one row of file_detail_info, the detail record for a stored file. ParentId points to
    /// the directory record that holds it. Path is a relative storage path and is used together
    /// with FileserviceId. FileLibraryId is used only for Ifc files. Createtime, Updatetime,
    /// IsDelete, IsSynchro and FileBuesinessType are non-nullable value types, so unset values are
    /// saved as DateTime.MinValue, 0 or false. FileSize is a plain double even though its column is
    /// nullable, so a database null cannot be told apart from a size of 0. FileGroup and
    /// FileSyncState are nullable ints. Filename, Md5 and Path each hold up to 1000 characters, and
    /// Expand holds up to 36. The id columns are char(60), so values shorter than 60 characters are
    /// padded with trailing spaces.
    /// </summary>
    [SugarTable("file_detail_info")]
    public class FileDetailInfo
    {
        /// <summary>
        /// Desc:唯一标识
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "id", ColumnDataType = " char(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }

        /// <summary>
        /// Desc:目录表Id
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "parent_id", ColumnDataType = " char(60) ")]
        public string ParentId { get; set; }

        /// <summary>
        /// Desc:存储服务ID
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "fileservice_id", IsNullable = true, ColumnDataType = " char(60) ")]
        public string FileserviceId { get; set; }

        /// <summary>
        /// Desc:文件名
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "filename", ColumnDataType = " varchar(1000) ")]
        public string Filename { get; set; }

        /// <summary>
        /// Desc:md5
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "md5", ColumnDataType = " varchar(1000) ")]
        public string Md5 { get; set; }

        /// <summary>
        /// Desc:扩展名
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "expand", IsNullable = true, ColumnDataType = " varchar(36) ")]
        public string Expand { get; set; }

        /// <summary>
        /// Desc:相对存储路径
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "path", ColumnDataType = " varchar(1000) ")]
        public string Path { get; set; }

        /// <summary>
        /// Desc:
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "thumbnail", ColumnDataType = " varchar(1000) ")]
        public string Thumbnail { get; set; }

        /// <summary>
        /// Desc:文件业务类型
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "file_buesiness_type")]
        public int FileBuesinessType { get; set; }

        /// <summary>
        /// Desc:文件数据来源
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "data_source", IsNullable = true, ColumnDataType = " char(60) ")]
        public string DataSource { get; set; }

        /// <summary>
        /// Desc:Ifc文件专用
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "file_library_id", IsNullable = true, ColumnDataType = " char(60) ")]
        public string FileLibraryId { get; set; }

        /// <summary>
        /// Desc:拍摄时间
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "photing_time", IsNullable = true)]
        public DateTime? PhotingTime { get; set; }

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
        /// Desc:
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "is_delete")]
        public int IsDelete { get; set; }

        /// <summary>
        /// Desc:文件大小
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "file_size", IsNullable = true)]
        public double FileSize { get; set; }

        /// <summary>
        /// Desc:文件组信息
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "file_group", IsNullable = true)]
        public int? FileGroup { get; set; }

        /// <summary>
        /// Desc:文件同步状态
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "file_sync_state", IsNullable = true)]
        public int? FileSyncState { get; set; }
    }
}
