using System;
using SqlSugar;

namespace TordaVan.Entity  //分类
{
    /// <summary>
    /// Maps the triage table. Every column except the key is nullable on the C# side, so callers
    /// must handle null birthday, sex, visit times and delete flag. The column name
    /// tegistrationtime is the literal database name and must stay as spelled.
    /// </summary>
    [SugarTable("triage")]
    public class Triage
    {
        /// <summary>
        /// 病患ID
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 病患id_card
        /// </summary>
        [SugarColumn(ColumnName = "id_card")]
        public string IdCard { get; set; }
        /// <summary>
        /// 病患patient_id
        /// </summary>
        [SugarColumn(ColumnName = "patient_id")]
        public string PatientId { get; set; }
        /// <summary>
        /// 病历号
        /// </summary>
        [SugarColumn(ColumnName = "card_no")]
        public string CardNo { get; set; }
        /// <summary>
        /// 病患姓名
        /// </summary>
        [SugarColumn(ColumnName = "patient_name")]
        public string PatientName { get; set; }
        /// <summary>
        /// 生日
        /// </summary>
        [SugarColumn(ColumnName = "birthday")]
        public DateTime? Birthday { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        [SugarColumn(ColumnName = "sex")]
        public int? Sex { get; set; }
        /// <summary>
        /// 手机号码
        /// </summary>
        [SugarColumn(ColumnName = "tel")]
        public string Tel { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        [SugarColumn(ColumnName = "operator")]
        public string Operator { get; set; }
        /// <summary>
        /// 登记时间
        /// </summary>
        [SugarColumn(ColumnName = "tegistrationtime")]
        public DateTime? Tegistrationtime { get; set; }
        /// <summary>
        /// 应诊时间
        /// </summary>
        [SugarColumn(ColumnName = "visittime")]
        public DateTime? Visittime { get; set; }
        /// <summary>
        /// 所诊医生
        /// </summary>
        [SugarColumn(ColumnName = "doctor")]
        public string Doctor { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "createtime")]
        public DateTime? Createtime { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        [SugarColumn(ColumnName = "updatetime")]
        public DateTime? Updatetime { get; set; }
        /// <summary>
        /// 删除状态0未删1已删
        /// </summary>
        [SugarColumn(ColumnName = "is_delete")]
        public int? IsDelete { get; set; }
        /// <summary>
        /// 创建者id
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id")]
        public string CreateUserId { get; set; }
        /// <summary>
        /// 更新者id
        /// </summary>
        [SugarColumn(ColumnName = "update_user_id")]
        public string UpdateUserId { get; set; }
    }
}
