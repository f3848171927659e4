/*
 * Manages local user accounts and roles in a two-page dialog: one page lists users with create,
 * edit, password and delete actions, and the other lists roles with permission check boxes for the
 * focused role. Users and roles are loaded from UsersService and RolesLocalService into userList
 * and roleList, then mapped to display objects that the grids bind to. Grid row positions are used
 * directly as indexes into these lists and into fresh service results, so they all have to keep
 * the same order. Check box clicks change only the in-memory Permissions of roles in roleList.
 * Nothing is written to the store until DoSubmit runs, which happens from either OK button and
 * before a new role is created. The isSelectChanged flag tells programmatic check box updates
 * apart from user clicks.
 */
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.PatientDataControl.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace QuanoVio.CephPro.PatientDataControl.UserManage
{
    public partial class FrmUserManage : XtraForm
    {
        /// <summary>
        /// Users in the order the user grid was bound, so a data source row index from gridView1
        /// indexes straight into this list.
        /// </summary>
        List<UsersVO> userList = new List<UsersVO>();
        /// <summary>
        /// Working copy of the roles; check box clicks add or remove entries in its Permissions
        /// lists, and DoSubmit writes them back. Its order must match the role grid because focused
        /// row handles index it.
        /// </summary>
        List<RolesLocalVO> roleList = new List<RolesLocalVO>();
        /// <summary>
        /// True while SetCheckEdits is setting Checked in code, so PermissionCheckedChanged ignores
        /// the events this raises.
        /// </summary>
        bool isSelectChanged = true;
        /// <summary>
        /// Supplies CurrentUser, which the user delete path compares against.
        /// </summary>
        GlobalConfig config;

        public FrmUserManage(GlobalConfig mainConfig)
        {
            InitializeComponent();

            // Must follow InitializeComponent, because it overwrites captions on controls created
            // there.
            DesignerI18N();

            config = mainConfig;
            // Index 0 is the users page because xtpUser is added to TabPages first, even though
            // the designer selects the permission page.
            tabControlUser.SelectedTabPageIndex = 0;

            Initial();
        }

        /// <summary>
        /// 语言转换
        /// </summary>
        private void DesignerI18N()
        {
            // The lookup key is the designer caption verbatim, trailing spaces included, so the
            // key must stay identical to it.
            xtpPermissionManage.Text = I18N.I18N._("权限管理               ");
            btnPermissionSubmit.Text = I18N.I18N._("确定");
            gcPermission.Text = I18N.I18N._("权限");
            cePrintReport.Properties.Caption = I18N.I18N._("报告打印");
            ceDeletePatient.Properties.Caption = I18N.I18N._("删除患者");
            ceEditPatient.Properties.Caption = I18N.I18N._("编辑患者");
            ceExportData.Properties.Caption = I18N.I18N._("导出病历");
            ceCreatePatient.Properties.Caption = I18N.I18N._("新建患者");
            ceSystemSetting.Properties.Caption = I18N.I18N._("系统设置");
            ceUserManage.Properties.Caption = I18N.I18N._("用户管理");
            gcRole.Text = I18N.I18N._("角色");
            btnCreateRole.Text = I18N.I18N._("新建角色");
            xtpUser.Text = I18N.I18N._("用户");
            btnModifyPassword.Text = I18N.I18N._("修改密码");
            btnUserSubmit.Text = I18N.I18N._("确定");
            colID.Caption = I18N.I18N._("用户名");
            colName.Caption = I18N.I18N._("姓名");
            colRole.Caption = I18N.I18N._("角色");
            buttonDelete.Buttons[0].Caption = I18N.I18N._("删除");
            btnCreateUser.Text = I18N.I18N._("新建用户");
            this.Text = I18N.I18N._("用户管理");
        }

        private void Initial()
        {
            // A null service result becomes an empty list, so the first binding never sees null.
            userList = UsersService.GetUsers().ResultInfo ?? new List<UsersVO>();
            var roleResult = RolesLocalService.GetRoles();
            roleList = roleResult.ResultInfo ?? new List<RolesLocalVO>();
            gridUsers.DataSource = MappingList(userList);
            gridRoles.DataSource = GetDisplayRoles(roleList);
            // Runs before the handlers are attached below, so loading the first role's permissions
            // cannot toggle anything.
            SetCheckEdits();

            // Every CheckEdit in tablePanel4 shares one handler, which works out the permission
            // from the control's Name.
            var checkEdits = tablePanel4.Controls.OfType<CheckEdit>();
            foreach (var item in checkEdits)
            {
                item.CheckedChanged += new EventHandler(PermissionCheckedChanged);
            }
        }

        private void btnCreateUser_Click(object sender, EventArgs e)
        {
            var roleResult = RolesLocalService.GetRoles();
            if (!roleResult.Success)
            {
                XtraMessageBox.Show(I18N.I18N._(roleResult.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A null or empty role list counts as zero roles, because a user cannot be created
            // without one.
            if ((roleResult.ResultInfo?.Count() ?? 0) < 1)
            {
                if (XtraMessageBox.Show(I18N.I18N._("请先创建角色"), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    // Switches to the permission page (index 1) and runs the role creation flow,
                    // which first saves pending permission edits.
                    tabControlUser.SelectedTabPageIndex = 1;
                    btnCreateRole_Click(null, null);
                }
                return;
            }

            using (FrmAddUsers frm = new FrmAddUsers())
            {
                // Only a Yes result reloads the users and rebinds the grid. Any other result
                // leaves the grid unchanged.
                if (frm.ShowDialog() == DialogResult.Yes)
                {
                    userList = UsersService.GetUsers().ResultInfo;
                    gridUsers.DataSource = MappingList(userList);
                }
            }
        }

        private void gridUsers_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Right clicks, an unbound grid and a negative focused handle (no data row focused)
            // end the handler.
            if (e.Button == MouseButtons.Right || gridUsers.DataSource == null || gridView1.FocusedRowHandle < 0)
            {
                return;
            }

            // Reloads the users and picks the focused row's index in the bound list, so the store
            // must return users in the order the list was bound in.
            using (FrmEditUsers frm = new FrmEditUsers(UsersService.GetUsers().ResultInfo[gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle)]))
            {
                if (frm.ShowDialog() == DialogResult.Yes)
                {
                    userList = UsersService.GetUsers().ResultInfo;
                    gridUsers.DataSource = MappingList(userList);
                }
            }
        }

        private void btnModifyPassword_Click(object sender, EventArgs e)
        {
            if (gridUsers.DataSource == null || gridView1.FocusedRowHandle < 0)
            {
                return;
            }

            // Indexes a fresh service result by the focused row's data source index, like the edit
            // path. The dialog result is not used, and nothing is reloaded afterwards.
            using (FrmModifyPassword frm = new FrmModifyPassword(UsersService.GetUsers().ResultInfo[gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle)]))
            {
                frm.ShowDialog();
            }
        }

        private void gridView2_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Every focus change reloads the check boxes. The create and delete role paths also
            // call SetCheckEdits themselves after moving the focus.
            SetCheckEdits();
        }

        private void SetCheckEdits()
        {
            // Raised first so that every Checked assignment below is ignored by
            // PermissionCheckedChanged.
            isSelectChanged = true;
            List<PermissionEnum> permission = new List<PermissionEnum>();
            // With no role focused, every box is cleared. The early return leaves isSelectChanged
            // true, so clicks stay ignored until a role is focused again.
            if (gridView2.FocusedRowHandle < 0)
            {
                foreach (var item in tablePanel4.Controls)
                {
                    CheckEdit ce = item as CheckEdit;
                    if (ce != null)
                    {
                        ce.Checked = false;
                    }
                }
                return;
            }
            else
            {
                // The row handle is used as an index into roleList. This relies on GetDisplayRoles
                // keeping roleList's order and on the role grid having no headers to sort by.
                permission = roleList[gridView2.FocusedRowHandle].Permissions.ToList();
            }

            // For a role whose name contains the translated super-administrator label, the
            // user-management box is disabled but still shows the stored value.
            ceUserManage.Enabled = !roleList[gridView2.FocusedRowHandle].Name.Contains(I18N.I18N._("超级管理员"));

            // Each box mirrors whether its enum value is in the list. For example, a role with
            // [UserManage, PrintReport] checks only ceUserManage and cePrintReport.
            ceUserManage.Checked = permission.Contains(PermissionEnum.UserManage);
            ceSystemSetting.Checked = permission.Contains(PermissionEnum.SystemSetting);
            ceExportData.Checked = permission.Contains(PermissionEnum.ExportData);
            ceCreatePatient.Checked = permission.Contains(PermissionEnum.CreatePatient);
            ceEditPatient.Checked = permission.Contains(PermissionEnum.EditPatient);
            ceDeletePatient.Checked = permission.Contains(PermissionEnum.DeletePatient);
            cePrintReport.Checked = permission.Contains(PermissionEnum.PrintReport);
            // From here on, check box changes count as user edits to the focused role.
            isSelectChanged = false;
        }

        private void btnCreateRole_Click(object sender, EventArgs e)
        {
            // Saves pending check box edits first. roleList is replaced by fresh store data below,
            // and any unsaved changes in it would be lost.
            DoSubmit();
            using (FrmAddRoles frm = new FrmAddRoles())
            {
                if (frm.ShowDialog() == DialogResult.Yes)
                {
                    //刷新角色列表
                    var roleResult = RolesLocalService.GetRoles();
                    if (!roleResult.Success)
                    {
                        XtraMessageBox.Show(I18N.I18N._(roleResult.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    roleList = roleResult.ResultInfo;
                    gridRoles.DataSource = GetDisplayRoles(roleList);
                    // The focus may stay on row 0, which raises no FocusedRowChanged, so
                    // SetCheckEdits is called directly.
                    gridView2.FocusedRowHandle = roleList.Count > 0 ? 0 : -1;
                    SetCheckEdits();
                }
            }
        }

        private void btnUserSubmit_Click(object sender, EventArgs e)
        {
            DoSubmit();
            // The form closes even when DoSubmit has shown an error for some roles.
            this.Close();
        }

        private void btnPermissionSubmit_Click(object sender, EventArgs e)
        {
            DoSubmit();
            this.Close();
        }

        private void DoSubmit()
        {
            // With no roles loaded there is nothing to save, and the store is not contacted.
            if (this.roleList != null && this.roleList.Count() > 0)
            {
                // Stored roles are reloaded so that each update is applied to a store object, not
                // to the working copy.
                var roleResult = RolesLocalService.GetRoles();
                if (!roleResult.Success)
                {
                    XtraMessageBox.Show(I18N.I18N._(roleResult.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                List<RolesLocalVO> roleListOld = roleResult.ResultInfo;

                for (var i = 0; i < this.roleList.Count; i++)
                {
                    // First throws if a working role's Id is missing from the reloaded list.
                    var roleInfo = roleListOld.Where(item => item.Id == this.roleList[i].Id).First();
                    roleInfo.Id = this.roleList[i].Id;
                    roleInfo.Name = this.roleList[i].Name;
                    // Assigns the working list itself, so the update carries every toggle made
                    // since the last load.
                    roleInfo.Permissions = this.roleList[i].Permissions;
                    // Every role is written, changed or not. A failed update shows its error, and
                    // the loop goes on with the next role.
                    var result = RolesLocalService.UpdateRole(roleInfo);
                    if (!result.Success)
                    {
                        XtraMessageBox.Show(I18N.I18N._(result.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// 权限选择改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PermissionCheckedChanged(object sender, EventArgs e)
        {
            if (!CheckConditions())
            {
                return;
            }
            // Drops the two-letter prefix from the control name, so ceExportData gives ExportData,
            // which Enum.Parse maps to PermissionEnum.ExportData. Control names must match enum
            // member names.
            string permission = ((CheckEdit)sender).Name.Substring(2);
            PermissionEnum perEnum = (PermissionEnum)Enum.Parse(typeof(PermissionEnum), permission);

            // Toggles by list membership, not by the box's Checked value. This stays correct only
            // because SetCheckEdits keeps the boxes and the list in sync.
            if (!roleList[gridView2.FocusedRowHandle].Permissions.Contains(perEnum))
            {
                roleList[gridView2.FocusedRowHandle].Permissions.Add(perEnum);
            }
            else
            {
                roleList[gridView2.FocusedRowHandle].Permissions.Remove(perEnum);
            }
        }

        private bool CheckConditions()
        {
            // Suppresses the events raised while SetCheckEdits writes the boxes.
            if (isSelectChanged)
            {
                return false;
            }
            else if (gridRoles.DataSource == null || gridView2.FocusedRowHandle < 0)
            {
                return false;
            }

            return true;
        }

        private List<DisplayUser> MappingList(List<UsersVO> user)
        {
            // Role names come from a fresh store read, not from roleList, so unsaved permission
            // edits play no part here. On failure the grid gets an empty list.
            var roleResult = RolesLocalService.GetRoles();
            if (!roleResult.Success)
            {
                XtraMessageBox.Show(I18N.I18N._(roleResult.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return new List<DisplayUser>();
            }
            List<RolesLocalVO> roleListInfo = roleResult.ResultInfo;

            List<DisplayUser> displayUsers = new List<DisplayUser>();
            foreach (var item in user)
            {
                // Find returns null when no role has the user's RoleId, and that null is stored in
                // RefRole.
                var role = roleListInfo.Find(p => p.Id == item.RoleId);
                item.RefRole = role;
                DisplayUser du = new DisplayUser();
                // Copies the user's properties into the display object, including the RefRole just
                // set, which the role column binds through RefRole.Name.
                ObjectAssignment(item, du);
                // Each row shows the delete image in the Icon column; gridView1_MouseDown treats a
                // click on it as a delete.
                du.Icon = Resources.删除1;
                displayUsers.Add(du);
            }
            return displayUsers;
        }

        //轻量级解决方案
        /// <summary>
        /// 对象赋值
        /// <typeparam name="T">T 类型</typeparam>
        /// <typeparam name="U">U 类型</typeparam>
        /// <param name="sourceObj">被复制值的对象</param>
        /// <param name="targetObj">复制值的对象</param>
        public static void ObjectAssignment<T, U>(T sourceObj, U targetObj) where T : class where U : class
        {
            // Walks the public properties of T by reflection. Each value read from sourceObj is
            // written to targetObj through the same PropertyInfo.
            Type sourceType = typeof(T);
            Type targetType = typeof(U);
            PropertyInfo[] sourceProperties = sourceType.GetProperties();
            PropertyInfo[] targetProperties = targetType.GetProperties();

            foreach (PropertyInfo property in sourceProperties)
            {
                if (targetProperties.Where(i => i.Name == property.Name) != null)
                {
                    // Exceptions from reading or writing are swallowed, so a property that fails
                    // keeps its previous value on the target and the loop continues.
                    try
                    {
                        object value = property.GetValue(sourceObj, null);
                        property.SetValue(targetObj, value, null);
                    }
                    catch(Exception e)
                    {

                    }
                }
            }
        }

        private void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // Setting the menu to null means no context menu opens on the user grid.
            e.Menu = null;
        }

        private void FrmUserManage_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 删除角色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView2_MouseDown(object sender, MouseEventArgs e)
        {
            // Control.MouseButtons reads the buttons held at that moment, so right-button presses
            // are ignored along with an unbound or unfocused grid.
            if (Control.MouseButtons == MouseButtons.Right || gridRoles.DataSource == null || gridView2.FocusedRowHandle < 0)
            {
                return;
            }

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = (sender as DevExpress.XtraGrid.Views.Grid.GridView).CalcHitInfo(new Point(e.X, e.Y));
            // A null column means the press was not over a cell, for example on empty grid space.
            if (hitInfo.Column == null)
            {
                return;
            }

            // Visible index 2 is the role icon column showing the delete image. Only single
            // presses count, so a double click does not ask twice.
            if (hitInfo.Column.VisibleIndex == 2 && e.Clicks == 1)
            {
                var roleResult = RolesLocalService.GetRoles();
                if (!roleResult.Success)
                {
                    XtraMessageBox.Show(I18N.I18N._(roleResult.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Indexes fresh store data by the clicked row handle, which relies on the store
                // returning roles in the order the grid shows them.
                var role = roleResult.ResultInfo[hitInfo.RowHandle];

                var users = UsersService.GetUsers().ResultInfo;

                // Deletion is refused as soon as any user has this role's Id as its RoleId.
                foreach (UsersVO item in users)
                {
                    if (item.RoleId == role.Id)
                    {
                        XtraMessageBox.Show(I18N.I18N._("当前角色已有用户绑定，无法删除！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                if(XtraMessageBox.Show(I18N.I18N._("确认删除选中信息吗?"), I18N.I18N._("提示"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // A store failure ends the handler before the grid is refreshed, so the grid
                    // keeps showing the role.
                    var delResult = RolesLocalService.DeleteRole(role.Id);
                    if (!delResult.Success)
                    {
                        XtraMessageBox.Show(I18N.I18N._(delResult.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    //刷新角色列表
                    var refreshResult = RolesLocalService.GetRoles();
                    if (!refreshResult.Success)
                    {
                        XtraMessageBox.Show(I18N.I18N._(refreshResult.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    roleList = refreshResult.ResultInfo;
                    gridRoles.DataSource = GetDisplayRoles(roleList);
                    // After the delete, focus goes to the first row, or to none if the list is
                    // empty. The check boxes are reloaded directly for the same reason as in
                    // btnCreateRole_Click.
                    gridView2.FocusedRowHandle = roleList.Count > 0 ? 0 : -1;
                    SetCheckEdits();
                }
            }
        }
        
        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.Right || gridUsers.DataSource == null || gridView1.FocusedRowHandle < 0)
            {
                return;
            }

            // Clicks outside any data row or column are ignored.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = (sender as DevExpress.XtraGrid.Views.Grid.GridView).CalcHitInfo(new Point(e.X, e.Y));
            if (hitInfo.Column == null || hitInfo.RowHandle < 0)
            {
                return;
            }

            // Visible index 4 is colIcon, the user row's delete image.
            if (hitInfo.Column.VisibleIndex == 4 && e.Clicks == 1)
            {
                if (XtraMessageBox.Show(I18N.I18N._("确认删除选中信息吗?"), I18N.I18N._("提示"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // The Id comes from the bound userList, and the user is then looked up again
                    // by that Id in fresh store data rather than by position.
                    string tempId = userList[gridView1.GetDataSourceRowIndex(hitInfo.RowHandle)].Id;
                    var users = UsersService.GetUsers().ResultInfo ?? new List<UsersVO>();
                    var user = users.Where(i => i.Id == tempId).FirstOrDefault();
                    var currentUser = config.CurrentUser;
                    // The signed-in user (config.CurrentUser; null when the account has no local user)
                    // can never be deleted from here.
                    if (user.Id == currentUser?.Id)
                    {
                        XtraMessageBox.Show(I18N.I18N._("不能删除当前用户！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // The grid is reloaded from the store right after the delete call.
                    UsersService.DeleteUser(user.Id);
                    userList = UsersService.GetUsers().ResultInfo;
                    gridUsers.DataSource = MappingList(userList);
                }
            }
        }

        private void tabControlUser_Selecting(object sender, DevExpress.XtraTab.TabPageCancelEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.Right)
            {
                e.Cancel = true;
            }
        }

        private List<DisplayRole> GetDisplayRoles(List<RolesLocalVO> roleList)
        {
            // Null or empty input gives an empty list, so the grid is bound to an empty source,
            // never to null.
            List<DisplayRole> diaPlayRoleList = new List<DisplayRole>();
            if (roleList == null || roleList.Count() < 1)
            {
                return diaPlayRoleList;
            }

            foreach (var item in roleList)
            {
                // Rows are built in roleList's order. Row handles in the role grid depend on this
                // to index roleList.
                DisplayRole dr = new DisplayRole()
                {
                    Id = item.Id,
                    Name = item.Name,
                    Icon = Resources.删除1,
                };
                diaPlayRoleList.Add(dr);
            }

            return diaPlayRoleList;
        }
    }
}
