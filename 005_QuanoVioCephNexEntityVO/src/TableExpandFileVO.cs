/*
 * Carries one file attached to a row of another table. TableName and TableId point at the owning
 * row, ExpandtypeId at an extension-type record, and the other properties describe the file and
 * its audit data. No property has logic or a default.
 */
using System;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// Createtime, Updatetime, FileType and IsDelete are nullable, so a missing database value
    /// stays null instead of becoming a default date or zero; readers must check HasValue first.
    /// </summary>
    public class TableExpandFileVO
    {
        //
        // 摘要:
        //     获取或设置 数据库唯一编号
        public string Id { get; set; }

        //
        // 摘要:
        //     获取或设置 数据库表名称
        public string TableName { get; set; }

        //
        // 摘要:
        //     获取或设置 当前数据对应的表对应的ID
        public string TableId { get; set; }

        //
        // 摘要:
        //     获取或设置 数据库拓展类型表ID
        public string ExpandtypeId { get; set; }

        //
        // 摘要:
        //     获取或设置 文件名称
        public string FileName { get; set; }

        //
        // 摘要:
        //     获取或设置 文件路径
        public string FilePath { get; set; }

        //
        // 摘要:
        //     获取或设置 文件Md5
        public string FileMd5 { get; set; }

        //
        // 摘要:
        //     获取或设置 文件类型
        public int? FileType { get; set; }

        //
        // 摘要:
        //     获取或设置 文件拓展信息
        public string FileExpand { get; set; }

        //
        // 摘要:
        //     获取或设置 创建时间
        public DateTime? Createtime { get; set; }

        //
        // 摘要:
        //     获取或设置 修改时间
        public DateTime? Updatetime { get; set; }

        //
        // 摘要:
        //     获取或设置 删除标记(0:正常,1:删除,其他有需要再自定义)
        public int? IsDelete { get; set; }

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
