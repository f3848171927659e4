using SqlSugar;
using System;

namespace QuanoVio.CephNex.LocalEntity
{
    /// <summary>
    /// One row per image import. Loadtime is a non-nullable long (ticks) and Createtime, Updatetime and
    /// IsDelete are non-nullable value types, so an unset value is stored as 0 or DateTime.MinValue
    /// rather than null. Status is free text limited to varchar(100), so whoever writes it must
    /// match the exact strings that readers compare against.
    /// </summary>
    [SugarTable("import_record")]
    public class ImportRecord
    {
        /// <summary>
        /// 主键
        /// </summary>
        [SugarColumn(ColumnName = "id", ColumnDataType = " char(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 源路径
        /// </summary>
        [SugarColumn(ColumnName = "path", ColumnDataType = " varchar(200) ")]
        public string Path { get; set; }
        /// <summary>
        /// 病人名称
        /// </summary>
        [SugarColumn(ColumnName = "patient_name", ColumnDataType = " varchar(200) ")]
        public string PatientName { get; set; }
        /// <summary>
        /// X光片编号
        /// </summary>
        [SugarColumn(ColumnName = "image_number", ColumnDataType = " varchar(200) ")]
        public string ImageNumber { get; set; }
        /// <summary>
        /// 导入时长
        /// </summary>
        [SugarColumn(ColumnName = "loadtime")]
        public long Loadtime { get; set; }
        /// <summary>
        /// 状态(导入中，开启中，已开启)
        /// </summary>
        [SugarColumn(ColumnName = "status", ColumnDataType = " varchar(100) ")]
        public string Status { get; set; }
        /// <summary>
        /// 是否删除
        /// </summary>
        [SugarColumn(ColumnName = "is_delete")]
        public int IsDelete { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "createtime")]
        public DateTime Createtime { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        [SugarColumn(ColumnName = "updatetime")]
        public DateTime Updatetime { get; set; }
        /// <summary>
        /// 创建人id
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id", ColumnDataType = " char(60) ")]
        public string CreateUserId { get; set; }
        /// <summary>
        /// 更新人id
        /// </summary>
        [SugarColumn(ColumnName = "update_user_id", ColumnDataType = " char(60) ")]
        public string UpdateUserId { get; set; }
    }
}
