/*
 * Cloud storage kinds 0 to 4; only the first three carry a Description, so 3 and 4 have none for
 * display.
 */
namespace QuanoVio.CephNex.Common.Enumeration
{
    using System.ComponentModel;

    /// <summary>
    /// 云储存服务类型
    /// </summary>
    public enum CloudStoreServiceType
    {
        [Description("示例OSS")]
        Default =0,
        [Description("阿里云OSS")]
        AliOss = 1,
        [Description("windows共享文件")]
        WindowsShare = 2,
        融云存储 = 3,
        麓影存储 = 4
    }
}
