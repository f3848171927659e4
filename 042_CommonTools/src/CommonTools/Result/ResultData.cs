namespace CommonTools.Result
{
    /// <summary>
    /// Describes the state of a file operation: repeat and completion flags, a message, and the
    /// file id and name.
    /// </summary>
    public class ResultData
    {
        /// <summary>
        /// 是否重复
        /// </summary>
        public bool Repeat { get; set; }
        /// <summary>
        /// 是否完成
        /// </summary>
        public bool Complete { get; set; }
        public string Msg { get; set; }
        /// <summary>
        /// 文件ID
        /// </summary>
        public string FileId { get; set; }
        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName { get; set; }
    }
}
