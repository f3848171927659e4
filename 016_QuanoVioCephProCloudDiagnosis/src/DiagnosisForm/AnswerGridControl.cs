using System;
using DevExpress.XtraEditors;
using QuanoVio.CephPro.CloudDiagnosis.WebApi;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.DBRecordLib.OnlineAdapter;
using QuanoVio.CephPro.Entity;

namespace QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm
{
    /// <summary>
    /// The replies to a stage's question, oldest first. Signed in, the cloud's replies are
    /// downloaded into the local store first; the list is the store's. A double-click opens the
    /// reply (ChangeViewEvent(false, its index)).
    /// </summary>
    public partial class AnswerGridControl : XtraUserControl
    {
        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);

        private readonly OnlineReplyAdapter replyAdapter = new OnlineReplyAdapter();

        public Action<bool, int> ChangeViewEvent;

        public AnswerGridControl()
        {
            InitializeComponent();
            DesignerI18N();
        }

        private void DesignerI18N()
        {
            groupControl1.Text = I18N.I18N._("专家回复");
            colReplyNote.Caption = I18N.I18N._("回复内容");
            colCreateTime.Caption = I18N.I18N._("回复时间");
        }

        public void SetInfo(OnlineQuestion question)
        {
            if (question == null)
            {
                gridAnswer.DataSource = null;
                return;
            }
            if (!string.IsNullOrEmpty(config.AccessToken))
            {
                foreach (var reply in question.Replies)
                {
                    OnlineLazyLoadHelper.DownloadOnlineReply(reply);
                }
            }
            gridAnswer.DataSource = replyAdapter.GetReplyList(question.ID);
        }

        private void gridViewAnswer_DoubleClick(object sender, EventArgs e)
        {
            if (gridViewAnswer.FocusedRowHandle >= 0)
            {
                ChangeViewEvent?.Invoke(false, gridViewAnswer.FocusedRowHandle);
            }
        }
    }
}
