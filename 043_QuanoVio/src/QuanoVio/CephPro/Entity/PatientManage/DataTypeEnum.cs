/*
 * Stored data kinds, with Unknown as 0 and so the default.
 */
namespace QuanoVio.CephPro.Entity.PatientManage
{
    // 数据类型

    public enum DataTypeEnum
    {
        Unknown = 0,
        Picture = 1,
        Dicom = 2,
        Raw = 3,
        Report=4
    }
}
