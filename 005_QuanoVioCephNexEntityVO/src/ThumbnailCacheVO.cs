/*
 * Maps a file Id to the local path of its cached thumbnail, with audit fields.
 */
using System;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// Createtime and Updatetime are non-nullable, so an unset value reads as DateTime.MinValue
    /// rather than null.
    /// </summary>
    public class ThumbnailCacheVO
    {
        //
        // 摘要:
        //     获取或设置 数据库唯一编号
        public string Id { get; set; }

        //
        // 摘要:
        //     获取或设置 文件Id
        public string FileId { get; set; }

        //
        // 摘要:
        //     获取或设置 本地路径
        public string LocalPath { get; set; }

        //
        // 摘要:
        //     获取或设置 创建时间
        public DateTime Createtime { get; set; }

        //
        // 摘要:
        //     获取或设置 修改时间
        public DateTime Updatetime { get; set; }

        //
        // 摘要:
        //     获取或设置 创建人
        public string CreateUserId { get; set; }

        //
        // 摘要:
        //     获取或设置 修改人
        public string UpdateUserId { get; set; }
    }
}
