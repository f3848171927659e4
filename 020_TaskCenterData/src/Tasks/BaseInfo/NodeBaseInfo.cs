namespace TaskCenter.Data.Tasks.BaseInfo
{
    /// <summary>
    /// 节点信息
    /// </summary>
    public class NodeBaseInfo
    {

        /// <summary>
        /// 节点ID
        /// </summary>
        public string NodeId { get; set; }


        /// <summary>
        /// 节点名称
        /// </summary>
        public string NodeName { get; set; }


        /// <summary>
        /// 物理路径
        /// </summary>
        public string PhysicalPath { get; set; }


        /// <summary>
        /// 云路径
        /// </summary>
        public string CloudPath { get; set; }


        /// <summary>
        /// 总大小
        /// </summary>
        public long Total { get; set; }


        /// <summary>
        /// 节点类型
        /// </summary>
        public Enum.NodeType NodeType { get; set; }

        /// <summary>
        /// 节点状态
        /// </summary>
        public Enum.TaskInfoStatus NodeStatus { get; set; }


        /// <summary>
        /// 传输方式
        /// </summary> up：上传，down：下载，“”：不传输
        public string Transmit { get; set; }


        /// <summary>
        /// 客户端配置
        /// </summary>
        public FileServer.SDK.Config.ClientConfig ClientConfig { get; set; }
    }
}
