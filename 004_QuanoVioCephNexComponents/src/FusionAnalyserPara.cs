namespace QuanoVio.CephNex.Components
{
    /// <summary>
    /// FusionAnalyser的启动参数：治疗前和治疗后影像
    /// </summary>
    public class FusionAnalyserPara<T1, T2>
    {
        public FusionAnalyserPara(T1 before, T2 after)
        {
            Before = before;
            After = after;
        }

        public T1 Before { get; set; }

        public T2 After { get; set; }
    }
}
