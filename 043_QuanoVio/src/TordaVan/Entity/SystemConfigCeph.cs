/*
 * Maps the system_config_ceph table through SqlSugar. Each row holds report settings (logo path
 * and location, title, hospital name), an auto_update flag, an md5 value and an optional user_id.
 */
using SqlSugar;
using System;
namespace TordaVan.Entity
{
    [SugarTable("system_config_ceph")]
    public class SystemConfigCeph
    {
        [SugarColumn(ColumnName = "id", ColumnDataType = " char(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// ReportLogoPath allows up to 1000 characters, the widest column in this table.
        /// </summary>
        [SugarColumn(ColumnName = "report_logo_path", IsNullable = true, ColumnDataType = " varchar(1000) ")]
        public string ReportLogoPath { get; set; }
        [SugarColumn(ColumnName = "report_logo_location", IsNullable = true)]
        public int? ReportLogoLocation { get; set; }
        /// <summary>
        /// AutoUpdate is a non-null bool, so a new object starts at false until it is set.
        /// </summary>
        [SugarColumn(ColumnName = "auto_update")]
        public bool AutoUpdate { get; set; }
        [SugarColumn(ColumnName = "user_id", IsNullable = true, ColumnDataType = " char(60) ")]
        public string UserId { get; set; }
        [SugarColumn(ColumnName = "is_delete")]
        public int IsDelete { get; set; }
        [SugarColumn(ColumnName = "createtime")]
        public DateTime Createtime { get; set; }
        [SugarColumn(ColumnName = "updatetime")]
        public DateTime Updatetime { get; set; }
        /// <summary>
        /// Unlike every other char(60) user-id column in these classes, create_user_id and
        /// update_user_id are nullable here, so rows can be inserted without them.
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id", IsNullable = true, ColumnDataType = " char(60) ")]
        public string CreateUserId { get; set; }
        [SugarColumn(ColumnName = "update_user_id", IsNullable = true, ColumnDataType = " char(60) ")]
        public string UpdateUserId { get; set; }
        [SugarColumn(ColumnName = "md5", IsNullable = true, ColumnDataType = " varchar(200) ")]
        public string Md5 { get; set; }
        [SugarColumn(ColumnName = "report_title", IsNullable = true, ColumnDataType = " varchar(200) ")]
        public string ReportTitle { get; set; }
        [SugarColumn(ColumnName = "hospital_name", IsNullable = true, ColumnDataType = " varchar(200) ")]
        public string HospitalName { get; set; }
    }
}
