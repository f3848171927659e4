/*
 * Edit operation kinds; Add is 0, so it is the default.
 */
namespace QuanoVio.CephPro.Entity.PatientManage
{
    /// <summary>
    /// 操作枚举
    /// </summary>
    public enum OperationEnum
    {
        Add = 0,
        Edit = 1,
        Delete = 2
    }
}
