/*
 * Extends OnlineQuestionDisplay with display-ready values for one question row: preformatted text
 * (date, base info, questioner info, question), gender and share images, and three expert labels,
 * all plain settable properties.
 */
using QuanoVio.CephPro.Entity.Online;
using System;
using System.Drawing;

namespace QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm
{
    public class LocalQuestionDisplay : OnlineQuestionDisplay
    {
        public string BaseInfo { get; set; }
        public string EnumStr { get; set; }
        public string DateTime { get; set; }

        public Image GenderImage { get; set; }
        public Image ShareImage { get; set; }

        public string Question { get; set; }

        public string ExpertLabel1 { get; set; }

        public string ExpertLabel2 { get; set; }

        public string ExpertLabel3 { get; set; }

        public string QuestionerInfo { get; set; }
    }
}
