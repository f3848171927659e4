/*
 * One search hit: an Id, a code, a display name, and the group label used to bucket it in results.
 */
namespace QuanoVio.CephNex.EntityVO.UserDefine
{
    public class CephNEXSeachItemVO
    {
        //
        // 摘要:
        //     Id
        public string Id { get; set; }

        //
        // 摘要:
        //     编码
        public string Code { get; set; }

        //
        // 摘要:
        //     名称
        public string Name { get; set; }

        //
        // 摘要:
        //     分组标签
        public string GroupName { get; set; }
    }
}
