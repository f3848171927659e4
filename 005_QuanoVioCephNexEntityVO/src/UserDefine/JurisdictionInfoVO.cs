/*
 * A permission module's Id and name, its default on/off state, and an IsChange flag; both flags
 * start false.
 */
namespace QuanoVio.CephNex.EntityVO.UserDefine
{
    public class JurisdictionInfoVO
    {
        //
        // 摘要:
        //     权限模块ID
        public string Id { get; set; }

        //
        // 摘要:
        //     权限模块名称
        public string Name { get; set; }

        //
        // 摘要:
        //     权限状态
        public bool DefaultStatus { get; set; }

        //
        // 摘要:
        //     是否更改过
        public bool IsChange { get; set; }
    }
}
