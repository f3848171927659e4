namespace TaskCenter.Entities
{
    /// <summary>
    /// 请求类型 of an OssRequest. The only kind of request the code makes is the Aliyun one
    /// (AliOss), which the helpers tell by its class.
    /// </summary>
    public enum RequestType
    {
        /// <summary>
        /// 阿里云Oss
        /// </summary>
        AliOss
    }
}
