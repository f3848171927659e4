using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace QuanoVio.FingerLicense
{
    /// <summary>
    /// 机器码：本机标识（有 /etc/machine-id 时取它，否则取机器名）的 MD5，写入安装记录的 MID。
    /// </summary>
    public class FingerPrint
    {
        public static FingerPrint Instance { get; } = new FingerPrint();

        public string Value()
        {
            string identity = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(identity))).Replace("-", "");
            }
        }
    }
}
