using System;

namespace QuanoVio.CephPro.CloudStore
{
    /// <summary>
    /// 阿里云OSS文件传输：按用户（手机号）传输，用量通过 UpdateSurplusHanlder 回写用户中心
    /// </summary>
    public class OssFileTransfer
    {
        /// <summary>
        /// 用户手机号
        /// </summary>
        public string PhoneNumber { get; }

        /// <summary>
        /// 更新用户剩余量（扩展Id，用量）
        /// </summary>
        public Func<int, float, bool> UpdateSurplusHanlder;

        public OssFileTransfer(string phoneNumber)
        {
            PhoneNumber = phoneNumber;
        }
    }
}
