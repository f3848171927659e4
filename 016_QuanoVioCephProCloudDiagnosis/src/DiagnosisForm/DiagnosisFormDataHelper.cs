/*
 * Supplies the diagnosis form with online question lists, and holds eight lists of
 * LocalQuestionDisplay rows as public fields that callers fill and read. GetQuestionDisplayLists
 * chooses its source from the global configuration. When an access token is present it goes
 * through OnlineLazyLoadHelper, and otherwise through the OnlineQuestionAdapter owned by this
 * helper. The configuration is fetched once, when the type is initialized.
 */
using System.Collections.Generic;

using QuanoVio.CephPro.CloudDiagnosis.WebApi;
using QuanoVio.CephPro.DBRecordLib.OnlineAdapter;
using QuanoVio.CephPro.Entity.Online;
using QuanoVio.CephPro.Entity;
namespace QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm
{
    internal class DiagnosisFormDataHelper
    {
        /// <summary>
        /// Shared instance, built eagerly when the type loads. It can be replaced through the
        /// setter, and the public constructor still allows separate instances.
        /// </summary>
        public static DiagnosisFormDataHelper Instance
        {
            get { return instance; }
            set { instance = value; }
        }

        /// <summary>
        /// The token is checked on every call, so the same helper can switch sources between calls.
        /// Both branches pass every argument through unchanged and let the callee assign toal.
        /// </summary>
        public List<QuanoVio.CephPro.Entity.Online.OnlineQuestionDisplay> GetQuestionDisplayLists(long onlineUserID, int nowPage, int pageCount, out int toal, string searchStr = "", QuanoVio.CephPro.Entity.AnswerStateEnum answerState = QuanoVio.CephPro.Entity.AnswerStateEnum.AllAnswers)
        {
            // This empty list is replaced in both branches, so the caller gets exactly the list
            // the chosen source returns.
            List<QuanoVio.CephPro.Entity.Online.OnlineQuestionDisplay> list = new List<QuanoVio.CephPro.Entity.Online.OnlineQuestionDisplay>();
            if (!string.IsNullOrEmpty(config.AccessToken))
            {
                list = OnlineLazyLoadHelper.GetQuestionList(onlineUserID, nowPage, pageCount, out toal, searchStr, answerState);
            }
            else
            {
                list = questionAdapter.GetQuestionDisplayLists(onlineUserID, nowPage, pageCount, out toal, searchStr, answerState);

            }
            return list;
        }


        /// <summary>
        /// Used only when the configuration has no access token.
        /// </summary>
        OnlineQuestionAdapter questionAdapter = new OnlineQuestionAdapter();
        /// <summary>
        /// 提问-未解决列表
        /// </summary>
        public List<LocalQuestionDisplay> qQuestionList = new List<LocalQuestionDisplay>();
        /// <summary>
        /// 问答-未解决
        /// </summary>
        public List<LocalQuestionDisplay> qAnswerList = new List<LocalQuestionDisplay>();
        /// <summary>
        /// 回答-未解决
        /// </summary>
        public List<LocalQuestionDisplay> aQuestionList = new List<LocalQuestionDisplay>();
        /// <summary>
        /// 回答-未解决
        /// </summary>
        public List<LocalQuestionDisplay> aAnswerList = new List<LocalQuestionDisplay>();
        /// <summary>
        /// 提问已解决
        /// </summary>
        public List<LocalQuestionDisplay> qUPatients = new List<LocalQuestionDisplay>();
        /// <summary>
        /// 问答已解决
        /// </summary>
        public List<LocalQuestionDisplay> qAPatients = new List<LocalQuestionDisplay>();
        /// <summary>
        /// 回答已解决
        /// </summary>
        public List<LocalQuestionDisplay> aUPatients = new List<LocalQuestionDisplay>();
        /// <summary>
        /// 解答已解决
        /// </summary>
        public List<LocalQuestionDisplay> aAPatients = new List<LocalQuestionDisplay>();
        public DiagnosisFormDataHelper() { }
        private static DiagnosisFormDataHelper instance = new DiagnosisFormDataHelper();
        private static readonly QuanoVio.CephPro.Config.GlobalConfig config = QuanoVio.CephPro.Config.GlobalConfig.GetInstance(false);

    }
}
