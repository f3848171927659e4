using SqlSugar;
using System;

namespace QuanoVio.CephNex.LocalEntity
{
    /// <summary>
    /// 病变打点录音记录
    /// </summary>
    [SugarTable("controlInput_record")]
    public class ControlInputRecord
    {
        /// <summary>
        /// 主键
        /// </summary>
        [SugarColumn(ColumnName = "id", ColumnDataType = " char(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 用户账号
        /// </summary>
        [SugarColumn(ColumnName = "user_account", ColumnDataType = " char(60) ")]
        public string UserAccount { get; set; }
        /// <summary>
        /// 病变Id
        /// </summary>
        [SugarColumn(ColumnName = "control_id", ColumnDataType = " varchar(200) ")]
        public string ControlId { get; set; }
        /// <summary>
        /// 记录内容
        /// </summary>
        [SugarColumn(ColumnName = "record_content", ColumnDataType = " varchar(200) ")]
        public string RecordContent { get; set; }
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
