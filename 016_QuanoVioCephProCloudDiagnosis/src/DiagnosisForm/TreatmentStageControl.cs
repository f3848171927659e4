/*
 * Stacks four panels for one online question in a single-column table inside a scrolling area, and
 * swaps the bottom row between the answer list and a detail view. SetQuestionInfo passes the
 * question to each child and hands them the host's image and window-opening delegates.
 * ClearQuestionInfo does the same with null and returns to the list. Both answer controls raise
 * ChangeViewEvent, which ChangeView handles to swap the row.
 */
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephNex.EntityVO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm
{
    public partial class TreatmentStageControl : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// Copied into the children by SetQuestionInfo and ClearQuestionInfo, so these must be
        /// assigned before those calls; later changes do not reach the children.
        /// </summary>
        public System.Action<Bitmap> InsertImgEvent;
        public Action<PatientVO, string, string, string> OpenCephalometricsAction;
        public Action<PatientVO> OpenCephPanoramaAction;


        public TreatmentStageControl()
        {
            InitializeComponent();
            answerGridControl1.ChangeViewEvent += ChangeView;
            // answerDetailControl1 is built by its field initializer, which runs before this
            // constructor body, so subscribing here works even though the designer never creates
            // it.
            answerDetailControl1.ChangeViewEvent += ChangeView;
        }
        private int currentIndex;
        public void SetQuestionInfo(OnlineQuestion onlineQuestion, int index)
        {
            thisQuestion = onlineQuestion;
            checkAndAnalysisControl1.SetInfo(onlineQuestion);
            checkAndAnalysisControl1.InsertImgEvent = InsertImgEvent;
            answerDetailControl1.InsertImgEvent = InsertImgEvent;
            answerDetailControl1.OpenCephalometricsAction = OpenCephalometricsAction;

            imageDisplayControl1.SetInfo(onlineQuestion);
            imageDisplayControl1.OpenCephalometricsAction = OpenCephalometricsAction;
            imageDisplayControl1.OpenCephPanoramaAction = OpenCephPanoramaAction;
            qaControl1.SetInfo(onlineQuestion);
            answerGridControl1.SetInfo(onlineQuestion);
        }
        public void ClearQuestionInfo()
        {
            checkAndAnalysisControl1.SetInfo(null);
            checkAndAnalysisControl1.InsertImgEvent = InsertImgEvent;
            answerDetailControl1.InsertImgEvent = InsertImgEvent;
            answerDetailControl1.OpenCephalometricsAction = OpenCephalometricsAction;
            imageDisplayControl1.SetInfo(null);
            imageDisplayControl1.OpenCephalometricsAction = OpenCephalometricsAction;
            imageDisplayControl1.OpenCephPanoramaAction = OpenCephPanoramaAction;
            qaControl1.SetInfo(null);
            this.thisQuestion = null;
            answerGridControl1.SetInfo(null);
            ChangeView(true, 0);
        }

        OnlineQuestion thisQuestion;
        /// <summary>
        /// Not in the designer layout; it stays outside tablePanel1 until ChangeView swaps it into
        /// row 3 in place of answerGridControl1.
        /// </summary>
        AnswerDetailControl answerDetailControl1 = new AnswerDetailControl();
        private void ChangeView(bool isList, int index)
        {
            if (isList)
            {
                // Acts only while the detail view is showing, so repeated list requests change
                // nothing.
                if (tablePanel1.Controls.Contains(answerDetailControl1))
                {
                    answerDetailControl1.Visible = false;
                    tablePanel1.Controls.Remove(answerDetailControl1);

                    answerGridControl1.Visible = true;
                    tablePanel1.Controls.Add(answerGridControl1);
                    tablePanel1.SetRow(answerGridControl1, 3);
                    tablePanel1.SetRowSpan(answerGridControl1, 1);
                    tablePanel1.SetColumn(answerGridControl1, 0);
                    tablePanel1.SetColumnSpan(answerGridControl1, 1);
                    answerGridControl1.Dock = DockStyle.Fill;
                }
            }
            else
            {
                if (tablePanel1.Controls.Contains(answerGridControl1))
                {
                    answerGridControl1.Visible = false;
                    tablePanel1.Controls.Remove(answerGridControl1);

                    answerDetailControl1.Visible = true;
                    tablePanel1.Controls.Add(answerDetailControl1);
                    tablePanel1.SetRow(answerDetailControl1, 3);
                    tablePanel1.SetColumn(answerDetailControl1, 0);
                    answerDetailControl1.Dock = DockStyle.Fill;
                    // The detail view gets the question and index only when it is swapped in;
                    // while it is already showing, a call with another index changes nothing.
                    answerDetailControl1.SetInfo(thisQuestion, index);

                }

            }
        }

        public void SetHeight(int offset)
        {
            // Both heights grow by the same offset; an offset of 100 gives a 2938 table and a 1127
            // QA control.
            tablePanel1.Height = 2838 + offset;
            qaControl1.Height = 1027 + offset;
        }
    }
}
