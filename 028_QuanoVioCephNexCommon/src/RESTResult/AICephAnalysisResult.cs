namespace QuanoVio.CephNex.Common.RESTResult
{
    /// <summary>

    /// 头影测量分析结果
    /// </summary>
    public class AICephAnalysisResult
    {
        /// <summary>

        /// ANB
        /// </summary>
        public int ANB { get; set; }

        /// <summary>

        /// IMPA
        /// </summary>
        public int IMPA { get; set; }

        /// <summary>

        /// L1_NB
        /// </summary>
        public int L1NB { get; set; }

        /// <summary>

        /// SNA
        /// </summary>
        public int SNA { get; set; }

        /// <summary>

        /// SNB
        /// </summary>
        public int SNB { get; set; }

        /// <summary>

        /// SN-GoGn
        /// </summary>
        public int SNGoGn { get; set; }

        /// <summary>

        /// U1_NA
        /// </summary>
        public int U1NA { get; set; }

        /// <summary>

        /// U1_SN
        /// </summary>
        public int U1SN { get; set; }
    }
}
