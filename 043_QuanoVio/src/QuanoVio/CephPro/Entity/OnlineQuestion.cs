/*
 * Entity for the Question table: one online question with its patient, asking user and expert, its
 * images and replies, and free-text remarks for each photo view and analysis section. It also
 * holds record and visit data and integer relationship codes. Each foreign key id is tied by a
 * ForeignKey attribute to a navigation property, and all three of those single-object references
 * are JsonIgnore, so JSON carries only the ids. Images and Replies start as empty lists, and Clone
 * gives a shallow copy.
 */
using QuanoVio.CephPro.Entity.PatientManage;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace QuanoVio.CephPro.Entity
{
    [Table("Question")]
    public class OnlineQuestion : BaseEntity
    {
        public DateTime CreateTime { get; set; }
        public DateTime LatestReplyTime { get; set; }


        /// <summary>
        /// ForeignKey("RefPatient") ties this string id to the RefPatient property below, while the
        /// two user ids are long.
        /// </summary>
        [ForeignKey("RefPatient")]
        public string PatientID { get; set; }

        /// <summary>
        /// 外键关联：患者
        /// </summary>
        [JsonIgnore]
        public OnlinePatient RefPatient { get; set; }

        /// <summary>
        /// RefOnlineUserID and RefOnlineExpertID both refer to OnlineUser, one for the asker and
        /// one for the expert, so the same entity type is referenced twice.
        /// </summary>
        [ForeignKey("RefOnlineUser")]
        public long RefOnlineUserID { get; set; }

        /// <summary>
        /// 外键关联：提问用户
        /// </summary>
        [JsonIgnore]
        public OnlineUser RefOnlineUser { get; set; }

        [ForeignKey("RefOnlineExpert")]
        public long RefOnlineExpertID { get; set; }
        /// <summary>
        /// 外键关联：提问专家
        /// </summary>
        [JsonIgnore]
        public OnlineUser RefOnlineExpert { get; set; }
        /// <summary>
        /// Both collections start as empty lists, so code can add to them straight away without a
        /// null check.
        /// </summary>
        public List<OnlineImage> Images { get; set; } = new List<OnlineImage>();
        public List<OnlineReply> Replies { get; set; } = new List<OnlineReply>();

        public string FaceRemark { get; set; }
        public string FaceSmileRemark { get; set; }
        public string RightLateralRemark { get; set; }
        public string LeftLateralRemark { get; set; }
        public string FaceRight45Remark { get; set; }//正颌设计 ，口外照 45度像，age=设计，lang=zh，side=FR45
        public string FaceLeft45Remark { get; set; }
        public string LeftOcclusalRemark { get; set; }
        public string RightOcclusalRemark { get; set; }
        public string FrontToothRemark { get; set; }//正颌设计 ，口内照 咬合尖齐，age=设计，lang=zh，side=FT
        public string TopToothRemark { get; set; }
        public string BottomToothRemark { get; set; }
        public string CoverToothRemark { get; set; }//正颌设计 ，口内照 后牙关系照（遮）照，age=设计，lang=zh，side=CT
        public string IntraoralRemark { get; set; }
        public string CoverJawRemark { get; set; }//正颌设计 ，口内照 合拢照，age=设计，lang=zh，side=CJ
        public string CoverRemark { get; set; }//正颌设计 ，口内照 前牙遮盖，age=设计，lang=zh，side=Over
        public string CongestionRemark { get; set; }//正颌设计 ，口内照 拥挤度分析,age=设计，lang=zh，side=Cong
        public string BoltonIndex { get; set; }//Bolton ，说明，age=设计，lang=zh，side=Bolton
        public string SpeeCurve { get; set; }//Spee曲线， 说明，age=设计，lang=zh，side=Spee
        public string ModelAnalysisNote { get; set; }//模型分析，说明，age=设计，lang=zh，side=Model
        public string IssueListNote { get; set; }//问题列表，说明，age=设计，lang=zh，side=Issue
        public string DiagnoseNote { get; set; }//诊断，说明，age=设计，lang=zh，side=Diagnosis
        public string TherapeuticGoalNote { get; set; }//治疗目标，说明，  age=设计，lang=zh，side=Goal
        public string TherapeuticPlan { get; set; }//治疗方案，说明  age=设计，lang=zh，side=Plan
        public string QuestionNote { get; set; }//客户端UI正颌设计中，意见和说明的说明，默认为空
        /// <summary>
        /// 是否暂存提问信息标志(ture:暂存,false:非暂存)
        /// </summary>
        public bool IsTemporary { get; set; } = false;
        public int AvailableReplys { get; set; } = 0;

        /// <summary>
        /// 是否公开，网站上公开的规则是客户端上传时进行设置
        /// </summary>
        public bool IsPublic { get; set; } = false;

        public string RecordID { get; set; }
        public PhaseEnum Phase { get; set; }
        public DateTime RecordCreateTime { get; set; }
        public DateTime VisitTime { get; set; }

        /// <summary>
        /// The class gives these int codes and FaceType no meaning of their own, and an unset one
        /// reads as 0.
        /// </summary>
        public int LeftMolarRelationship { get; set; }
        public int RightMolarRelationship { get; set; }
        public int LeftCanineRelationship { get; set; }
        public int RightCanineRelationship { get; set; }
        public int UpperMidlineRelationship { get; set; }
        public int LowerMidlineRelationship { get; set; }
        public int FaceType { get; set; }
        /// <summary>
        /// 覆盖长度 up-覆盖 over-覆合 front-尖对尖
        /// </summary>
        public string CoveringLength { get; set; }
        /// <summary>
        /// 前牙接触  up-覆盖 over-覆合 front-尖对尖
        /// </summary>
        public int AnteriorTeeth { get; set; }
        /// <summary>
        /// 需要检查的拍摄,checkinfo=middleline_lower_x,checkinfo=left_molar_x_1,lmolar=1,拍摄时需要提示的信息
        /// </summary>
        public string CheckInfo { get; set; }
        /// <summary>
        /// 备注，符合流程要求的备注信息
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// MemberwiseClone copies each field as is. Strings, numbers, dates and enums then change
        /// apart from the original's, but RefPatient, RefOnlineUser, RefOnlineExpert, Images and
        /// Replies still point at the same objects, so adding to the copy's Images also changes the
        /// original's list. Fields inherited from BaseEntity are copied the same way.
        /// </summary>
        public OnlineQuestion Clone()
        {
            return this.MemberwiseClone() as OnlineQuestion;
        }
    }
}
