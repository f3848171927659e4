/*
 * Where a record's data came from, with Unknown as 0. ImportImage, ManualImport and LOCAL reuse
 * the values of Import and Local.
 */
namespace QuanoVio.CephPro.Entity.PatientManage
{
    public enum DataSourceEnum
    {
        Unknown = 0,
        Import = 1,
        SmartV = 2, // 数据从SmartV而来
        Web = 3, // 数据从Web同步而来
        IPS3D = 4, // 数据从IPS3D端而来
        ImportImage = Import,
        ManualImport = Import,
        Local = 5,
        LOCAL = Local,
        IPS = 6,
        DicomImport = 7,
        LocalImportNo = 8,
        OldClient = 9,
        Update = 10,
    }
}
