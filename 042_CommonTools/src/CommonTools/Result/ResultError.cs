namespace CommonTools.Result
{
    /// <summary>
    /// Error payload carried by Result; Details defaults to empty when a method does not supply it.
    /// </summary>
    public  class ResultError
    {
        /// <summary>
        /// 错误描述
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 错误详情，一般为空
        /// </summary>
        public string Details { get; set; }
    }
}
