using System.ComponentModel;

namespace QuanoVio.CephNex.Common.Enumeration
{
    /// <summary>
    /// Starts at 1, so 0 matches no member.
    /// </summary>
    public enum SyncExtensionInfoType
    {
        [Description("保存")]
        Save = 1,

        [Description("本地到云端")]
        LocalToCloud = 2,

        [Description("云端到本地")]
        CloudToLocal = 3
    }
}
