/*
 * Maps the sync_extension_info table, which keeps per-account sync data as free text of up to 1000
 * characters, tagged by an integer InfoType. InfoType is a non-nullable int over a nullable
 * column, so an unset type is written as 0, which is one of the two meanings its comment defines.
 */
using SqlSugar;
using System;

namespace QuanoVio.CephNex.LocalEntity.Sync
{
    /// <summary>
    /// 同步数据的相关扩展信息
    /// </summary>
    [SugarTable("sync_extension_info")]
    public class SyncExtensionInfo
    {
        /// <summary>
        /// 主键
        /// </summary>
        [SugarColumn(ColumnName = "id", ColumnDataType = " varchar(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 账户Id
        /// </summary>
        [SugarColumn(ColumnName = "user_id", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string UserId { get; set; }
        /// <summary>
        /// 信息类型，0：下载影像数据时区的同步失败记录的数量，1：下载采集数据时区的同步失败记录的数量
        /// </summary>
        [SugarColumn(ColumnName = "info_type", IsNullable = true)]
        public int InfoType { get; set; }
        /// <summary>
        /// 扩展信息
        /// </summary>
        [SugarColumn(ColumnName = "extension_info", IsNullable = true, ColumnDataType = " varchar(1000) ")]
        public string ExtensionInfo { get; set; }

        /// <summary>
        /// Audit columns without summaries, laid out like those of FileSyncRecord.
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string CreateUserId { get; set; }
        [SugarColumn(ColumnName = "update_user_id", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string UpdateUserId { get; set; }
        /// <summary>
        /// The times stay null unless set, while IsDelete is a non-nullable int that a new instance
        /// writes as 0.
        /// </summary>
        [SugarColumn(ColumnName = "createtime", IsNullable = true)]
        public DateTime? CreateTime { get; set; }
        [SugarColumn(ColumnName = "updatetime", IsNullable = true)]
        public DateTime? UpdateTime { get; set; }
        [SugarColumn(ColumnName = "is_delete")]
        public int IsDelete { get; set; }
    }
}
