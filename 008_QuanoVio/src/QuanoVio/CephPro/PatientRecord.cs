using QuanoVio.CephNex.EntityVO;
using System;
using System.Collections.Generic;

namespace QuanoVio.CephPro
{
    /// <summary>
    /// Pairs a stage name with the time it was changed.
    /// </summary>
    public class RecordInfo
    {
        /// <summary>
        /// 阶段名称
        /// </summary>
        public string Stage { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime StageTime { get; set; }
    }

    /// <summary>
    /// Both lists start empty rather than null, so callers can add to them without a null check.
    /// </summary>
    public class PatientRecord
    {
        /// <summary>
        /// 患者信息
        /// </summary>
        public PatientVO Patient { get; set; }
        /// <summary>
        /// 阶段
        /// </summary>
        public List<StageVO> Records { get; set; } = new List<StageVO>();
        /// <summary>
        /// 患者影像
        /// </summary>
        public List<FileInfoVO> Images { get; set; } = new List<FileInfoVO>();
    }

    /// <summary>
    /// Images has no initializer and stays null until assigned.
    /// </summary>
    public class ImageBox
    {
        /// <summary>
        /// 导入image的目录
        /// </summary>
        public string FolderPath { get; set; }
        /// <summary>
        /// 图片的最小创建时间
        /// </summary>
        public DateTime MinCreateTime { get; set; }
        /// <summary>
        /// 图片的最大创建时间
        /// </summary>
        public DateTime MaxCreateTime { get; set; }
        /// <summary>
        /// 图片路径
        /// </summary>
        public List<string> Images { get; set; }
    }
}
