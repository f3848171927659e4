using System.Collections.Generic;

namespace QuanoVio.CephNex.EntityVO.UserDefine
{
    /// <summary>
    /// 正畸信息（三维）: the orthodontic info file of a 3D study, its lateral images a list.
    /// </summary>
    public class OrthodonticsInfo3D
    {
        /// <summary>
        /// 病人Id
        /// </summary>
        public string PatientID { get; set; }

        /// <summary>
        /// 病人姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 病人性别
        /// </summary>
        public string Gender { get; set; }

        /// <summary>
        /// 病人年龄
        /// </summary>
        public ushort Age { get; set; }

        public bool bCephLateral { get; set; }

        /// <summary>
        /// 侧位图地址
        /// </summary>
        public List<string> CephLateralPath { get; set; }

        /// <summary>
        /// Dicom文件夹地址
        /// </summary>
        public string DicomPath { get; set; }

        /// <summary>
        /// 检查时间
        /// </summary>
        public string StudyDateTime { get; set; }
    }
}
