/*
 * Maps table_sync_record, which stores a sync time per account id and table name. SyncTime is a
 * non-nullable DateTime over a nullable column, so an unset value is written as DateTime.MinValue
 * rather than null.
 */
using SqlSugar;
using System;

namespace QuanoVio.CephNex.LocalEntity
{
    /// <summary>
    /// Its key is varchar(60), matching SyncExtensionInfo rather than the char(60) keys of most
    /// other tables here.
    /// </summary>
    [SugarTable("table_sync_record")]
    public class TableSyncRecord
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
        /// 表名
        /// </summary>
        [SugarColumn(ColumnName = "table_name", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string TableName { get; set; }
        /// <summary>
        /// 同步时间
        /// </summary>
        [SugarColumn(ColumnName = "sync_time", IsNullable = true)]
        public DateTime SyncTime { get; set; }

        /// <summary>
        /// Of the audit fields, only is_delete lacks IsNullable, and its int defaults to 0 on a new
        /// instance.
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string CreateUserId { get; set; }
        [SugarColumn(ColumnName = "update_user_id", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string UpdateUserId { get; set; }
        [SugarColumn(ColumnName = "createtime", IsNullable = true)]
        public DateTime? CreateTime { get; set; }
        [SugarColumn(ColumnName = "updatetime", IsNullable = true)]
        public DateTime? UpdateTime { get; set; }
        [SugarColumn(ColumnName = "is_delete")]
        public int IsDelete { get; set; }
    }
}
