/*
 * Plain data copy of an online question with the same property names as OnlineQuestion but no
 * attributes and no Clone. It carries ids and times, the patient and asking user both as ids and
 * as nested objects, and free-text remarks for each photo view and analysis section. It also
 * carries record and visit data, integer relationship codes, and the images and replies as lists.
 * Images and Replies have no initializer and stay null until assigned, while IsTemporary, IsPublic
 * and AvailableReplys start at false, false and 0.
 */
using QuanoVio.CephPro.Entity.PatientManage;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace QuanoVio.CephPro.Entity.Online
{
    public class CephQuestionData
    {
        public string ID { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime LatestReplyTime { get; set; }


        /// <summary>
        /// PatientID and RefPatient both describe the patient, and nothing here keeps them in step,
        /// so code that fills one must fill the other if both are read.
        /// </summary>
        public string PatientID { get; set; }

        /// <summary>
        /// 外键关联：患者
        /// </summary>
        public CephPatientData RefPatient { get; set; }

        /// <summary>
        /// RefOnlineUserID is a long, like CephUserData.OnLineUserId, while patient and question
        /// ids are strings.
        /// </summary>
        public long RefOnlineUserID { get; set; }

        /// <summary>
        /// 外键关联：提问用户
        /// </summary>
        public CephUserData RefOnlineUser { get; set; }

        /// <summary>
        /// Only the expert's id is kept here; there is no nested expert object as there is for the
        /// patient and the asking user.
        /// </summary>
        public long RefOnlineExpertID { get; set; }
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
        /// <summary>
        /// RecordID, Phase, RecordCreateTime and VisitTime are held as flat values, not as a nested
        /// record object.
        /// </summary>
        public PhaseEnum Phase { get; set; }
        public DateTime RecordCreateTime { get; set; }
        public DateTime VisitTime { get; set; }

        /// <summary>
        /// The class gives these int codes and FaceType no meaning of their own, and an unassigned
        /// one reads as 0.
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
        /// Both lists are null until assigned, so check them before iterating.
        /// </summary>
        public List<CephImageData> Images { get; set; }
        public List<CephReplyData> Replies { get; set; }

    }
}
