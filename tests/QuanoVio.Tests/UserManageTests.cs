using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.EntityVO.UserDefine;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.PatientDataControl;
using QuanoVio.CephPro.PatientDataControl.UI;
using QuanoVio.CephPro.PatientDataControl.UserManage;
using QuanoVio.CephPro.UserCenter.WebApi;
using Xunit;

namespace QuanoVio.Tests
{
    /// <summary>Part 044's users and roles (FrmUserManage and its dialogs) on a temp database, the
    /// global search against the server stand-in, and the part's screens that nothing opens yet.</summary>
    [Collection(ServerCollection.Name)]
    public class UserManageTests : LocalDatabaseTest
    {
        private readonly ServerFixture server;
        private readonly GlobalConfig config;

        public UserManageTests(ServerFixture server)
        {
            this.server = server;
            GlobalConfig.ResetGlobalConfig();
            config = GlobalConfig.GetInstance(false);
        }

        public override void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            GlobalConfig.InitUser(null);
            base.Dispose();
        }

        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);

        private static void Call(object owner, string method, params object[] args) =>
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);

        private static void Press(Form form, string button) => ((Button)form.Controls.Find(button, true)[0]).PerformClick();

        /// <summary>Acts on the next shown window that matches, from inside its modal loop.</summary>
        private static void OnDialog<T>(Action<T> act, Func<T, bool> match = null) where T : Form => ShownWindows.OnShown(act, match);

        /// <summary>Answers the next message boxes with OK, keeping what they said.</summary>
        private static void Answer(List<string> said, int times = 1) => OnDialog<Form>(box =>
        {
            said.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
            box.DialogResult = DialogResult.OK;
            if (times > 1) Answer(said, times - 1);
        }, f => f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None);

        private FrmUserManage ShownManager()
        {
            var form = new FrmUserManage(config);
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static string Role(string name, params PermissionEnum[] permissions) =>
            RolesLocalService.CreateRole(new RolesLocalVO { Name = name, Permissions = permissions.ToList() }).ResultInfo;

        private static string User(string account, string password, string roleId)
        {
            var user = new UsersVO { Account = account, RealName = account, RoleId = roleId };
            UserHelper.SetPassword(user, password);
            return UsersService.CreateUser(user).ResultInfo;
        }

        /// <summary>What the user list shows in a row: account, name and role.</summary>
        private static string[] UserRow(FrmUserManage form, int row)
        {
            var view = Field<GridView>(form, "gridView1");
            return new[] { "colID", "colName", "colRole" }.Select(c => view.GetRowCellValue(row, Field<DevExpress.XtraGrid.Columns.GridColumn>(form, c)) as string).ToArray();
        }

        [Fact]
        public void AddedUserIsSavedWithItsPasswordAndListedWithItsRoleAfterAnEmptyNameIsRefused()
        {
            Role("Doctor");
            var form = ShownManager();
            string refused = null;
            OnDialog<FrmAddUsers>(add =>
            {
                Press(add, "btnConfirm");
                refused = Field<LabelControl>(add, "lbPrompt").Text;
                Field<TextEdit>(add, "teAccount").Text = "nurse";
                Field<TextEdit>(add, "teRealName").Text = "Nurse Li";
                Field<TextEdit>(add, "tePassword").Text = Field<TextEdit>(add, "teConfirmPassword").Text = "pw1";
                Press(add, "btnConfirm");
            });

            Call(form, "btnCreateUser_Click", null, EventArgs.Empty);

            Assert.Equal(I18N.I18N._("用户名不能为空"), refused);
            Assert.Equal("Nurse Li", UsersService.CheckUser("nurse", "pw1").ResultInfo.RealName);
            Assert.Equal(new[] { "nurse", "Nurse Li", "Doctor" }, UserRow(form, 0));
        }

        [Fact]
        public void AddingAUserAsksForARoleFirstAndOpensTheNewRoleDialog()
        {
            var form = ShownManager();
            var said = new List<string>();
            Answer(said);
            var opened = false;
            OnDialog<FrmAddRoles>(add => { opened = true; Press(add, "btnCancel"); });

            Call(form, "btnCreateUser_Click", null, EventArgs.Empty);

            Assert.Equal(new[] { I18N.I18N._("请先创建角色") }, said);
            Assert.True(opened);
            Assert.Equal(1, Field<DevExpress.XtraTab.XtraTabControl>(form, "tabControlUser").SelectedTabPageIndex);
        }

        [Fact]
        public void EditedUserTakesItsNewNameAndRole()
        {
            Role("Doctor");
            var nurseRole = Role("Nurse");
            User("li", "pw", RolesLocalService.GetRoles().ResultInfo.Single(r => r.Name == "Doctor").Id);
            var form = ShownManager();
            bool edited = false;
            OnDialog<FrmEditUsers>(edit =>
            {
                Field<TextEdit>(edit, "teRealName").Text = "Li Na";
                Field<ComboBoxEdit>(edit, "cbeRole").SelectedIndex = 1;
                Press(edit, "btnConfirm");
                edited = true;
            });

            // A double-click of the mouse on the user's row.
            var grid = Field<GridControl>(form, "gridUsers").Controls.OfType<DataGridView>().Single();
            var cell = grid.GetCellDisplayRectangle(0, 0, false);
            UserMouse.Click(grid, new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2), clicks: 2);
            ShownWindows.Until(() => edited);

            var user = UsersService.CheckUser("li", "pw").ResultInfo;
            Assert.Equal("Li Na", user.RealName);
            Assert.Equal(nurseRole, user.RoleId);
            Assert.Equal(new[] { "li", "Li Na", "Nurse" }, UserRow(form, 0));
        }

        [Fact]
        public void PasswordChangesOnlyAfterTheOldOneIsGiven()
        {
            var role = Role("Doctor");
            User("wang", "old", role);
            User("li", "old", role);
            var form = ShownManager();
            // A click on the account header sorts the list, so li comes first.
            var grid = Field<GridControl>(form, "gridUsers").Controls.OfType<DataGridView>().Single();
            var header = grid.GetCellDisplayRectangle(grid.Columns["colID"].Index, -1, false);
            UserMouse.Click(grid, new Point(header.X + header.Width / 2, header.Y + header.Height / 2));
            ShownWindows.Until(() => UserRow(form, 0)[0] == "li");
            Field<GridView>(form, "gridView1").FocusedRowHandle = 0;
            string refused = null;
            OnDialog<FrmModifyPassword>(change =>
            {
                Field<TextEdit>(change, "teOldPassword").Text = "wrong";
                Field<TextEdit>(change, "teNewPassword").Text = Field<TextEdit>(change, "teConfirmPassword").Text = "new";
                Press(change, "btnConfirm");
                refused = Field<LabelControl>(change, "lbPrompt").Text;
                Field<TextEdit>(change, "teOldPassword").Text = "old";
                Press(change, "btnConfirm");
            });

            Call(form, "btnModifyPassword_Click", null, EventArgs.Empty);

            Assert.Equal(I18N.I18N._("原密码错误"), refused);
            Assert.Null(UsersService.CheckUser("li", "old").ResultInfo);
            Assert.NotNull(UsersService.CheckUser("li", "new").ResultInfo);
            Assert.NotNull(UsersService.CheckUser("wang", "old").ResultInfo);
        }

        /// <summary>A click on the delete icon of a row of the user list.</summary>
        private static void ClickDeleteIcon(FrmUserManage form, int row)
        {
            var view = Field<GridView>(form, "gridView1");
            var grid = Field<GridControl>(form, "gridUsers").Controls.OfType<DataGridView>().Single();
            var cell = grid.GetCellDisplayRectangle(grid.Columns["colIcon"].Index, row, false);
            view.FocusedRowHandle = row;
            Call(form, "gridView1_MouseDown", view, new MouseEventArgs(MouseButtons.Left, 1, grid.Left + cell.X + cell.Width / 2, grid.Top + cell.Y + cell.Height / 2, 0));
        }

        [Fact]
        public void DeletedUserLeavesTheListButTheSignedInUserStays()
        {
            var role = Role("Doctor");
            User("admin", "pw", role);
            User("li", "pw", role);
            User("wang", "pw", role);
            var form = ShownManager();
            var said = new List<string>();
            int Row(string account) => Enumerable.Range(0, UsersService.GetUsers().ResultInfo.Count).First(r => UserRow(form, r)[0] == account);
            // Signed in with an account that has no local user: any user can be deleted.
            Answer(said);
            ClickDeleteIcon(form, Row("wang"));
            GlobalConfig.InitUser(UsersService.CheckUser("admin").ResultInfo);

            Answer(said, 2);
            ClickDeleteIcon(form, Row("admin"));
            Answer(said);
            ClickDeleteIcon(form, Row("li"));

            Assert.Equal(I18N.I18N._("不能删除当前用户！"), said[2]);
            Assert.Equal("admin", UsersService.GetUsers().ResultInfo.Single().Account);
            Assert.Equal(new[] { "admin" }, Field<GridControl>(form, "gridUsers").DataSource is List<DisplayUser> shown ? shown.Select(u => u.Account) : null);
        }

        [Fact]
        public void NewRoleKeepsItsPermissionsAndAToggledOneIsSaved()
        {
            var form = ShownManager();
            OnDialog<FrmAddRoles>(add =>
            {
                Field<TextEdit>(add, "teRoleName").Text = "Assistant";
                Field<CheckEdit>(add, "ceExportData").Checked = true;
                Field<CheckEdit>(add, "cePrintReport").Checked = true;
                Press(add, "btnConfirm");
            });

            Call(form, "btnCreateRole_Click", null, EventArgs.Empty);
            Assert.True(Field<CheckEdit>(form, "ceExportData").Checked);
            Assert.False(Field<CheckEdit>(form, "ceCreatePatient").Checked);
            Field<CheckEdit>(form, "ceCreatePatient").Checked = true;
            Field<CheckEdit>(form, "ceExportData").Checked = false;
            Call(form, "btnPermissionSubmit_Click", null, EventArgs.Empty);

            var role = RolesLocalService.GetRoles().ResultInfo.Single();
            Assert.Equal("Assistant", role.Name);
            Assert.Equal(new[] { PermissionEnum.CreatePatient, PermissionEnum.PrintReport }, role.Permissions.OrderBy(p => p).ToArray());
        }

        [Fact]
        public void NewRoleWithATakenNameIsRefused()
        {
            Role("Doctor");
            string refused = null;
            OnDialog<FrmAddRoles>(add =>
            {
                Field<TextEdit>(add, "teRoleName").Text = "Doctor";
                Press(add, "btnConfirm");
                refused = Field<LabelControl>(add, "lbPrompt").Text;
                Press(add, "btnCancel");
            });

            using (var add = new FrmAddRoles())
                Assert.Equal(DialogResult.No, add.ShowDialog());

            Assert.Equal(I18N.I18N._("角色名已存在"), refused);
            Assert.Single(RolesLocalService.GetRoles().ResultInfo);
        }

        [Fact]
        public void GlobalSearchFindsLocalAndCloudPatientsByName()
        {
            GlobalVariable.CerphNexUserId = ServerFixture.UserId;
            server.UseAsGateway();
            HttpHelper.TokenExpirationTime = DateTime.MinValue;
            Assert.True(HttpHelper.Instance.LoginNew(ServerFixture.UserName, Md5Helper.Md5By32(ServerFixture.Password)).Success);
            var local = PatientService.CreatePatient(new PatientVO { Code = "S-1", PatientName = "Wang Local", Tegistrationtime = DateTime.Today }).ResultInfo;
            var cloud = Guid.NewGuid().ToString("N");
            using (var web = new System.Net.WebClient())
            {
                web.Headers[System.Net.HttpRequestHeader.Authorization] = "Bearer " + server.Token();
                web.Headers[System.Net.HttpRequestHeader.ContentType] = "application/json";
                web.UploadString(server.BaseUrl + "syncApi/CephNEXClientSyncService/SyncClientToClud", new JObject
                {
                    ["cloudAddDatas"] = new JObject
                    {
                        ["patient"] = new JArray(new JObject { ["id"] = cloud, ["code"] = "S-2", ["patient_name"] = "Wang Cloud", ["is_delete"] = 0 }).ToString(),
                        ["doctor_patient"] = new JArray(new JObject { ["id"] = "dp-" + cloud, ["patient_id"] = cloud, ["user_id"] = ServerFixture.UserId, ["is_delete"] = 0 }).ToString()
                    }
                }.ToString());
            }
            var search = new UcPatientSearch { SearchText = "Wang", ParentSize = new Size(400, 300) };
            new Form { Controls = { search } }.Show();

            search.GetSearchDatas();

            var groups = search.Controls[0].Controls.OfType<UcGridControlDisplay>().ToList();
            var patients = (List<CephNEXSeachItemVO>)groups.Single(g => g.WhetherPatient).gridControl.DataSource;
            Assert.Equal(new[] { local, cloud }, patients.Select(p => p.Id));
            Assert.Equal(new[] { "Wang Local", "Wang Cloud" }, patients.Select(p => p.Name));
            // The focused (first) row of the patient list is the chosen patient.
            Assert.Equal(local, search.ChoisePatient?.Id);
            Assert.True(groups.Single(g => g.WhetherPatient).Visible);
            Assert.False(groups.Single(g => !g.WhetherPatient).Visible);
        }

        [Fact]
        public void ScreensNothingOpensYetOpenAndClose()
        {
            var screen = new Bitmap(200, 150);
            var bounds = new Rectangle(0, 0, 200, 150);
            // The screenshot windows close when their confirm panel says No.
            foreach (Func<Form> open in new Func<Form>[] { () => new FrmFreezeScreen(screen, bounds), () => new FrmFreezeScreenPrototype(screen, bounds, new Rectangle(10, 10, 90, 160)), () => new FrmImageEditPrototype(new Bitmap(90, 160)) })
            {
                OnDialog<Form>(shot => Call(Field<FrmConfirm>(shot, "frm"), "btnCancel_Click", null, EventArgs.Empty), f => f is FrmFreezeScreen || f is FrmFreezeScreenPrototype);
                using (var form = open())
                    Assert.Equal(DialogResult.No, form.ShowDialog());
            }
            foreach (Func<Form> open in new Func<Form>[] { () => new FrmHolderOrder(), () => new FrmPatientCorrection(), () => new FrmSupplementaryMouth(), () => new TransferProcessForm() })
            {
                using (var form = open())
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.True(form.Visible);
                    if (form is TransferProcessForm transfer) transfer.Finished(); else form.Close();
                    Assert.False(form.Visible);
                }
            }
        }
    }
}
