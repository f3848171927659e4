using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace TelteRel
{
    /// <summary>
    /// 进度窗体。The work runs on another thread while this form is shown modally: the worker sets
    /// Progress (0 to 1) and, when it is done, ToBeClosed. The form reads both on its timer, so the
    /// worker needs no Invoke. Progress (or ProgressValue) reaching 1 also closes the form, once
    /// a message box shown over it is answered.
    /// </summary>
    public partial class LvProgressBar : XtraForm
    {
        private double progress;
        private volatile bool toBeClosed;

        public LvProgressBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 进度，0到1；到1时关闭窗体
        /// </summary>
        public double Progress
        {
            get { return progress; }
            set
            {
                progress = Math.Max(0, Math.Min(1, value));
                if (value >= 1) toBeClosed = true;
            }
        }

        /// <summary>
        /// 进度，0到1；到1时关闭窗体
        /// </summary>
        public double ProgressValue
        {
            get { return Progress; }
            set { Progress = value; }
        }

        /// <summary>
        /// 设为true后关闭窗体
        /// </summary>
        public bool ToBeClosed
        {
            get { return toBeClosed; }
            set { toBeClosed = value; }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            progressBarControl.Position = (int)Math.Round(progress * 100);
            // A question the work has shown over it is answered first.
            if (toBeClosed && !Application.OpenForms.Cast<Form>().SkipWhile(f => f != this).Skip(1).Any(f => f.Modal && f.Visible))
            {
                timer.Stop();
                Close();
            }
        }
    }
}
