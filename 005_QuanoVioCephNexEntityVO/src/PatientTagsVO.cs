using System;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 病人标签表
    /// </summary>
    public class PatientTagsVO
    {
        /// <summary>
        /// Primary key of one link between a patient and a tag. TagName and MnemonicCode are copied
        /// from the tag so it can be shown without another lookup.
        /// </summary>
        public string Id { get; set; }


        /// <summary>
        /// 病人id
        /// </summary>
        public string PatientId { get; set; }
        /// <summary>
        /// 标签id
        /// </summary>
        public string TagId { get; set; }
        /// <summary>
        /// 标签名称
        /// </summary>
        public string TagName { get; set; }
        /// <summary>
        /// 此标签的助记码
        /// </summary>
        public string MnemonicCode { get; set; }
        /// <summary>
        /// 标签类型Id
        /// </summary>
        public string TagTypeId { get; set; }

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
        /// 是否已经同步
        /// </summary>
        public bool IsSynchro { get; set; }
        /// <summary>
        /// 创建人id
        /// </summary>
        public string CreateUserId { get; set; }
        /// <summary>
        /// 修改人id
        /// </summary>
        public string UpdateUserId { get; set; }
    }
}
