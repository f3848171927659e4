using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuanoVio.CephPro.PatientDataControl.UserManage
{
    /// <summary>
    /// 新建用户: account, name, password and role; Yes once the user is saved.
    /// </summary>
    public partial class FrmAddUsers : DevExpress.XtraEditors.XtraForm
    {
        public FrmAddUsers()
        {
            InitializeComponent();
            DesignerI18N();

            Result<List<RolesLocalVO>> result = RolesLocalService.GetRoles();
            if (!result.Success)
            {
                XtraMessageBox.Show(I18N.I18N._(result.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (result.ResultInfo != null && result.ResultInfo.Count > 0)
            {
                cbeRole.Properties.Items.AddRange(result.ResultInfo);
                cbeRole.SelectedIndex = 0;
            }
        }

        private void DesignerI18N()
        {
            this.labelControl1.Text = I18N.I18N._("用户名");
            this.labelControl2.Text = I18N.I18N._("姓名");
            this.labelControl3.Text = I18N.I18N._("密码");
            this.labelControl4.Text = I18N.I18N._("确认密码");
            this.labelControl5.Text = I18N.I18N._("角色");
            this.btnConfirm.Text = I18N.I18N._("确定");
            this.btnCancel.Text = I18N.I18N._("取消");
            this.Text = I18N.I18N._("新建用户");
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            lbPrompt.Visible = false;
            string account = teAccount.Text.Trim();
            if (string.IsNullOrEmpty(account))
            {
                ShowPrompt(I18N.I18N._("用户名不能为空"));
                return;
            }
            Result<bool> found = UsersService.FindUser(account);
            if (!found.Success || found.ResultInfo)
            {
                ShowPrompt(found.Success ? I18N.I18N._("用户名已存在") : I18N.I18N._(found.Error.message));
                return;
            }
            if (tePassword.Text != teConfirmPassword.Text)
            {
                ShowPrompt(I18N.I18N._("两次输入的密码不一致"));
                return;
            }
            UsersVO user = new UsersVO();
            user.Account = account;
            user.RealName = teRealName.Text.Trim();
            user.RoleId = (cbeRole.SelectedItem as RolesLocalVO)?.Id;
            user.Password = tePassword.Text;
            Result<string> result = UsersService.CreateUser(user);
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
