/*
 * Holds one clinical feature: its name, texts for normal, above-normal and below-normal results,
 * four further above and below variants, and a Type flag where 0 shows the feature and 1 hides it.
 */
using System;

namespace QuanoVio.CephPro.Entity.MeasurementMethods
{
    /// <summary>
    /// 临床特征
    /// </summary>
    public class CephClinicalFeature
    {
        public string Name { get; set; }
        public string NormalDescription { get; set; }
        public string AboveNormalDescription { get; set; }
        public string BelowNormalDescription { get; set; }

        public string AboveSuperDescription { get; set; }
        public string AboveDescription { get; set; }
        public string BelowSuperDescription { get; set; }
        public string BelowDescription { get; set; }
        /// <summary>
        /// 用来加载xml的特征是否要显示，0=显示，1=不显示
        /// </summary>
        public int Type { get; set; }
    }
}
