using SqlSugar;
using System;

namespace TordaVan.Entity
{
    /// <summary>
    /// 回复内容
    /// </summary>
    [SugarTable("Reply")]
    public class Reply
    {
        /// <summary>
        /// 主键
        /// </summary>
        [SugarColumn(ColumnName = "ID", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "CreateTime")]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 发送者ID
        /// </summary>
        [SugarColumn(ColumnName = "SenderID")]
        public int SenderID { get; set; }
        /// <summary>
        /// 接收者ID
        /// </summary>
        [SugarColumn(ColumnName = "ReceiverID")]
        public int ReceiverID { get; set; }
        /// <summary>
        /// 发送者类型
        /// </summary>
        [SugarColumn(ColumnName = "UserType")]
        public int UserType { get; set; }
        /// <summary>
        /// 架构问题ID
        /// </summary>
        [SugarColumn(ColumnName = "QuestionID")]
        public string QuestionID { get; set; }
        /// <summary>
        /// 回复信息
        /// </summary>
        [SugarColumn(ColumnName = "ReplyNote")]
        public string ReplyNote { get; set; }
        /// <summary>
        /// 历史踪迹数据
        /// </summary>
        [SugarColumn(ColumnName = "HistoryPath")]
        public string HistoryPath { get; set; }
        /// <summary>
        /// AutoSoft轮廓线
        /// </summary>
        [SugarColumn(ColumnName = "AutoSoftline")]
        public string AutoSoftline { get; set; }
    }
}
