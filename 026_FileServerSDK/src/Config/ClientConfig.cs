namespace FileServer.SDK.Config
{
    /// <summary>
    /// 对象存储客户端配置类
    /// </summary>
    public class ClientConfig
    {
        /// <summary>
        /// 配置id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 库名称
        /// </summary>
        public string LibraryName { get; set; }

        /// <summary>
        /// 库根目录
        /// </summary>
        public string LibraryRoot { get; set; }

        /// <summary>
        /// 库桶名称
        /// </summary>
        public string LibraryBucket { get; set; }

        /// <summary>
        /// 登录名
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 库类型
        /// </summary>
        public LibraryEnum LibraryType { get; set; }


        /// <summary>
        /// 预留字段1
        /// </summary>
        public string Remark1 { get; set; }

        /// <summary>
        /// 预留字段2
        /// </summary>
        public string Remark2 { get; set; }

        /// <summary>
        /// 预留字段3
        /// </summary>
        public string Remark3 { get; set; }

        /// <summary>
        /// 预留字段4
        /// </summary>
        public string Remark4 { get; set; }

        /// <summary>
        /// 预留字段5
        /// </summary>
        public string Remark5 { get; set; }
    }
}
