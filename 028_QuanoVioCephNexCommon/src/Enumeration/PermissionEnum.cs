/*
 * Seven permission codes, 1 to 7, named for user, setting, export, patient and report actions.
 */
namespace QuanoVio.CephNex.Common.Enumeration
{
    public enum PermissionEnum
    {
        UserManage = 1,
        SystemSetting = 2,
        ExportData = 3,
        CreatePatient = 4,
        EditPatient = 5,
        DeletePatient = 6,
        PrintReport = 7,
    }
}
