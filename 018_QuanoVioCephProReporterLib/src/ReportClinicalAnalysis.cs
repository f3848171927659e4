using System.Collections.Generic;

namespace QuanoVio.CephPro.ReporterLib
{
    /// <summary>
    /// 报告结论所依据的临床表现分析（全局一份）。
    /// 本版本没有配置任何分析项，结论只列出骨性、牙性、软组织三类标题。
    /// </summary>
    public class ReportClinicalAnalysis
    {
        public static ReportClinicalAnalysis Instance { get; } = new ReportClinicalAnalysis();

        private ReportClinicalAnalysis()
        {
        }

        public List<FeaturesAnalysis> FeaturesAnalyses { get; } = new List<FeaturesAnalysis>();
    }
}
