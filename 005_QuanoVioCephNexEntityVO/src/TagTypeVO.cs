/*
 * Holds one tag category together with its child tags in DicLabels, forming a two-level list whose
 * children are TagVO items.
 */
using System;
using System.Collections.Generic;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// DicLabels is never created by the type, so it is null until a caller assigns it. CheckType
    /// is nullable, and the group codes listed on it are only documented; nothing checks their
    /// range.
    /// </summary>
    public class TagTypeVO
    {
        //
        // 摘要:
        //     获取或设置 数据库唯一编号
        public string Id { get; set; }

        //
        // 摘要:
        //     获取或设置 标签类型
        public string Text { get; set; }

        //
        // 摘要:
        //     获取或设置 用户ID
        public string UserId { get; set; }

        //
        // 摘要:
        //     获取或设置 组分类型(0,出正装组，1等长组，2基牙组)
        public int? CheckType { get; set; }

        //
        // 摘要:
        //     获取或设置 助记码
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
        //摘要:
        //     字典子元素
        public List<TagVO> DicLabels { get; set; }
    }
}
