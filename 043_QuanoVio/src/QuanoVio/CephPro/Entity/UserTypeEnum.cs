/*
 * User kinds 0 to 4; Normal is 0, so it is the default.
 */
namespace QuanoVio.CephPro.Entity
{
    /// <summary>
    /// 普通用户/学生/专家
    /// </summary>
    public enum UserTypeEnum
    {
        Normal = 0,
        Student = 1,
        Expert = 2,
        Certification = 3,
        CloudDiagnosis = 4,
    }
}
