/*
 * Hosts one of two pages, a personal-center page or a payment page, inside the single panel
 * pcMain, and swaps them in and out. The constructor wires the personal-center page's callbacks so
 * that it can switch to payment or hide the form. It also registers a handler for the
 * "updateFrmMainCaption" message, which resets the title from whichever page the panel holds.
 * showPersonalCenter picks the starting page when the Shown event runs.
 */
using DevExpress.XtraEditors;
using QuanoVio.CephPro.UserCenter.HomePage;
using QuanoVio.CephPro.UserCenter.PayCenter;
using MessageCenter;
using System.Windows.Forms;

namespace QuanoVio.CephPro.UserCenter
{
    public partial class FrmMain : XtraForm
    {
        /// <summary>
        /// Both pages are created once with the form and reused on every switch.
        /// </summary>
        private PersonalCenterControl personalCenter = new PersonalCenterControl();
        private PaymentControl payment = new PaymentControl();

        public bool showPersonalCenter = true;
        public FrmMain()
        {
            InitializeComponent();
            UserCenterHelper.Instance.Init();
            this.payment.Dock = DockStyle.Fill;
            this.personalCenter.Dock = DockStyle.Fill;
            this.personalCenter.ShowPaymentAction += ShowPayment;
            this.personalCenter.HideAction += HideForm;
            Messenger.Register(this, "updateFrmMainCaption", (Message) =>
            {
                UpdateCaption();
            });
        }

        public void HideForm()
        {
            this.Visible = false;
        }

        /// <summary>
        /// The panel is cleared before each add, so it holds at most one page. The caption is left
        /// unchanged here.
        /// </summary>
        public void ShowPayment(bool firstPage)
        {
            this.pcMain.Controls.Clear();
            this.payment.Refresh(firstPage);
            this.pcMain.Controls.Add(this.payment);
        }

        private void FrmMain_Shown(object sender, System.EventArgs e)
        {
            if (showPersonalCenter)
            {
                // Skips re-adding a page that is already hosted, but the binding refresh still
                // runs.
                if (!this.pcMain.Controls.Contains(this.personalCenter))
                {
                    this.pcMain.Controls.Clear();
                    this.pcMain.Controls.Add(this.personalCenter);
                }
                this.personalCenter.RefreshBinding();
                this.Text = "个人设置";
            }
            else
            {
                if (!this.pcMain.Controls.Contains(this.payment))
                {
                    this.pcMain.Controls.Clear();
                    this.pcMain.Controls.Add(this.payment);
                }
                this.payment.Refresh(true);
                this.Text = "支付中心";
            }
        }

        private void UpdateCaption()
        {
            // Any other content, including an empty panel, gets the payment caption.
            if (this.pcMain.Controls.Contains(this.personalCenter))
            {
                this.Text = "个人设置";
            }
            else
            {
                this.Text = "支付中心";
            }
        }



    }
}
