namespace QuanoVio.CephNex.Common.RESTResult
{
    /// <summary>
    /// 返回错误信息
    /// </summary>
    public class ResponseResultError
    {
        /// <summary>
        /// 错误简要描述
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 详细的错误
        /// </summary>
        public string Details { get; set; }
    }
}
