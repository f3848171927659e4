namespace QuanoVio.CephNex.Common.Result
{
    /// <summary>
    /// 返回错误信息
    /// </summary>
    public class ResultError
    {
        /// <summary>
        /// 错误简要描述
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 详细的错误
        /// </summary>
        public string details { get; set; }
    }
}
