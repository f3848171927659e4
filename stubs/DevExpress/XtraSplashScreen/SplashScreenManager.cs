// Stands in for the DevExpress library (DevExpress.XtraSplashScreen and DevExpress.XtraWaitForm):
// the wait form. ShowForm opens the given wait form (modeless, on top); Default passes caption and
// description to it; CloseForm closes it. Called from a worker thread, each step runs on the thread of
// the program's open windows, in order (X11 takes no window calls from a thread without a message loop).
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreenManager
    {
        private readonly Control owner;
        private Form form;

        private SplashScreenManager(Control owner) { this.owner = owner; }

        /// <summary>The manager of the wait form being shown; null when none is.</summary>
        public static SplashScreenManager Default { get; private set; }

        public static void ShowForm(Type formType) => ShowForm(null, formType);

        public static void ShowForm(Form parentForm, Type formType)
        {
            CloseForm(false);
            var owner = parentForm ?? Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsHandleCreated && !f.IsDisposed);
            var manager = Default = new SplashScreenManager(owner);
            manager.Run(() =>
            {
                var form = manager.form = (Form)Activator.CreateInstance(formType);
                form.ShowInTaskbar = false;
                form.TopMost = true;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Show();
                form.Refresh();
            });
        }

        private void Run(Action step)
        {
            if (owner != null && owner.InvokeRequired)
            {
                try { owner.BeginInvoke(step); } catch (InvalidOperationException) { }
            }
            else step();
        }

        public static void CloseForm() => CloseForm(false);

        public static void CloseForm(bool throwException)
        {
            var current = Default;
            if (current == null)
            {
                if (throwException) throw new InvalidOperationException("Splash Form has not been opened.");
                return;
            }
            Default = null;
            current.Run(() => current.form?.Close());
        }

        public void SetWaitFormCaption(string caption) => Send(f => f.SetCaption(caption));
        public void SetWaitFormDescription(string description) => Send(f => f.SetDescription(description));

        private void Send(Action<XtraWaitForm.WaitForm> action) => Run(() =>
        {
            if (!(form is XtraWaitForm.WaitForm waitForm) || form.IsDisposed) return;
            action(waitForm);
            form.Refresh();
        });
    }
}

namespace DevExpress.XtraWaitForm
{
    public class WaitForm : XtraForm
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            Size = new Size(260, 70);
        }

        public virtual void SetCaption(string caption) { }
        public virtual void SetDescription(string description) { }
    }

    /// <summary>A caption and description under a marquee bar, as a wait form shows.</summary>
    public class ProgressPanel : XtraEditors.PanelControl
    {
        private readonly Label caption = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 22, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Label description = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 20, TextAlign = ContentAlignment.MiddleLeft };
        private readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Bottom, Height = 8, Style = ProgressBarStyle.Marquee };

        public ProgressPanel()
        {
            Controls.Add(bar);
            Controls.Add(description);
            Controls.Add(caption);
        }

        public string Caption { get => caption.Text; set => caption.Text = value; }
        public string Description { get => description.Text; set => description.Text = value; }
    }
}
