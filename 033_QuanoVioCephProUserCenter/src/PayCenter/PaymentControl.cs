using DevExpress.XtraEditors;
using QuanoVio.CephNex.EntityVO.UserDefine;
using System;
using System.Windows.Forms;

namespace QuanoVio.CephPro.UserCenter.PayCenter
{
    using I18N = QuanoVio.I18N.I18N;

    /// <summary>
    /// 支付中心：可购买的会员套餐（下单后扫码支付，再查询支付结果；免费套餐直接领取）与激活码兑换
    /// </summary>
    public partial class PaymentControl : XtraUserControl
    {
        /// <summary>
        /// 当前待支付的订单
        /// </summary>
        private Order currentOrder;

        public PaymentControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 刷新：firstPage 为 true 显示会员套餐，否则显示激活码兑换
        /// </summary>
        public void Refresh(bool firstPage)
        {
            this.pnlMembers.Visible = firstPage;
            this.activationCodeExchange.Visible = !firstPage;
            this.currentOrder = null;
            this.barCodeOrder.Text = string.Empty;
            this.btnPaid.Enabled = false;
            this.lstMembers.DataSource = UserCenterHelper.Instance.GetMemberList();
        }

        private void lstMembers_Format(object sender, ListControlConvertEventArgs e)
        {
            var member = (MemberInfoVO)e.ListItem;
            e.Value = string.Format("{0}  ￥{1}/{2}{3}", member.MemberName, member.Price, member.Duration, UserCenterHelper.Instance.GetTimeStr(member.DurationType));
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            if (!(this.lstMembers.SelectedItem is MemberInfoVO member))
            {
                XtraMessageBox.Show(I18N._("请选择会员套餐！"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (member.Price == 0)
            {
                if (UserCenterHelper.Instance.ReceiveMember(member.Id))
                {
                    XtraMessageBox.Show(I18N._("领取成功！"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    UserCenterHelper.Instance.Init();
                }
                else
                {
                    XtraMessageBox.Show(I18N._("领取失败！"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return;
            }
            var order = UserCenterHelper.Instance.CreateOrder(member.Id);
            if (!order.Status)
            {
                XtraMessageBox.Show(I18N._("创建订单失败！"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.currentOrder = order;
            this.barCodeOrder.Text = order.CodeUrl;
            this.btnPaid.Enabled = true;
        }

        private void btnPaid_Click(object sender, EventArgs e)
        {
            if (this.currentOrder == null)
            {
                return;
            }
            if (UserCenterHelper.Instance.GetQueryByOutTradeNo(this.currentOrder.OutTradeNo))
            {
                XtraMessageBox.Show(I18N._("支付成功！"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.currentOrder = null;
                this.barCodeOrder.Text = string.Empty;
                this.btnPaid.Enabled = false;
                UserCenterHelper.Instance.Init();
            }
            else
            {
                XtraMessageBox.Show(I18N._("订单尚未支付，请扫码支付后再试！"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
