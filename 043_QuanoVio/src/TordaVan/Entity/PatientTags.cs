/*
 * Maps the patient_tags table through SqlSugar; each row links a patient_id to a tag_id and a
 * tag_type_id, all char(60), the same type as Tag.Id and Tag.TagsTypeId.
 */
using SqlSugar;
using System;
namespace TordaVan.Entity
{
    [SugarTable("patient_tags")]
    public class PatientTags
    {
        [SugarColumn(ColumnName = "id", ColumnDataType = " char(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }
        [SugarColumn(ColumnName = "patient_id", ColumnDataType = " char(60) ")]
        public string PatientId { get; set; }
        [SugarColumn(ColumnName = "tag_id", ColumnDataType = " char(60) ")]
        public string TagId { get; set; }
        /// <summary>
        /// TagTypeId is stored next to TagId, so each row keeps its own copy of the category id;
        /// nothing in this mapping ties it to the TagsTypeId of the Tag row with that id.
        /// </summary>
        [SugarColumn(ColumnName = "tag_type_id", ColumnDataType = " char(60) ")]
        public string TagTypeId { get; set; }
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
        [SugarColumn(ColumnName = "is_synchro")]
        public bool IsSynchro { get; set; }
    }
}
