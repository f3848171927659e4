// Stands in for the Qiniu SDK's Config, Zone and ChunkUnit (object storage, not served): the
// settings the program makes. Every zone is this machine's storage folder.
namespace Qiniu.Storage
{
    public class Config
    {
        public Zone Zone { get; set; }
        public bool UseCdnDomains { get; set; }
        public ChunkUnit ChunkSize { get; set; } = ChunkUnit.U2048K;
    }

    public class Zone
    {
        public static readonly Zone ZONE_CN_North = new Zone();
    }

    /// <summary>Block sizes of resumable uploads, in KiB.</summary>
    public enum ChunkUnit
    {
        U2048K = 2048
    }
}
