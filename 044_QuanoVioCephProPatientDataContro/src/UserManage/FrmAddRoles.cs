/*
 * Builds a dialog that creates a new role with a name and a set of permission check boxes. The
 * constructor loads existing roles into the copy combo box, and picking one there copies its
 * permissions onto the check boxes. On confirm, the name is checked for being empty or already
 * used, the checked boxes are turned into permission values, and the role is saved through
 * RolesLocalService. The caller reads the outcome from DialogResult: Yes after a successful save,
 * No on cancel.
 */
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace QuanoVio.CephPro.PatientDataControl.UserManage
{
    public partial class FrmAddRoles : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the role built by the last confirm attempt; it is replaced on each click, even if
        /// the save then fails.
        /// </summary>
        private RolesLocalVO role;

        public FrmAddRoles()
        {
            InitializeComponent();
            DesignerI18N();
            // Replacing the default edit menu with an empty one means right-clicking these editors
            // offers no menu.
            teRoleName.ContextMenu = new ContextMenu();
            cbeRole.ContextMenu = new ContextMenu();

            // If loading fails, the message is shown and the constructor returns early, leaving
            // the copy combo box empty while the form still opens.
            Result<List<RolesLocalVO>> result = RolesLocalService.GetRoles();
            if (!result.Success)
            {
                XtraMessageBox.Show(I18N.I18N._(result.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            List<RolesLocalVO> list = result.ResultInfo.ToList();
            if (list != null)
            {
                cbeRole.Properties.Items.AddRange(list);
            }
        }

        private void DesignerI18N()
        {
            this.cePrintReport.Properties.Caption = I18N.I18N._("报告打印");
            this.labelControl3.Text = I18N.I18N._("权限复制");
            this.ceExportData.Properties.Caption = I18N.I18N._("导出病历");
            this.btnCancel.Text = I18N.I18N._("取消");
            this.btnConfirm.Text = I18N.I18N._("确定");
            this.ceDeletePatient.Properties.Caption = I18N.I18N._("删除患者");
            this.ceEditPatient.Properties.Caption = I18N.I18N._("编辑患者");
            this.ceCreatePatient.Properties.Caption = I18N.I18N._("新建患者");
            this.ceSystemSetting.Properties.Caption = I18N.I18N._("系统设置");
            this.ceUserManage.Properties.Caption = I18N.I18N._("用户管理");
            this.labelControl1.Text = I18N.I18N._("角色名");
            this.Text = I18N.I18N._("新建角色");
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            lbPrompt.Visible = false;
            // The box's regex mask limits input to CJK characters, Latin letters and digits, up to
            // 20 characters, so only emptiness is checked here.
            if (teRoleName.EditValue == null || string.IsNullOrEmpty(teRoleName.EditValue.ToString()))
            {
                lbPrompt.Text = I18N.I18N._("角色名不能为空");
                lbPrompt.Visible = true;
                return;
            }
            // The role list is fetched again at confirm time rather than reusing the constructor's
            // list, so roles added since the dialog opened are also caught as duplicates.
            Result<List<RolesLocalVO>> result = RolesLocalService.GetRoles();
            if (!result.Success)
            {
                XtraMessageBox.Show(I18N.I18N._(result.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // String == is an exact, case-sensitive comparison, so "Admin" and "admin" count as
            // different names.
            if (result.ResultInfo.Count(i => i.Name == teRoleName.EditValue.ToString()) > 0)
            {
                lbPrompt.Text = I18N.I18N._("角色名已存在");
                lbPrompt.Visible = true;
                return;
            }
            role = new RolesLocalVO();
            role.Name = teRoleName.EditValue.ToString();
            SetChecked(role);
            var createResult = RolesLocalService.CreateRole(role);
            if (!createResult.Success)
            {
                XtraMessageBox.Show(I18N.I18N._(createResult.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The caller sees Yes only after CreateRole reports success. Validation and save
            // failures keep the dialog open.
            this.DialogResult = DialogResult.Yes;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Each checked box adds exactly one permission value to the role; with nothing checked,
        /// the role gets an empty list.
        /// </summary>
        private void SetChecked(RolesLocalVO role)
        {
            List<PermissionEnum> permissions = new List<PermissionEnum>();
            if (ceUserManage.Checked) permissions.Add(PermissionEnum.UserManage);
            if (ceSystemSetting.Checked) permissions.Add(PermissionEnum.SystemSetting);
            if (ceExportData.Checked) permissions.Add(PermissionEnum.ExportData);
            if (ceCreatePatient.Checked) permissions.Add(PermissionEnum.CreatePatient);
            if (ceEditPatient.Checked) permissions.Add(PermissionEnum.EditPatient);
            if (ceDeletePatient.Checked) permissions.Add(PermissionEnum.DeletePatient);
            if (cePrintReport.Checked) permissions.Add(PermissionEnum.PrintReport);

            role.Permissions = permissions;
        }

        private void cbeRole_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copying sets every box, so boxes whose permission the chosen role lacks become
            // unchecked.
            List<PermissionEnum> permissions = (cbeRole.SelectedItem as RolesLocalVO).Permissions.ToList();
            List<CheckEdit> checks = new List<CheckEdit>();
            foreach (var item in tablePermission.Controls)
            {
                // The exact type test and the use of direct children only pick up the seven
                // permission boxes; the name box and combo box sit in a nested panel and are not
                // visited.
                if (item.GetType() == typeof(CheckEdit))
                {
                    checks.Add(item as CheckEdit);
                }
            }
            foreach (var item in checks)
            {
                // Each box name must be "ce" plus a PermissionEnum member name, e.g. ceExportData
                // gives "ExportData"; a box named any other way makes Enum.Parse throw.
                PermissionEnum permission = (PermissionEnum)Enum.Parse(typeof(PermissionEnum), item.Name.Replace("ce", ""));
                item.Checked = permissions.Count(i => i == permission) > 0;
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // 0x84 is WM_NCHITTEST and 2 is HTCAPTION; reporting HTCLIENT (1) instead makes the
            // title bar act as client area, so the dialog cannot be dragged by it.
            if (m.Msg == 0x00000084)
            {
                if (new IntPtr(2) == m.Result)
                    m.Result = new IntPtr(1);
            }
        }
        
        private void FrmAddRoles_Load(object sender, EventArgs e)
        {

        }
    }
}
