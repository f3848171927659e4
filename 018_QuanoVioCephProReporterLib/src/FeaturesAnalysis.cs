using System.Collections.Generic;

namespace QuanoVio.CephPro.ReporterLib
{
    /// <summary>
    /// 临床表现分析：一个测量项目在报告结论中的归类与描述
    /// </summary>
    public class FeaturesAnalysis
    {
        /// <summary>
        /// 测量项目名称
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// 临床表现分类
        /// </summary>
        public ClinicalManifestationsEnum SubType { get; set; }

        /// <summary>
        /// 测量值与正常值的比较结果，绘制测量表时写入
        /// </summary>
        public ComparisonEnum Comparison { get; set; }

        /// <summary>
        /// 各比较结果对应的描述
        /// </summary>
        public Dictionary<ComparisonEnum, string> AnalysisDict { get; set; } = new Dictionary<ComparisonEnum, string>();

        public FeaturesAnalysis Clone()
        {
            return new FeaturesAnalysis
            {
                ItemName = ItemName,
                SubType = SubType,
                Comparison = Comparison,
                AnalysisDict = new Dictionary<ComparisonEnum, string>(AnalysisDict)
            };
        }
    }
}
