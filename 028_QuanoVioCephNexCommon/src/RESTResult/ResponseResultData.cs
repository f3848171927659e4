namespace QuanoVio.CephNex.Common.RESTResult
{
    /// <summary>
    /// 服务端返回数据
    /// </summary>
    public class ResponseResultData
    {
        /// <summary>
        /// 文件存在
        /// </summary>
        public bool Repeat { get; set; }

        /// <summary>
        /// 文件上传完成
        /// </summary>
        public bool Complete { get; set; }

        /// <summary>
        /// 文件Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 文件名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 文件类型
        /// </summary>
        public string Expand { get; set; }

        /// <summary>
        /// md5
        /// </summary>
        public string Md5 { get; set; }

        /// <summary>
        /// 文件路径
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 文件类型
        /// </summary>
        public int Type { get; set; }
    }
}
