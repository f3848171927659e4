/*
 * Maps the share_parient table through SqlSugar; each row holds a patient_id, a level_id, a
 * sharer_id, a remake note and an optional expiration time.
 */
using SqlSugar;
using System;
namespace TordaVan.Entity
{
    [SugarTable("share_parient")]
    public class ShareParient
    {
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public string Id { get; set; }
        [SugarColumn(ColumnName = "patient_id")]
        public string PatientId { get; set; }
        [SugarColumn(ColumnName = "level_id")]
        public string LevelId { get; set; }
        /// <summary>
        /// Expirationtime is DateTime?, so a row may have no expiration value. In C#, comparing a
        /// null DateTime? with a date gives false for both &lt; and &gt;, so such rows fall through
        /// both kinds of check.
        /// </summary>
        [SugarColumn(ColumnName = "expirationtime")]
        public DateTime? Expirationtime { get; set; }
        [SugarColumn(ColumnName = "remake")]
        public string Remake { get; set; }
        [SugarColumn(ColumnName = "sharer_id")]
        public string SharerId { get; set; }
        [SugarColumn(ColumnName = "createtime")]
        public DateTime? Createtime { get; set; }
        [SugarColumn(ColumnName = "updatetime")]
        public DateTime? Updatetime { get; set; }
        [SugarColumn(ColumnName = "is_delete")]
        public int? IsDelete { get; set; }
        [SugarColumn(ColumnName = "create_user_id")]
        public string CreateUserId { get; set; }
        [SugarColumn(ColumnName = "update_user_id")]
        public string UpdateUserId { get; set; }
    }
}
