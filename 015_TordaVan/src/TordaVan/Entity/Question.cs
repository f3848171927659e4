using SqlSugar;
using System;

namespace TordaVan.Entity
{
    /// <summary>
    /// 架构问题表
    /// </summary>
    [SugarTable("Question")]
    public class Question
    {
        /// <summary>
        /// 主键
        /// </summary>
        [SugarColumn(ColumnName = "ID", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "CreateTime")]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 最近批注时间
        /// </summary>
        [SugarColumn(ColumnName = "LatestReplyTime")]
        public DateTime LatestReplyTime { get; set; }
        /// <summary>
        /// 所属病人ID
        /// </summary>
        [SugarColumn(ColumnName = "PatientID")]
        public string PatientID { get; set; }
        /// <summary>
        /// 提问用户ID
        /// </summary>
        [SugarColumn(ColumnName = "RefOnlineUserID")]
        public int RefOnlineUserID { get; set; }
        /// <summary>
        /// 医生用户ID
        /// </summary>
        [SugarColumn(ColumnName = "RefOnlineExpertID")]
        public int RefOnlineExpertID { get; set; }
        /// <summary>
        /// 正面像
        /// </summary>
        [SugarColumn(ColumnName = "FaceRemark")]
        public string FaceRemark { get; set; }
        /// <summary>
        /// 正面微笑
        /// </summary>
        [SugarColumn(ColumnName = "FaceSmileRemark")]
        public string FaceSmileRemark { get; set; }
        /// <summary>
        /// 右侧面
        /// </summary>
        [SugarColumn(ColumnName = "RightLateralRemark")]
        public string RightLateralRemark { get; set; }
        /// <summary>
        /// 左侧面
        /// </summary>
        [SugarColumn(ColumnName = "LeftLateralRemark")]
        public string LeftLateralRemark { get; set; }
        /// <summary>
        /// 微笑45度斜侧面
        /// </summary>
        [SugarColumn(ColumnName = "FaceRight45Remark")]
        public string FaceRight45Remark { get; set; }
        /// <summary>
        /// 谅笑45度斜侧面
        /// </summary>
        [SugarColumn(ColumnName = "FaceLeft45Remark")]
        public string FaceLeft45Remark { get; set; }
        /// <summary>
        /// 左侧咬合像
        /// </summary>
        [SugarColumn(ColumnName = "LeftOcclusalRemark")]
        public string LeftOcclusalRemark { get; set; }
        /// <summary>
        /// 右侧咬合像
        /// </summary>
        [SugarColumn(ColumnName = "RightOcclusalRemark")]
        public string RightOcclusalRemark { get; set; }
        /// <summary>
        /// 正面咬合像
        /// </summary>
        [SugarColumn(ColumnName = "FrontToothRemark")]
        public string FrontToothRemark { get; set; }
        /// <summary>
        /// 聆面像
        /// </summary>
        [SugarColumn(ColumnName = "TopToothRemark")]
        public string TopToothRemark { get; set; }
        /// <summary>
        /// 合面像
        /// </summary>
        [SugarColumn(ColumnName = "BottomToothRemark")]
        public string BottomToothRemark { get; set; }
        /// <summary>
        /// 覆盖临床照
        /// </summary>
        [SugarColumn(ColumnName = "CoverToothRemark")]
        public string CoverToothRemark { get; set; }
        /// <summary>
        /// 上下颌牙合像
        /// </summary>
        [SugarColumn(ColumnName = "IntraoralRemark")]
        public string IntraoralRemark { get; set; }
        /// <summary>
        /// 张开曲口貌(口内)
        /// </summary>
        [SugarColumn(ColumnName = "CoverJawRemark")]
        public string CoverJawRemark { get; set; }
        /// <summary>
        /// X线头影测量片
        /// </summary>
        [SugarColumn(ColumnName = "CoverRemark")]
        public string CoverRemark { get; set; }
        /// <summary>
        /// 全息
        /// </summary>
        [SugarColumn(ColumnName = "CongestionRemark")]
        public string CongestionRemark { get; set; }
        /// <summary>
        /// Bolton指数
        /// </summary>
        [SugarColumn(ColumnName = "BoltonIndex")]
        public string BoltonIndex { get; set; }
        /// <summary>
        /// Spee曲线曲度
        /// </summary>
        [SugarColumn(ColumnName = "SpeeCurve")]
        public string SpeeCurve { get; set; }
        /// <summary>
        /// 模型分析
        /// </summary>
        [SugarColumn(ColumnName = "ModelAnalysisNote")]
        public string ModelAnalysisNote { get; set; }
        /// <summary>
        /// 诊断列表
        /// </summary>
        [SugarColumn(ColumnName = "IssueListNote")]
        public string IssueListNote { get; set; }
        /// <summary>
        /// 诊断
        /// </summary>
        [SugarColumn(ColumnName = "DiagnoseNote")]
        public string DiagnoseNote { get; set; }
        /// <summary>
        /// 治疗目标
        /// </summary>
        [SugarColumn(ColumnName = "TherapeuticGoalNote")]
        public string TherapeuticGoalNote { get; set; }
        /// <summary>
        /// 治疗计划
        /// </summary>
        [SugarColumn(ColumnName = "TherapeuticPlan")]
        public string TherapeuticPlan { get; set; }
        /// <summary>
        /// 问题
        /// </summary>
        [SugarColumn(ColumnName = "QuestionNote")]
        public string QuestionNote { get; set; }
        /// <summary>
        /// 是否为草稿
        /// </summary>
        [SugarColumn(ColumnName = "IsTemporary")]
        public bool IsTemporary { get; set; }
        /// <summary>
        /// 可回复个数
        /// </summary>
        [SugarColumn(ColumnName = "AvailableReplys")]
        public int AvailableReplys { get; set; }
        /// <summary>
        /// 是否公开
        /// </summary>
        [SugarColumn(ColumnName = "IsPublic")]
        public bool IsPublic { get; set; }
        /// <summary>
        /// 病历档案ID
        /// </summary>
        [SugarColumn(ColumnName = "RecordID")]
        public string RecordID { get; set; }
        /// <summary>
        /// 期段：1:纯牙列 2:替牙列 3:乳牙列
        /// </summary>
        [SugarColumn(ColumnName = "Phase")]
        public int Phase { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "RecordCreateTime")]
        public DateTime RecordCreateTime { get; set; }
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
    }
}
