/*
 * Input for a file-relation lookup: one file Id plus the Ids of its linked detail files.
 */
using System.Collections.Generic;

namespace QuanoVio.CephNex.EntityVO.UserDefine
{
    public class GetFileRelationParameter
    {
        //
        // 摘要:
        //     文件实体Id
        public string FileId { get; set; }

        //
        // 摘要:
        //     文件关联的文件
        public List<string> FileDetailIds { get; set; }
    }
}
