/*
 * Answer states for questions and replies. Values 1 to 4 carry Chinese display names in
 * Description attributes, while All (0) and UnChecked (15) have none.
 */
using System.ComponentModel;

namespace QuanoVio.CephPro.Entity
{
    /// <summary>
    /// 需要回答问题还是回答消息
    /// </summary>
    public enum AnswerStateEnum
    {
        All =0,
        [Description("提问未回复")]
        QuestionUnanswered =1,
        [Description("提问已回复")]
        QuestionAnswered = 2,
        [Description("问答未回复")]
        ReplyUnanswered = 3,
        [Description("问答已回复")]
        ReplyAnswered = 4,
        /// <summary>
        /// Every name from here on is an alias of a value above, so ToString on such a value may
        /// return any of its names. Compare values, not names.
        /// </summary>
        None = All,
        AllAnswers = All,
        ANSWERED = QuestionAnswered,
        ANSWERED_ALL = ReplyAnswered,
        ANSWERERD = QuestionAnswered,
        Answered = QuestionAnswered,
        AnsweredAndSolved = QuestionAnswered,
        AnsweredAndSolving = ReplyAnswered,
        Asking = ReplyUnanswered,
        UNANSWERED = QuestionUnanswered,
        UNANSWERED_ALL = ReplyUnanswered,
        Uanswering = ReplyAnswered,
        UnChecked = 15,
        Unanswered = QuestionUnanswered,
        UnansweredAndSolved = QuestionUnanswered,
        UnansweredAndSolving = ReplyUnanswered,
    }
}
