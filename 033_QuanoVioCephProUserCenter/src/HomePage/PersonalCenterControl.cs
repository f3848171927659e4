using DevExpress.XtraEditors;
using MessageCenter;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using QuanoVio.CephPro.UserCenter.WebApi;
using System;
using System.Windows.Forms;

namespace QuanoVio.CephPro.UserCenter.HomePage
{
    using I18N = QuanoVio.I18N.I18N;

    /// <summary>
    /// 个人设置：会员状态、医生资料的查看与编辑，以及进入支付中心（续费或激活码兑换）
    /// </summary>
    public partial class PersonalCenterControl : XtraUserControl
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 进入支付中心：true 为会员续费，false 为激活码兑换
        /// </summary>
        public Action<bool> ShowPaymentAction;

        /// <summary>
        /// 关闭个人设置
        /// </summary>
        public Action HideAction;

        public PersonalCenterControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 从服务端刷新医生资料（含执业证图片）与会员状态
        /// </summary>
        public void RefreshBinding()
        {
            var doctor = UserCenterHelper.Instance.GetDoctorInfo(true);
            this.lblMember.Text = string.IsNullOrEmpty(doctor.MemberId)
                ? I18N._("未开通会员")
                : string.Format(I18N._("{0}  到期时间：{1:yyyy-MM-dd}"), doctor.MemberName, doctor.ExpirationTime);
            this.doctorInfo.RefreshBinding(doctor);
            ShowEdit(false);
        }

        private void ShowEdit(bool edit)
        {
            this.doctorInfo.Visible = !edit;
            this.editDoctorInfo.Visible = edit;
            this.btnEdit.Visible = !edit;
            this.btnSave.Visible = edit;
            this.btnCancel.Visible = edit;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.editDoctorInfo.RefreshBinding(UserCenterHelper.Instance.Doctor);
            ShowEdit(true);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ShowEdit(false);
        }

        /// <summary>
        /// 保存编辑的医生资料：新选的执业证先上传到文件服务，资料中保存其文件Id
        /// </summary>
        public void btnSave_Click(object sender, EventArgs e)
        {
            var doctor = this.editDoctorInfo.GetEditResult();
            if (doctor == null)
            {
                return;
            }
            try
            {
                if (!string.IsNullOrEmpty(doctor.CertificatePath))
                {
                    JObject upload = JObject.Parse(HttpHelper.Instance.UploadFile(doctor.CertificatePath));
                    if (!(bool)upload["success"])
                    {
                        XtraMessageBox.Show(I18N._("执业证上传失败！"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    doctor.Certificate = upload["resultInfo"]["id"].ToString();
                    doctor.CertificatePath = null;
                }
                var saveDoctorInfo = new SaveDoctorInfo
                {
                    Name = doctor.Name,
                    Hospital = doctor.Hospital,
                    HospitalAddress = doctor.HospitalAddress,
                    Certificate = doctor.Certificate,
                    Sex = doctor.Sex
                };
                JObject result = JObject.Parse(HttpHelper.Instance.Post(JsonConvert.SerializeObject(saveDoctorInfo), HttpHelper.PostSaveOwnDoctorInfo));
                if ((bool)result["success"])
                {
                    XtraMessageBox.Show(I18N._("保存成功！"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    RefreshBinding();
                }
                else
                {
                    XtraMessageBox.Show(result["error"]["message"].ToString(), I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "保存医生资料失败");
                XtraMessageBox.Show(I18N._("保存失败！") + ex.Message, I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnRenewal_Click(object sender, EventArgs e)
        {
            ShowPaymentAction?.Invoke(true);
            Messenger.SendMessage("updateFrmMainCaption");
        }

        private void btnActivationCode_Click(object sender, EventArgs e)
        {
            ShowPaymentAction?.Invoke(false);
            Messenger.SendMessage("updateFrmMainCaption");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            HideAction?.Invoke();
        }
    }
}
