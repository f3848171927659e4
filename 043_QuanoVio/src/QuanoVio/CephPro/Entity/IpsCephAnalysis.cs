/*
 * SqlSugar mapping for a row of the ips_ceph_analysis table, with each property bound to the
 * snake_case column named in its SugarColumn attribute. FileId and MeasureType are required, while
 * the eight measurement values from Sna through LiNb are nullable. The measurements are kept as
 * char(10) strings rather than numbers, so callers convert them themselves, and a value longer
 * than ten characters does not fit the column. IsDelete, Createtime and Updatetime are
 * non-nullable value types, so an object built without setting them carries 0 and the default
 * DateTime.
 */
using System;
using SqlSugar;

namespace QuanoVio.CephPro.Entity {
    /// <summary>
    /// The table name comes from this attribute rather than from the class name, and reads and
    /// writes go by each ColumnName. The ColumnDataType values shape the column types when SqlSugar
    /// creates the table from this class in code-first mode, which is where the fixed-width
    /// char(60) ids and char(10) measurements take effect.
    /// </summary>
    [SugarTable("ips_ceph_analysis")]
    public class IpsCephAnalysis {
        /// <summary>
        /// 主键
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true,IsNullable =true, ColumnDataType = "char(60)")]
        public string Id { get; set; }
        /// <summary>
        /// 文件ID
        /// </summary>
        [SugarColumn(ColumnName = "file_id", IsNullable = false,ColumnDataType = "char(60)")]
        public string FileId { get; set; }
        /// <summary>
        /// 测量类型
        /// </summary>
        [SugarColumn(ColumnName = "measure_type", IsNullable = false,ColumnDataType = "int")]
        public int MeasureType { get; set; }
        /// <summary>
        /// 测量数据SNA
        /// </summary>
        [SugarColumn(ColumnName = "sna", IsNullable = true,ColumnDataType = "char(10)")]
        public string Sna { get; set; }
        /// <summary>
        /// 测量数据SNB
        /// </summary>
        [SugarColumn(ColumnName = "snb", IsNullable = true,ColumnDataType = "char(10)")]
        public string Snb { get; set; }
        /// <summary>
        /// 测量数据ANB
        /// </summary>
        [SugarColumn(ColumnName = "anb", IsNullable = true, ColumnDataType = "char(10)")]
        public string Anb { get; set; }
        /// <summary>
        /// 测量数据SN-GoGn
        /// </summary>
        [SugarColumn(ColumnName = "sn_gogn", IsNullable = true, ColumnDataType = "char(10)")]
        public string SnGogn { get; set; }
        /// <summary>
        /// 测量数据UI-SN
        /// </summary>
        [SugarColumn(ColumnName = "ui_sn", IsNullable = true, ColumnDataType = "char(10)")]
        public string UiSn { get; set; }
        /// <summary>
        /// 测量数据IMPA
        /// </summary>
        [SugarColumn(ColumnName = "impa", IsNullable = true, ColumnDataType = "char(10)")]
        public string Impa { get; set; }
        /// <summary>
        /// 测量数据UI-NA
        /// </summary>
        [SugarColumn(ColumnName = "ui_na", IsNullable = true, ColumnDataType = "char(10)")]
        public string UiNa { get; set; }
        /// <summary>
        /// 测量数据LI-NB
        /// </summary>
        [SugarColumn(ColumnName = "li_nb", IsNullable = true, ColumnDataType = "char(10)")]
        public string LiNb { get; set; }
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
        /// 创建者id
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id", ColumnDataType = " char(60) ")]
        public string CreateUserId { get; set; }
        /// <summary>
        /// 更新者id
        /// </summary>
        [SugarColumn(ColumnName = "update_user_id", ColumnDataType = " char(60) ")]
        public string UpdateUserId { get; set; }
    }
}
