namespace QuanoVio.CephNex.Components
{
    /// <summary>
    /// FusionAnalyser的启动参数：只有治疗前影像
    /// </summary>
    public class single1<T>
    {
        public single1(T before)
        {
            Before = before;
        }

        public T Before { get; set; }
    }
}
