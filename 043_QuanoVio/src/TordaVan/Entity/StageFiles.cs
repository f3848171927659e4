/*
 * Maps the stage_files table through SqlSugar; each row links a file_id to a stage_id, both
 * char(60) like Stage.Id.
 */
using SqlSugar;
using System;
namespace TordaVan.Entity
{
    [SugarTable("stage_files")]
    public class StageFiles
    {
        [SugarColumn(ColumnName = "id", ColumnDataType = " char(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }
        [SugarColumn(ColumnName = "file_id", ColumnDataType = " char(60) ")]
        public string FileId { get; set; }
        [SugarColumn(ColumnName = "stage_id", ColumnDataType = " char(60) ")]
        public string StageId { get; set; }
        /// <summary>
        /// OldStageid is a nullable varchar(100), a different type from the char(60) StageId, so
        /// its values need not have the same shape as stage ids.
        /// </summary>
        [SugarColumn(ColumnName = "old_stageid", IsNullable = true, ColumnDataType = " varchar(100) ")]
        public string OldStageid { get; set; }
        [SugarColumn(ColumnName = "is_delete")]
        public int IsDelete { get; set; }
        [SugarColumn(ColumnName = "createtime")]
        public DateTime Createtime { get; set; }
        [SugarColumn(ColumnName = "updatetime")]
        public DateTime Updatetime { get; set; }
        [SugarColumn(ColumnName = "create_user_id", ColumnDataType = " char(60) ")]
        public string CreateUserId { get; set; }
        [SugarColumn(ColumnName = "update_user_id", ColumnDataType = " char(60) ")]
        public string UpdateUserId { get; set; }
        /// <summary>
        /// IsSynchro is stored in a non-null column and defaults to false on a new StageFiles
        /// object until it is set.
        /// </summary>
        [SugarColumn(ColumnName = "is_synchro")]
        public bool IsSynchro { get; set; }
    }
}
