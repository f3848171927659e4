using System;
using SqlSugar;
namespace TordaVan.Entity
{
    /// <summary>
    /// Maps one row of file_info, the main record for a stored file. FileDetailInfoId points to its
    /// FileDetailInfo row. Path is a relative storage path. LocalMosaicPath and
    /// LocalMosaicThumbnail are paths on the user's own machine, so they are only meaningful on
    /// that machine. IsMosaic, Type, FileSize and FileSyncState are declared nullable in their
    /// columns, but the properties are non-nullable value types. Because of that, reading a null
    /// throws or needs a default, and an unset value is written as false or 0 rather than null.
    /// This differs from FileDetailInfo, where FileSyncState is an int?. FileRotate stores the
    /// rotation as text of up to 200 characters. IsSynchro records whether the file has been
    /// synchronised. Deletion is soft and uses IsDelete, and DateTime.MinValue is written for any
    /// time that is never set.
    /// </summary>
    [SugarTable("file_info")]
    public class FileInfo
    {

        /// <summary>
        /// Desc:唯一标识
        /// Default:
        /// Nullable:False
        /// </summary>
        [SugarColumn(ColumnName = "id", ColumnDataType = " char(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }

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
        /// Desc:是否合成切片
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "is_mosaic", IsNullable = true)]
        public bool IsMosaic { get; set; }

        /// <summary>
        /// Desc:文件类型
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "type", IsNullable = true)]
        public int Type { get; set; }

        /// <summary>
        /// Desc:文件组信息
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "file_group", IsNullable = true)]
        public int? FileGroup { get; set; }

        /// <summary>
        /// Desc:数据来源
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "data_source", IsNullable = true, ColumnDataType = " char(60) ")]
        public string DataSource { get; set; }

        /// <summary>
        /// Desc:拍摄时间
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "photing_time", IsNullable = true)]
        public DateTime? PhotingTime { get; set; }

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
        /// Desc:文件库Id
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "file_library_id", IsNullable = true, ColumnDataType = " char(60) ")]
        public string FileLibraryId { get; set; }

        /// <summary>
        /// Desc:存储服务Id
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "fileservice_id", IsNullable = true, ColumnDataType = " char(60) ")]
        public string FileserviceId { get; set; }

        /// <summary>
        /// Desc:文件详情Id
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "file_detail_info_id", IsNullable = true, ColumnDataType = " char(60) ")]
        public string FileDetailInfoId { get; set; }

        /// <summary>
        /// Desc:文件大小
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "file_size", IsNullable = true)]
        public double FileSize { get; set; }

        /// <summary>
        /// Desc:文件旋转方位
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "file_rotate", IsNullable = true, ColumnDataType = " varchar(200) ")]
        public string FileRotate { get; set; }

        /// <summary>
        /// Desc:合成切片缩略图-（记录用户端本地路径）
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "local_mosaic_thumbnail", IsNullable = true, ColumnDataType = " varchar(1000) ")]
        public string LocalMosaicThumbnail { get; set; }

        /// <summary>
        /// Desc:文件同步状态
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "file_sync_state", IsNullable = true)]
        public int FileSyncState { get; set; }

        /// <summary>
        /// Desc:合成切片-（记录用户端本地路径）
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "local_mosaic_path", IsNullable = true, ColumnDataType = " varchar(1000) ")]
        public string LocalMosaicPath { get; set; }
    }
}
