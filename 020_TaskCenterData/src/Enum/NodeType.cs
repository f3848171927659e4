using System;

namespace TaskCenter.Data.Enum
{
    /// <summary>
    /// 节点类型
    /// </summary>
    public enum NodeType
    {
        /// <summary>
        /// 文件
        /// </summary>
        File = 0,

        /// <summary>
        /// 文件夹
        /// </summary>
        Node = 1,

        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 2,

        /// <summary>
        /// 文件
        /// </summary>
        文件 = File
    }
}
