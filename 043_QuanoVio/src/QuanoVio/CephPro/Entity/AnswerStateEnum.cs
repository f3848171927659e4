using System.ComponentModel;

namespace QuanoVio.CephPro.Entity
{
    /// <summary>
    /// 需要回答问题还是回答消息
    /// </summary>
    public enum AnswerStateEnum
    {
        /// <summary>
        /// All has no Description and is for the unfiltered view.
        /// </summary>
        All =0,
        [Description("提问未回复")]
        QuestionUnanswered =1,
        [Description("提问已回复")]
        QuestionAnswered = 2,
        [Description("问答未回复")]
        ReplyUnanswered = 3,
        [Description("问答已回复")]
        ReplyAnswered = 4,
        None = All,
        ANSWERED = 5,
        ANSWERED_ALL = 6,
        ANSWERERD = 7,
        Answered = 8,
        AnsweredAndSolved = 9,
        AnsweredAndSolving = 10,
        Asking = 11,
        UNANSWERED = 12,
        UNANSWERED_ALL = 13,
        Uanswering = 14,
        UnChecked = 15,
        Unanswered = 16,
        UnansweredAndSolved = 17,
        UnansweredAndSolving = 18,
    }
}
