/*
 * Gathers one patient's orthodontic study: identity fields, flags and paths for the frontal and
 * lateral images, the DICOM folder, the study Id and time, and the pixel spacing.
 */
namespace QuanoVio.CephNex.EntityVO.UserDefine
{
    /// <summary>
    /// Birth, StudyDateTime and Spacing are plain strings, so any parsing into dates or numbers is
    /// left to callers. Age is a ushort and cannot hold a negative value.
    /// </summary>
    public class OrthodonticsInfo
    {
        //
        // 摘要:
        //     病人Id
        public string PatientID { get; set; }

        //
        // 摘要:
        //     病人姓名
        public string Name { get; set; }

        //
        // 摘要:
        //     出生日期
        public string Birth { get; set; }

        //
        // 摘要:
        //     病人性别
        public string Gender { get; set; }

        //
        // 摘要:
        //     病人年龄
        public ushort Age { get; set; }

        //
        // 摘要:
        //     是否具有正位图
        public bool bCephOtho { get; set; }

        /// <summary>
        /// Pairs with CephLateralPath, as bCephOtho pairs with CephOthoPath; flag and path are set
        /// separately, and nothing keeps them in step.
        /// </summary>
        public bool bCephLateral { get; set; }

        //
        // 摘要:
        //     正位图地址
        public string CephOthoPath { get; set; }

        //
        // 摘要:
        //     侧位图地址
        public string CephLateralPath { get; set; }

        //
        // 摘要:
        //     StudyID（检查ID）
        public string StudyID { get; set; }

        //
        // 摘要:
        //     Dicom文件夹地址
        public string DicomPath { get; set; }

        //
        // 摘要:
        //     检查时间
        public string StudyDateTime { get; set; }

        //
        // 摘要:
        //     像素大小比例
        public string Spacing { get; set; }
    }
}
