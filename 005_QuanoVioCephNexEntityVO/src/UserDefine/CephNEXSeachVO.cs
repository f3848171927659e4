/*
 * Bundles search hits into a patient list and a tag list; both are null until assigned.
 */
using System.Collections.Generic;

namespace QuanoVio.CephNex.EntityVO.UserDefine
{
    public class CephNEXSeachVO
    {
        //
        // 摘要:
        //     病人搜索项目列表
        public List<CephNEXSeachItemVO> PatientList { get; set; }

        //
        // 摘要:
        //     标签搜索项目列表
        public List<CephNEXSeachItemVO> TagList { get; set; }
    }
}
