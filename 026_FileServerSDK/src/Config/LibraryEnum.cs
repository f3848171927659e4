namespace FileServer.SDK.Config
{
    /// <summary>
    /// Storage back ends the SDK can be configured to use; the SMB client is selected by Smb.
    /// </summary>
    public enum LibraryEnum
    {
        /// <summary>
        /// 虚拟Oss
        /// </summary>
        QuanovioOss,
        /// <summary>
        /// 阿里云Sts
        /// </summary>
        AliSts,
        /// <summary>
        /// Smb
        /// </summary>
        Smb,
        /// <summary>
        /// 本地磁盘
        /// </summary>
        Disk,
        /// <summary>
        /// 七牛Oss
        /// </summary>
        QiniuOss,
        /// <summary>
        /// 阿里云Oss
        /// </summary>
        AliOss,
        /// <summary>
        /// 文件服务器(虚拟Oss)
        /// </summary>
        FileServer = QuanovioOss,
        /// <summary>
        /// 对象存储(虚拟Oss)
        /// </summary>
        对象存储 = QuanovioOss,
    }
}
