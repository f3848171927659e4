namespace QuanoVio.CephNex.Components
{
    /// <summary>
    /// FusionAnalyser的启动参数：只有治疗后影像
    /// </summary>
    public class single<T>
    {
        public single(T after)
        {
            After = after;
        }

        public T After { get; set; }
    }
}
