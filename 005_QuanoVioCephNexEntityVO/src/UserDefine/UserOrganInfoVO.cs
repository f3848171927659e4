/*
 * Identifies a hospital or clinic by Id and name, with IsDefault marking whether it is a clinic.
 */
namespace QuanoVio.CephNex.EntityVO.UserDefine
{
    public class UserOrganInfoVo
    {
        //
        // 摘要:
        //     医院Id
        public string Id { get; set; }

        //
        // 摘要:
        //     医院或者门诊部名称
        public string FName { get; set; }

        //
        // 摘要:
        //     是否为诊所
        public bool IsDefault { get; set; }
    }
}
