using SqlSugar;
using System;

namespace TordaVan.Entity
{
    /// <summary>
    /// 病人的病历数据
    /// </summary>
    [SugarTable("Record")]
    public class Record
    {
        /// <summary>
        /// 主键
        /// </summary>
        [SugarColumn(ColumnName = "ID", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 期段：1:纯牙列 2:替牙列 3:乳牙列
        /// </summary>
        [SugarColumn(ColumnName = "Phase")]
        public int Phase { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "CreateTime")]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 复诊时间
        /// </summary>
        [SugarColumn(ColumnName = "VisitTime")]
        public DateTime VisitTime { get; set; }
        /// <summary>
        /// 16-2左侧磨牙关系  0 其他；1 远中；2 近中；3 中性
        /// </summary>
        [SugarColumn(ColumnName = "LeftMolarRelationship")]
        public int LeftMolarRelationship { get; set; }
        /// <summary>
        /// 16-2右侧磨牙关系  0 其他；1 远中；2 近中；3 中性
        /// </summary>
        [SugarColumn(ColumnName = "RightMolarRelationship")]
        public int RightMolarRelationship { get; set; }
        /// <summary>
        /// 13左侧尖牙关系   0 其他；1 远中；2 近中；3 中性
        /// </summary>
        [SugarColumn(ColumnName = "LeftCanineRelationship")]
        public int LeftCanineRelationship { get; set; }
        /// <summary>
        /// 13右侧尖牙关系   0 其他；1 远中；2 近中；3 中性
        /// </summary>
        [SugarColumn(ColumnName = "RightCanineRelationship")]
        public int RightCanineRelationship { get; set; }
        /// <summary>
        /// 上颌中线   0 其他；1 偏左；2 偏右；3 居中
        /// </summary>
        [SugarColumn(ColumnName = "UpperMidlineRelationship")]
        public int UpperMidlineRelationship { get; set; }
        /// <summary>
        /// 下颌中线   0 其他；1 偏左；2 偏右；3 居中
        /// </summary>
        [SugarColumn(ColumnName = "LowerMidlineRelationship")]
        public int LowerMidlineRelationship { get; set; }
        /// <summary>
        /// 面型   0 未知；1 直面型；2 凸面型；3 凹面型
        /// </summary>
        [SugarColumn(ColumnName = "FaceType")]
        public int FaceType { get; set; }
        /// <summary>
        /// (mm)   上唇覆盖下牙长度
        /// </summary>
        [SugarColumn(ColumnName = "CoveringLength")]
        public string CoveringLength { get; set; }
        /// <summary>
        /// 前牙:正常； 前牙:内收； 前牙:前突
        /// </summary>
        [SugarColumn(ColumnName = "AnteriorTeeth")]
        public int AnteriorTeeth { get; set; }
        /// <summary>
        /// 检查信息
        /// </summary>
        [SugarColumn(ColumnName = "CheckInfo")]
        public string CheckInfo { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [SugarColumn(ColumnName = "Remark")]
        public string Remark { get; set; }
        /// <summary>
        /// 关联病人ID
        /// </summary>
        [SugarColumn(ColumnName = "PatientID")]
        public string PatientID { get; set; }
    }
}
