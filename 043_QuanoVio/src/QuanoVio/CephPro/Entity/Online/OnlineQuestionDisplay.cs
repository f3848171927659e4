using System.Collections.Generic;

namespace QuanoVio.CephPro.Entity.Online
{
    /// <summary>
    /// Entity-typed counterpart of CephQuestionDisplay.
    /// </summary>
    public class OnlineQuestionDisplay
    {
        /// <summary>
        /// 患者对象
        /// </summary>
        public OnlinePatient RefPatient { get; set; }
        /// <summary>
        /// 提交问题用户对象
        /// </summary>
        public OnlineUser RefOnlineUser { get; set; }

        /// <summary>
        /// 单条在线提问流程数据
        /// </summary>
        public List<OnlineQuestion> QuestionList { get; set; }

    }
}
