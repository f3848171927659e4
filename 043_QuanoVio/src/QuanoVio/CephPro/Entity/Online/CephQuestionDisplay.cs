/*
 * Groups a patient and the user who asked with a list of CephQuestionData items, in the same shape
 * as OnlineQuestionDisplay but built from the plain Ceph data types.
 */
using System.Collections.Generic;

namespace QuanoVio.CephPro.Entity.Online
{
    public class CephQuestionDisplay
    {
        /// <summary>
        /// 患者对象
        /// </summary>
        public CephPatientData RefPatient { get; set; }
        /// <summary>
        /// 提交问题用户对象
        /// </summary>
        public CephUserData RefOnlineUser { get; set; }

        /// <summary>
        /// 单条在线提问流程数据
        /// </summary>
        public List<CephQuestionData> QuestionList { get; set; }
    }
}
