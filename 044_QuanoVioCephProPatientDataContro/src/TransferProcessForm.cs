/*
 * Shows a transfer's progress on one circular gauge with two arcs: scPatient counts patients
 * against a total set by SetTotalCount, scFile shows the current file's percent, and two labels
 * show remaining time and speed. The update methods can be called from any thread; each drops the
 * update while the form is hidden, otherwise runs it on the UI thread through BeginInvoke.
 * Finished closes the form without asking, while any other close asks the user first and, on Yes,
 * cancels Cts if one was set.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Core.Model;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.I18N;
using System;
using System.Threading;

namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// 数据传输进度条
    /// 使用仪表盘展示进度条
    /// </summary>
    public partial class TransferProcessForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set by the caller; cancelled when the user confirms closing early, and cleared by
        /// Finished.
        /// </summary>
        public CancellationTokenSource Cts;
        /// <summary>
        /// Set only by Finished, so FormClosing can skip the confirmation prompt.
        /// </summary>
        bool isDone = false;
        /// <summary>
        /// Chooses the upload or download wording of the close prompt.
        /// </summary>
        public bool IsUpload { get; set; }
        public TransferProcessForm()
        {
            InitializeComponent();
            // Value changes animate with cubic easing, so each update glides instead of jumping.
            scPatient.EnableAnimation = true;
            scPatient.EasingMode = DevExpress.XtraGauges.Core.Model.EasingMode.EaseInOut;
            scPatient.EasingFunction = new DevExpress.XtraGauges.Core.Model.CubicEase();

            scFile.EnableAnimation = true;
            scFile.EasingMode = DevExpress.XtraGauges.Core.Model.EasingMode.EaseInOut;
            scFile.EasingFunction = new DevExpress.XtraGauges.Core.Model.CubicEase();

            rbFile.Appearance.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject(System.Drawing.Color.FromArgb(145, 175, 215));
            rbPatient.Appearance.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject(System.Drawing.Color.FromArgb(125, 175, 205));
        }

        /// <summary>
        /// Makes the patient scale count-based: with a total of 40, UpdatePatientPercent(10) fills
        /// a quarter of that arc.
        /// </summary>
        public void SetTotalCount(int imagesCount)
        {
            scPatient.MaxValue = imagesCount;
        }

        public void UpdatePatientPercent(int currentPa)
        {
            // Updates that arrive before the form is shown or after it is hidden are dropped.
            if (!Visible)
            {
                return;
            }
            // BeginInvoke queues the change on the UI thread without blocking the calling thread.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(()=> {
                    scPatient.Value = currentPa;
                }));
                return;
            }
            scPatient.Value = currentPa;
             
        }

        public void LogText(FileTransferArgs arg)
        {
            if (!Visible)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => {
                    // Percent is scaled by 100 to fit scFile's 0–100 range, so a Percent of 0.25
                    // shows as 25.
                    float percent = Convert.ToSingle(arg.Percent * 100);
                    scFile.Value = percent;
                }));
                return;
            }
            float percent = Convert.ToSingle(arg.Percent * 100);
            scFile.Value = percent;
        }


        /// <summary>
        /// 显示速度和剩余需要的时间
        /// </summary>
        public void FileTransfer_TimeHanlder(int time,double downByte)
        {
            if (!Visible)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => {
                    // Values above 60 are split with division and remainder, e.g. 135 gives 2 and
                    // 15; 60 or less is shown unsplit.
                    if (time > 60)
                    {
                        int miten = time / 60;
                        int seccond = time % 60;

                        lcTime.Text = string.Format(I18N.I18N._("{0}分{1}秒"), miten,seccond);
                    }
                    else
                    {
                        lcTime.Text = string.Format(I18N.I18N._("{0}秒"), time);
                    }

                    // Speed uses the largest unit it exceeds: 2,500,000 gives "2.4MB/S", 3,000
                    // gives "2.9KB/S", and 1024 or less prints the raw number.
                    if (downByte > 1024 * 1024)
                    {
                        string m = (downByte / (1024 * 1024)).ToString("f1");
                        lcSpeed.Text = $"{m}MB/S";
                    }
                    else if (downByte > 1024)
                    {
                        string k = (downByte / 1024).ToString("f1");
                        lcSpeed.Text = $"{k}KB/S";
                    }
                    else
                    {
                        lcSpeed.Text = $"{downByte}B/S";
                    }
                    
                }));
                return;
            }

            // Same formatting as the queued branch, run directly when already on the UI thread.
            if (time > 60)
            {
                int miten = time / 60;
                int seccond = time % 60;
                lcTime.Text = string.Format(I18N.I18N._("{0}分{1}秒"), miten, seccond);
            }
            else
            {
                lcTime.Text = string.Format(I18N.I18N._("{0}秒"), time);
            }
            if (downByte > 1024 * 1024)
            {
                string m = (downByte / (1024 * 1024)).ToString("f1");
                lcSpeed.Text = $"{m}MB/S";
            }
            else if(downByte>1024)
            {
                string k = (downByte / 1024).ToString("f1");
                lcSpeed.Text = $"{k}KB/S";
            }
            else
            {
                lcSpeed.Text = $"{downByte}B/S";
            }

        }

        public void Finished()
        {
            Cts = null;
            // isDone must be set before Close so FormClosing returns early instead of prompting.
            isDone = true;
            Close();
        }

        private void TransferProcessForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (isDone)
            {
                return;
            }

            // Yes lets the form close and cancels the token if present; No sets e.Cancel so the
            // form stays open and the transfer continues.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(IsUpload?"关闭会取消上传，是否继续？":"关闭会取消下载，是否继续？", "提示", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)== System.Windows.Forms.DialogResult.Yes)
            {
                if (Cts!=null)
                {
                    Cts.Cancel();
                }
            }
            else
            {
                e.Cancel = true;
            }
        }
    }
}
