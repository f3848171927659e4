using QuanoVio.CephNex.EntityVO;
using System;

namespace QuanoVio.CephPro.Entity.Web
{
    /// <summary>
    /// One upload: a patient, one record and its X-ray image, together with the data path and size.
    /// </summary>
    [Serializable]
    public class UploadRequest
    {
        /// <summary>
        /// 机构代码
        /// </summary>
        public String MachineCode { get; set; }

        /// <summary>
        /// 患者信息
        /// </summary>
        public PatientVO Patient { get; set; }

        /// <summary>
        /// 记录信息
        /// </summary>
        public StageVO Record { get; set; }

        /// <summary>
        /// X线图信息
        /// </summary>
        public FileInfoVO CephImage { get; set; }

        /// <summary>
        /// 数据路径
        /// </summary>
        public String DataPath { get; set; }

        /// <summary>
        /// 数据大小
        /// </summary>
        public Decimal DataSize { get; set; }
    }
}
