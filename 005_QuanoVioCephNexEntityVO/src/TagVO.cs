/*
 * Describes one tag: its display text, icon, background and foreground colours, owning category
 * through TagsTypeId, sort position, and a Check flag for selection.
 */
using System;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// Only Color and ForeColor have defaults, fixed hex colour strings, so a tag created without
    /// colours still renders with that pair. Index is nullable, so any sort must decide where tags
    /// with no position go. Check starts false.
    /// </summary>
    public class TagVO
    {
        //
        // 摘要:
        //     获取或设置 数据库唯一编号
        public string Id { get; set; }

        //
        // 摘要:
        //     获取或设置 词条名称
        public string Text { get; set; }

        //
        // 摘要:
        //     获取或设置 词条图标
        public string Icon { get; set; }

        //
        // 摘要:
        //     获取或设置 颜色
        public string Color { get; set; } = "#ffcbbb";

        //
        // 摘要:
        //     获取或设置 前景色
        public string ForeColor { get; set; } = "#964f2f";

        //
        // 摘要:
        //     获取或设置 标签类型ID
        public string TagsTypeId { get; set; }

        //
        // 摘要:
        //     获取或设置 排序顺序
        public int? Index { get; set; }

        //
        // 摘要:
        //     获取或设置 MnemonicCode
        public string MnemonicCode { get; set; }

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

        //
        // 摘要:
        //     是否选中
        public bool Check { get; set; }
    }
}
