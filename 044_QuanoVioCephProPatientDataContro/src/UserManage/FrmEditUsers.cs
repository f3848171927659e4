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
    /// 编辑用户: the user's name and role (the account stays); Yes once the user is saved.
    /// </summary>
    public partial class FrmEditUsers : DevExpress.XtraEditors.XtraForm
    {
        private UsersVO user;

        public FrmEditUsers(UsersVO user)
        {
            InitializeComponent();
            DesignerI18N();
            this.user = user;
            teAccount.Text = user.Account;
            teRealName.Text = user.RealName;

            Result<List<RolesLocalVO>> result = RolesLocalService.GetRoles();
            if (!result.Success)
            {
                XtraMessageBox.Show(I18N.I18N._(result.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (result.ResultInfo != null)
            {
                cbeRole.Properties.Items.AddRange(result.ResultInfo);
                cbeRole.SelectedIndex = result.ResultInfo.FindIndex(i => i.Id == user.RoleId);
            }
        }

        private void DesignerI18N()
        {
            this.labelControl1.Text = I18N.I18N._("用户名");
            this.labelControl2.Text = I18N.I18N._("姓名");
            this.labelControl3.Text = I18N.I18N._("角色");
            this.btnConfirm.Text = I18N.I18N._("确定");
            this.btnCancel.Text = I18N.I18N._("取消");
            this.Text = I18N.I18N._("编辑用户");
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            user.RealName = teRealName.Text.Trim();
            if (cbeRole.SelectedItem is RolesLocalVO role)
            {
                user.RoleId = role.Id;
            }
            Result<string> result = UsersService.UpdateUser(user);
            if (!result.Success)
            {
                XtraMessageBox.Show(I18N.I18N._(result.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.DialogResult = DialogResult.Yes;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }
    }
}
