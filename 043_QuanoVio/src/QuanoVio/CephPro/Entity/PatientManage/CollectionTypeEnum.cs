/*
 * Intersection or union of search conditions; AND is another name for Intersection.
 */
namespace QuanoVio.CephPro.Entity.PatientManage
{
    /// <summary>
    /// 集合枚举
    /// </summary>
    public enum CollectionTypeEnum
    {
        Intersection = 0,
        Union = 1,
        AND = Intersection,
    }
}
