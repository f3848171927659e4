using QuanoVio.CephNex.EntityVO;
using System;
using System.Collections.Generic;

namespace QuanoVio.CephPro.Entity.MeasurementMethods
{
    /// <summary>
    /// 测量数据对象
    /// </summary>
    public class MeasurementData
    {
        /// <summary>
        /// 映射值Key为子项的FactorValue，Value为子项的值
        /// </summary>
        public Dictionary<String, String> ItemResultDictStr { get; set; }
        /// <summary>
        /// 映射值Key为子项的FactorValue，Value为子项的值-结果值
        /// </summary>
        public Dictionary<String, float> ItemResultDict { get; set; }
        /// <summary>
        /// Key为ItemVO的FactorValue，Value为ItemVO
        /// </summary>
        public Dictionary<String, ItemVO> ItemDict { get; set; }
        /// <summary>
        /// 内部特征
        /// </summary>
        public List<CephClinicalFeature> Features { get; set; }
    }
}
