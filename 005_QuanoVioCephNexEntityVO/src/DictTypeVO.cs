using System;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 字典表
    /// </summary>
    public class DictTypeVO
    {
        /// <summary>
        /// Primary key of the dictionary entry. Code usually looks entries up by Key, not by this
        /// id.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 键值
        /// </summary>
        public int Key { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 分组 根据组进行UI区分
        /// </summary>
        public int? Group { get; set; }

        /// <summary>
        /// 排序使用
        /// </summary>
        public int? Index { get; set; }

        /// <summary>
        /// 助记码
        /// </summary>
        public string MnemonicCode { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? Createtime { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? Updatetime { get; set; }

        /// <summary>
        /// 是否已删除
        /// </summary>
        public int? IsDelete { get; set; }
        /// <summary>
        /// 创建人id
        /// </summary>
        public string CreateUserId { get; set; }
        /// <summary>
        /// 修改人id
        /// </summary>
        public string UpdateUserId { get; set; }
        /// <summary>
        /// Ai专用字典值 若需要时充分利用字典元数据配置
        /// </summary>
        public int? AiKey { get; set; }

    }
}
