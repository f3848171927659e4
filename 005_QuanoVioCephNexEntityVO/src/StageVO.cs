using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Extension;
using System;
using System.Collections.Generic;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 阶段表
    /// </summary>
    public class StageVO
    {
        /// <summary>
        /// Primary key of the stage. FileInfoVO.StageId and StageFilesVO.StageId refer to it.
        /// </summary>
        public string Id { get; set; }


        /// <summary>
        /// 病人id
        /// </summary>
        public string PatientId { get; set; }
        /// <summary>
        /// 阶段名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 阶段类型（字典InitialFirstV2等）
        /// </summary>
        public int? StageType { get; set; }
        /// <summary>
        /// 测量结果
        /// </summary>
        public string MessureResult { get; set; }
        /// <summary>
        /// 诊疗时间
        /// </summary>
        public DateTime? VisitTime { get; set; }

        /// <summary>
        /// 左侧尖牙关系类型（I类、II类、III类等）
        /// </summary>
        public string LeftAngleType { get; set; }
        /// <summary>
        /// 右侧尖牙关系类型（I类、II类、III类等）
        /// </summary>
        public string RightAngleType { get; set; }
        /// <summary>
        /// 左侧尖牙关系（近中、中性、远中、疑难病例等）
        /// </summary>
        public string LeftCanineRelationship { get; set; }
        /// <summary>
        /// 右侧尖牙关系（近中、中性、远中、疑难病例等）
        /// </summary>
        public string RightCanineRelationship { get; set; }
        /// <summary>
        /// 上中线关系（无偏、右偏、左偏、疑难病例等）
        /// </summary>
        public string UpperMidlineRelationship { get; set; }
        /// <summary>
        /// 下中线关系（无偏、右偏、左偏、疑难病例等）
        /// </summary>
        public string LowerMidlineRelationship { get; set; }
        /// <summary>
        /// 面型（直面型、凸面型、凹面型、疑难病例等）
        /// </summary>
        public string FaceType { get; set; }
        /// <summary>
        /// 唇封闭不全（位数）
        /// </summary>
        public Decimal? CoveringLength { get; set; }
        /// <summary>
        /// 上前牙（覆盖过前牙、未覆盖前牙、覆盖至前牙切缘）
        /// </summary>
        public string AnteriorTeeth { get; set; }
        /// <summary>
        /// 检查信息
        /// </summary>
        public string CheckInfo { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? Createtime { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? Updatetime { get; set; }

        /// <summary>
        /// 是否已删除
        /// </summary>
        public int? IsDelete { get; set; }
        /// <summary>
        /// 是否已经同步
        /// </summary>
        public bool IsSynchro { get; set; }
        /// <summary>
        /// 创建人id
        /// </summary>
        public string CreateUserId { get; set; }
        /// <summary>
        /// 修改人id
        /// </summary>
        public string UpdateUserId { get; set; }

        /// <summary>
        /// Backing field. Holds a value written through the setter; when empty, the getter derives
        /// the value from StageType.
        /// </summary>
        string localPhaseType = string.Empty;
        /// <summary>
        /// 本地阶段类型 非数据库属性
        /// </summary>
        public string LocalPhase
        {
            get
            {
                // A value written through the setter is returned as is. Otherwise it is computed from
                // StageType on each read, or is empty when StageType is null.
                if (!string.IsNullOrEmpty(localPhaseType))
                    return localPhaseType;
                return StageType.HasValue ? ((PhaseType)StageType.Value).GetPhaseString() : string.Empty;
            }
            set
            {
                localPhaseType = value;
            }
        }


        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public StageVO Clone()
        {
            // This is a shallow copy. The clone and the source share the Images list.
            return this.MemberwiseClone() as StageVO;
        }
        /// <summary>
        /// Starts as an empty list so images can be added without a null check.
        /// </summary>
        public List<FileInfoVO> Images { get; set; } = new List<FileInfoVO>();
    }
}
