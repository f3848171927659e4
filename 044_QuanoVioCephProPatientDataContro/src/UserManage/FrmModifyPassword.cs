using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace QuanoVio.CephPro.PatientDataControl.UserManage
{
    /// <summary>
    /// 修改密码: the user's old password, then the new one twice; Yes once it is saved.
    /// </summary>
    public partial class FrmModifyPassword : DevExpress.XtraEditors.XtraForm
    {
        private UsersVO user;

        public FrmModifyPassword(UsersVO user)
        {
            InitializeComponent();
            DesignerI18N();
            this.user = user;
            this.Text = I18N.I18N._("修改密码") + " - " + user.Account;
        }

        private void DesignerI18N()
        {
            this.labelControl1.Text = I18N.I18N._("原密码");
            this.labelControl2.Text = I18N.I18N._("新密码");
            this.labelControl3.Text = I18N.I18N._("确认密码");
            this.btnConfirm.Text = I18N.I18N._("确定");
            this.btnCancel.Text = I18N.I18N._("取消");
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            lbPrompt.Visible = false;
            if (!user.VerifyPassword(teOldPassword.Text))
            {
                ShowPrompt(I18N.I18N._("原密码错误"));
                return;
            }
            if (teNewPassword.Text != teConfirmPassword.Text)
            {
                ShowPrompt(I18N.I18N._("两次输入的密码不一致"));
                return;
            }
            user.Password = teNewPassword.Text;
            Result<string> result = UsersService.UpdateUser(user);
            if (!result.Success)
            {
                XtraMessageBox.Show(I18N.I18N._(result.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.DialogResult = DialogResult.Yes;
        }

        private void ShowPrompt(string text)
        {
            lbPrompt.Text = text;
            lbPrompt.Visible = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }
    }
}
