using SqlSugar;
using System;

namespace QuanoVio.CephNex.LocalEntity.Sync
{
    /// <summary>
    /// 文件同步记录
    /// </summary>
    [SugarTable("file_sync_record")]
    public class FileSyncRecord
    {
        /// <summary>
        /// 主键
        /// </summary>
        [SugarColumn(ColumnName = "id",ColumnDataType = " char(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 账户ID
        /// </summary>
        [SugarColumn(ColumnName = "user_id", IsNullable = true, ColumnDataType = " varchar(200) ")]
        public string UserId { get; set; }
        /// <summary>
        /// 文件名
        /// </summary>
        [SugarColumn(ColumnName = "file_name", IsNullable = true, ColumnDataType = " varchar(200) ")]
        public string Filename { get; set; }
        /// <summary>
        /// 扩展名
        /// </summary>
        [SugarColumn(ColumnName = "expand", IsNullable = true, ColumnDataType = " varchar(50) ")]
        public string Expand { get; set; }
        /// <summary>
        /// md5
        /// </summary>
        [SugarColumn(ColumnName = "md5", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string MD5 { get; set; }
        /// <summary>
        /// 本地文件相对路径
        /// </summary>
        [SugarColumn(ColumnName = "local_path", IsNullable = true, ColumnDataType = " varchar(1000) ")]
        public string localPath { get; set; }
        /// <summary>
        /// 云路径
        /// </summary>
        [SugarColumn(ColumnName = "cloud_path", IsNullable = true, ColumnDataType = " varchar(1000) ")]
        public string CloudPath { get; set; }
        /// <summary>
        /// 是否是文件夹
        /// </summary>
        [SugarColumn(ColumnName = "is_folder", IsNullable = true)]
        public bool IsFolder { get; set; }
        /// <summary>
        /// 文件夹内文件名列表，以逗号隔开
        /// </summary>
        [SugarColumn(ColumnName = "file_name_list", IsNullable = true, ColumnDataType = " varchar(10) ")]
        public string FileNameList { get; set; }
        /// <summary>
        /// 文件大小(kb)
        /// </summary>
        [SugarColumn(ColumnName = "FileSize", IsNullable = true)]
        public double FileSize { get; set; }
        /// <summary>
        /// 缩略图相对本地路径
        /// </summary>
        [SugarColumn(ColumnName = "local_thumbnail", IsNullable = true, ColumnDataType = " varchar(1000) ")]
        public string LocalThumbnail { get; set; }
        /// <summary>
        /// 缩略图云路径
        /// </summary>
        [SugarColumn(ColumnName = "cloud_thumbnail", IsNullable = true, ColumnDataType = " varchar(1000) ")]
        public string CloudThumbnail { get; set; }
        /// <summary>
        /// 文件分组标识：0、同一个病人的数据 1、获取的ceph的cs初始化文件属于通过病人ID就可以找到的数据 2、属于公共数据 3、属于整个CephNex打包升级同步
        /// </summary>
        [SugarColumn(ColumnName = "file_group", IsNullable = true)]
        public int? FileGroup { get; set; }
        /// <summary>
        /// redis缓存中文件的唯一Id，通常与文件名一致。1、如果是cs文件，由服务器端生成的唯一Id，与服务器端生成的名称一致。2、如果是MSR串，则使用的是MSR串的唯一Id
        /// </summary>
        [SugarColumn(ColumnName = "file_service_id", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string FileServiceId { get; set; }
        /// <summary>
        /// 业务数据Id，当关联的业务数据是唯一的时候，比如一张CT片，DataId就是这张CT片的Id
        /// </summary>
        [SugarColumn(ColumnName = "data_id", IsNullable = true, ColumnDataType = " varchar(36) ")]
        public string DataId { get; set; }
        /// <summary>
        /// 数据关联的表
        /// </summary>
        [SugarColumn(ColumnName = "table_name", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string TableName { get; set; }
        /// <summary>
        /// 同步方向，1、上传文件0、下载文件
        /// </summary>
        [SugarColumn(ColumnName = "sync_direction", IsNullable = true)]
        public int? SyncDirection { get; set; }
        /// <summary>
        /// 同步状态，
        /// 成功 = 2,
        /// </summary>
        [SugarColumn(ColumnName = "sync_state", IsNullable = true)]
        public int SyncState { get; set; }
        /// <summary>
        /// 同步时间
        /// </summary>
        [SugarColumn(ColumnName = "sync_time", IsNullable = true)]
        public DateTime? SyncTime { get; set; }
        /// <summary>
        /// 病人Id
        /// </summary>
        [SugarColumn(ColumnName = "patient_id", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string PatientId { get; set; }
        /// <summary>
        /// 尝试同步次数
        /// </summary>
        [SugarColumn(ColumnName = "try_sync_number", IsNullable = true)]
        public int? TrySyncNumber { get; set; }
        /// <summary>
        /// 数据继续表继承属性
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string CreateUserId { get; set; }
        /// <summary>
        /// 数据继续表继承属性
        /// </summary>
        [SugarColumn(ColumnName = "update_user_id", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string UpdateUserId { get; set; }
        /// <summary>
        /// 数据继续表继承属性
        /// </summary>
        [SugarColumn(ColumnName = "createtime", IsNullable = true)]
        public DateTime? CreateTime { get; set; }
        /// <summary>
        /// 数据继续表继承属性
        /// </summary>
        [SugarColumn(ColumnName = "updatetime", IsNullable = true)]
        public DateTime? UpdateTime { get; set; }
        /// <summary>
        /// 数据继续表继承属性
        /// </summary>
        [SugarColumn(ColumnName = "is_delete")]
        public int IsDelete { get; set; }

        /// <summary>
        /// 是否占用本地空间，当同步文件到本地后，在显示过程中还需要继续存储，这个字段就标识这条同步记录同步到本地的部分已经不是属于缓存，而是应该属于影像数据的一部分了。
        /// </summary>
        [SugarColumn(ColumnName = "is_occupied_space", IsNullable = true)]
        public bool IsOccupiedSpace { get; set; }

        /// <summary>
        /// 业务类型。0、图像数据，1、采集数据
        /// </summary>
        [SugarColumn(ColumnName = "business_type", IsNullable = true)]
        public int? BusinessType { get; set; }

        /// <summary>
        /// 业务数据类型，0、存储在本地的       1、存储在云端的。当登录本地计算机的账户 开启了自动同步下载的时候，这个属性为1，当没有打开的时候属性为0.实际上从云端下载的数据都属于服务器保存的数据
        /// </summary>
        [SugarColumn(ColumnName = "business_data", IsNullable = true, ColumnDataType = " varchar(10) ")]
        public string BusinessData { get; set; }

        /// <summary>
        /// 业务数据关联的采集数据，以采集数据同步记录的Id作为关联的ID，多个ID以分号隔开。第一个为采集点数据，第二个为CT数据。（此特性已经被遗弃，使用FolderRoot。Group标识来进行对数据归类，实际上采集数据里的采集点数据，
        /// CT数据，沉浸式数据都属于文件夹类型的数据）
        /// </summary>
        [SugarColumn(ColumnName = "business_group_relation", IsNullable = true, ColumnDataType = " varchar(200) ")]
        public string BusinessGroupRelation { get; set; }

        /// <summary>
        /// 文件夹根目录。如果这个属性为空，表示业务数据不在文件夹类型的同步记录内，大部分业务数据都包括在这个文件夹类型的同步记录里面
        /// </summary>
        [SugarColumn(ColumnName = "folder_root", IsNullable = true, ColumnDataType = " varchar(500) ")]
        public string FolderRoot { get; set; }

        /// <summary>
        /// 父Id，文件夹内文件和文件夹的父Id都是文件夹Id
        /// </summary>
        [SugarColumn(ColumnName = "parent_id", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string ParentId { get; set; }

        /// <summary>
        /// 是否是文件夹内的文件
        /// </summary>
        [SugarColumn(ColumnName = "is_folder_child_file", IsNullable = true)]
        public bool IsFolderChildFile { get; set; }

        /// <summary>
        /// 文件来源的文件夹Id
        /// </summary>
        [SugarColumn(ColumnName = "file_library_id", IsNullable = true, ColumnDataType = "char(60)")]
        public string FileLibraryId { get; set; }
    }
}
