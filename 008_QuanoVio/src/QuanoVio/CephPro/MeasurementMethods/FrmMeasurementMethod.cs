/*
 * A form for managing custom measurement methods, items and points, in two parallel sets of tabs:
 * one for 2D scan data (business type 口扫2D, or no business type) and one for face data (面像). Each
 * set pairs a browse control with an edit control, and the form swaps them in a shared panel,
 * disabling the surrounding controls while editing. Data comes from the MeasurementMethodHelper
 * singleton: each Get* method asks it to load, then binds a filtered copy of its cached list to a
 * grid. Edit controls report back through ControlReturnEventArgs callbacks, which write the result
 * into the cache, rebind the grid, refocus the row and restore browse mode.
 */
#region Using Directives

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

using QuanoVio.I18N;

using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.UserCenter;

using QuanoVio.Utility;

using MessageCenter;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

#endregion Using Directives

namespace QuanoVio.CephPro.MeasurementMethods
{
    /// <summary>
    /// 测量方法
    /// </summary>
    public partial class FrmMeasurementMethod : XtraForm
    {
        /// <summary>
        /// 总容器
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Browse and edit controls for the 2D tab; only one of each pair sits in
        /// panelMeasurementMethod at a time, chosen by SetMethodPanel.
        /// </summary>
        private MeasurementMethodNormalControl methodNormalControl = new MeasurementMethodNormalControl(false);
        private MeasurementMethodEditControl methodEditControl = new MeasurementMethodEditControl(true);

        private MeasurementItemNormalControl itemNormalControl = new MeasurementItemNormalControl();
        private MeasurementItemEditControl itemEditControl = new MeasurementItemEditControl(true);

        private MeasurementPointsNormalControl pointsNormalControl = new MeasurementPointsNormalControl();
        private MeasurementPointsEditControl pointsEditControl = new MeasurementPointsEditControl(true);

        private bool canSelect = true;
        MeasurementCurveTemplate curveTemplateControl = new MeasurementCurveTemplate();
        /// <summary>
        /// The same control set for the face tab. The constructor flags differ from the 2D set, and
        /// both sets share the same return callbacks, so the callbacks choose their branch from the
        /// selected tab.
        /// </summary>
        private MeasurementMethodNormalControl methodNormalControlFace = new MeasurementMethodNormalControl(true);
        private MeasurementMethodEditControl methodEditControlFace = new MeasurementMethodEditControl(false);
        private MeasurementItemNormalControl itemNormalControlFace = new MeasurementItemNormalControl();
        private MeasurementItemEditControl itemEditControlFace = new MeasurementItemEditControl(false);

        private MeasurementPointsNormalControl pointsNormalControlFace = new MeasurementPointsNormalControl();
        private MeasurementPointsEditControl pointsEditControlFace = new MeasurementPointsEditControl(false);
        private bool canSelectFace = true;

        /// <summary>
        /// The callbacks are wired before any panel is built or data is loaded, so an edit control
        /// never exists without a return handler.
        /// </summary>
        public FrmMeasurementMethod()
        {
            InitializeComponent();
            DesignerI18N();

            methodEditControl.ControlReturnEventArgs = GetMethodControlResult;
            itemEditControl.ControlReturnEventArgs = GetItemControlResult;
            pointsEditControl.ControlReturnEventArgs = GetPointControlResult;
            curveTemplateControl.ControlReturnEventArgs = CloseEventArgs;
            methodEditControlFace.ControlReturnEventArgs = GetMethodControlResult;
            itemEditControlFace.ControlReturnEventArgs = GetItemControlResult;
            pointsEditControlFace.ControlReturnEventArgs = GetPointControlResult;


            // The panel setters use their default browse state, so each tab opens with its normal
            // control docked.
            SetMethodPanel();
            SetItemPanel();
            SetPointPanel();

            SetMethodPanelFace();
            SetItemPanelFace();
            SetPointPanelFace();

            // The curve template has a single fixed panel and is never swapped, so it is added and
            // docked once here.
            panelCurveTemplate.Controls.Add(curveTemplateControl);
            curveTemplateControl.Dock = DockStyle.Fill;

            // Each Get* call triggers its own helper Load* call, so the face calls below load the
            // same lists a second time before filtering them.
            GetPoints();
            GetItems();
            GetMethods();

            GetPointsFace();
            GetItemsFace();
            GetMethodsFace();
        }
        /// <summary>
        /// 后台词条处理
        /// </summary>
        private void DesignerI18N()
        {
            //1.测量方法

            xtpMeasurementMethod.Text = I18N.I18N._("测量方法");
            // Tooltips and tab captions are translated at runtime through I18N._, which takes the
            // Chinese source text as its key.
            btnExportAll.ToolTip = I18N.I18N._("导出全部测量方法");
            btnExportSingle.ToolTip = I18N.I18N._("导出单个测量方法");
            //btnDeleteMethods
            btnDeleteMethods.ToolTip = I18N.I18N._("删除方法");
            //btnEditMethods
            btnEditMethods.ToolTip = I18N.I18N._("编辑方法");
            //btnAddMethods
            btnAddMethods.ToolTip = I18N.I18N._("添加方法");

            //btnImportMethods
            btnImportMethods.ToolTip = I18N.I18N._("导入测量方法");
            //2.测量项目
            xtpMeasurementItems.Text = I18N.I18N._("测量项目");
            //btnDeleteItems
            btnDeleteItems.ToolTip = I18N.I18N._("删除项目");
            //btnEditItems
            btnEditItems.ToolTip = I18N.I18N._("编辑项目");
            //btnAddItems
            btnAddItems.ToolTip = I18N.I18N._("添加项目");
            //3.测量点
            xtpMeasurementPoints.Text = I18N.I18N._("测量点");
            //btnDeletePoints
            btnDeletePoints.ToolTip = I18N.I18N._("删除点");
            //btnEditPoints
            btnEditPoints.ToolTip = I18N.I18N._("编辑点");
            //btnAddPoints
            btnAddPoints.ToolTip = I18N.I18N._("添加点");



            // Both file dialogs accept only .json files, with the translated description placed in
            // front of the pattern.
            saveFileDialog1.Filter = $"{I18N.I18N._("数据文件")}（*.json）|*.json";
            openFileDialog1.Filter = $"{I18N.I18N._("数据文件")}（*.json）|*.json";
            // The window title is set last, after the 2D tab's strings; the face tab's strings
            // follow.
            Text = I18N.I18N._("自定义测量方法");


            //面像
            // xtpMeasurementMethodFace
            this.xtpMeasurementMethodFace.Text = I18N.I18N._("测量方法");
            // btnDeleteMethodsFace
            this.btnDeleteMethodsFace.ToolTip = I18N.I18N._("删除方法");
            // btnEditMethodsFace
            this.btnEditMethodsFace.ToolTip = I18N.I18N._("编辑方法");
            // btnAddMethodsFace
            this.btnAddMethodsFace.ToolTip = I18N.I18N._("添加方法");

            // xtpMeasurementItemsFace
            this.xtpMeasurementItemsFace.Text = I18N.I18N._("测量项目");

            // btnDeleteItemsFace
            this.btnDeleteItemsFace.ToolTip = I18N.I18N._("删除项目");
            // btnEditItemsFace
            this.btnEditItemsFace.ToolTip = I18N.I18N._("编辑项目");
            // btnAddItemsFace
            this.btnAddItemsFace.ToolTip = I18N.I18N._("添加项目");


            // xtpMeasurementPointsFace
            this.xtpMeasurementPointsFace.Text = I18N.I18N._("测量点");

            // btnDeletePointsFace
            this.btnDeletePointsFace.ToolTip = I18N.I18N._("删除点");
            // btnEditPointsFace
            this.btnEditPointsFace.ToolTip = I18N.I18N._("编辑点");
            // btnAddPointsFace
            this.btnAddPointsFace.ToolTip = I18N.I18N._("添加点");

        }

        /// <summary>
        /// 获取所有方法
        /// </summary>
        public void GetMethods()
        {

            // The helper reloads its cache first, so the grid shows the current stored methods
            // rather than whatever was cached before.
            MeasurementMethodHelper.Instance.LoadMethods();

            // The binding is cleared before the new list is assigned, so the grid drops the old
            // rows and binds the fresh filtered list.
            gridMeasurementMethod.DataSource = null;
            List<MethodVO> list = MeasurementMethodHelper.Instance.CephMethods;
            // Rows with a null BusinessType count as 2D, so entries with no business type appear
            // on this tab and never on the face tab. Each value is compared with the hash code of
            // the enum member.
            gridMeasurementMethod.DataSource = list.FindAll(p => p.BusinessType == IprsBusinessType.口扫2D.GetHashCode() || p.BusinessType == null);
        }

        /// <summary>
        /// 获取所有项目
        /// </summary>
        public void GetItems()
        {

            // Same load, clear and filter sequence as GetMethods, applied to the item cache and
            // the item grid.
            MeasurementMethodHelper.Instance.LoadItems();
            gridMeasurementItems.DataSource = null;
            List<ItemVO> list= MeasurementMethodHelper.Instance.CephItems;
            gridMeasurementItems.DataSource = list.FindAll(p => p.BusinessType == IprsBusinessType.口扫2D.GetHashCode() || p.BusinessType == null);
        }

        /// <summary>
        /// 获取所有点
        /// </summary>
        public void GetPoints()
        {

            // Same sequence for points; the point grid uses the 2D filter, where null also counts
            // as 2D.
            MeasurementMethodHelper.Instance.LoadPoints();
            gridMeasurementPoint.DataSource = null;
            List<PointVO> list = MeasurementMethodHelper.Instance.CephPoints;
            gridMeasurementPoint.DataSource = list.FindAll(p => p.BusinessType == IprsBusinessType.口扫2D.GetHashCode() || p.BusinessType == null);
        }

        #region 获取所有方法、项目、点——面像


        /// <summary>
        /// 获取所有方法
        /// </summary>
        public void GetMethodsFace()
        {

            MeasurementMethodHelper.Instance.LoadMethods();

            gridMeasurementMethodFace.DataSource = null;
            List<MethodVO> list = MeasurementMethodHelper.Instance.CephMethods;
            // Unlike the 2D filter, only an exact 面像 match qualifies; rows with a null
            // BusinessType are excluded here.
            gridMeasurementMethodFace.DataSource = list.FindAll(p => p.BusinessType == IprsBusinessType.面像.GetHashCode());
        }

        /// <summary>
        /// 获取所有项目
        /// </summary>
        public void GetItemsFace()
        {

            MeasurementMethodHelper.Instance.LoadItems();
            gridMeasurementItemsFace.DataSource = null;
            List<ItemVO> list = MeasurementMethodHelper.Instance.CephItems;
            gridMeasurementItemsFace.DataSource = list.FindAll(p => p.BusinessType == IprsBusinessType.面像.GetHashCode());
        }

        /// <summary>
        /// 获取所有点
        /// </summary>
        public void GetPointsFace()
        {

            MeasurementMethodHelper.Instance.LoadPoints();
            gridMeasurementPointFace.DataSource = null;
            List<PointVO> list = MeasurementMethodHelper.Instance.CephPoints;
            gridMeasurementPointFace.DataSource = list.FindAll(p => p.BusinessType == IprsBusinessType.面像.GetHashCode());
        }
        #endregion

        /// <summary>
        /// 添加方法
        /// </summary>
        private void btnAddMethods_Click(object sender, EventArgs e)
        {
            // Adding goes ahead only when the permission check for CustomMeasurementMethod returns
            // true.
            if (UserCenterHelper.Instance.CheckJurisdiction(JurisdictionEnum.CustomMeasurementMethod, true))
            {
                SetBaseControlEnabled(false);
                SetMethodPanel(false);
                // Passing null binds an empty editor, which is the add case; the edit handler
                // passes the focused row instead.
                methodEditControl.BindItemsToControls(null);
            }
        }

        /// <summary>
        /// 编辑方法
        /// </summary>
        private void btnEditMethods_Click(object sender, EventArgs e)
        {
            // GetRow returns null when no row is focused, so both the edit and delete handlers
            // quietly do nothing with an empty grid.
            MethodVO method = viewMeasurementMethod.GetRow(viewMeasurementMethod.FocusedRowHandle) as MethodVO;
            if (method == null)
            {
                return;
            }

            // Built-in methods are blocked before the panel switches, so the form never enters
            // edit mode for them.
            if (method.IsBuildIn)
            {
                XtraMessageBox.Show(I18N.I18N._("不可编辑内置方法"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            SetBaseControlEnabled(false);
            SetMethodPanel(false);
            methodEditControl.BindItemsToControls(method);
        }

        /// <summary>
        /// 删除方法
        /// </summary>
        private void btnDeleteMethods_Click(object sender, EventArgs e)
        {
            MethodVO method = viewMeasurementMethod.GetRow(viewMeasurementMethod.FocusedRowHandle) as MethodVO;
            if (method == null)
            {
                return;
            }

            if (method.IsBuildIn)
            {
                XtraMessageBox.Show(I18N.I18N._("不可删除内置方法"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (XtraMessageBox.Show(I18N.I18N._("确定删除所选方法吗？"), I18N.I18N._("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            // The record is deleted through the service first; the cache is then pruned and the
            // grid rebound from the pruned cache.
            MethodService.DeleteMethod(method.Id);
            // The cache is pruned by name: every non-built-in entry with the same NameStr that
            // belongs to the 2D tab (2D or null type) is removed. Face methods with that name
            // remain.
            MeasurementMethodHelper.Instance.CephMethods.RemoveAll(i => !i.IsBuildIn && i.NameStr == method.NameStr
                && (i.BusinessType == IprsBusinessType.口扫2D.GetHashCode() || i.BusinessType == null));
            gridMeasurementMethod.DataSource = null;
            gridMeasurementMethod.DataSource = MeasurementMethodHelper.Instance.CephMethods.FindAll(i => i.BusinessType == IprsBusinessType.口扫2D.GetHashCode() || i.BusinessType == null);
        }

        /// <summary>
        /// 方法编辑控件返回结果
        /// </summary>
        /// <param name="isConfirm">是否确认</param>
        /// <param name="method">编辑后的方法</param>
        private void GetMethodControlResult(bool isConfirm, MethodVO method)
        {
            // Both edit controls report through this one callback, so the selected tab decides
            // which grid and panel are updated; any tab not named "cephproPage" takes the face
            // branch.
            if (tabContainer.SelectedTabPage.Name == "cephproPage")
            {
                SetBaseControlEnabled(true);
                // The cache is updated before the filter below runs, so a newly added method is
                // already in the list that gets bound.
                UpdateCachedMethod(method);

                if (isConfirm)
                {
                    List<MethodVO> list = MeasurementMethodHelper.Instance.CephMethods.FindAll(p => p.BusinessType == IprsBusinessType.口扫2D.GetHashCode() || p.BusinessType == null);
                    gridMeasurementMethod.DataSource = list;
                    gridMeasurementMethod.RefreshDataSource();
                    // The edited method is found by Id in the freshly filtered list, and that
                    // position becomes the focused row handle.
                    int index = list.FindIndex(i => i.Id == method.Id);
                    bool isSameRow = index == viewMeasurementItems.FocusedRowHandle;
                    viewMeasurementMethod.FocusedRowHandle = index;
                    // When isSameRow is true, the focused-row handler is called directly with null
                    // arguments. Setting FocusedRowHandle to the value it already has raises no
                    // FocusedRowChanged event.
                    if (isSameRow)
                    {
                        viewMeasurementMethod_FocusedRowChanged(null, null);
                    }

                    // The browse control is refreshed with whichever row ends up focused, checked
                    // by type so a missing row is skipped.
                    if (viewMeasurementMethod.GetRow(viewMeasurementMethod.FocusedRowHandle) is MethodVO focused)
                    {
                        methodNormalControl.LoadFocusedMethodInfo(focused);
                    }
                }

                // The browse panel is restored whether the edit was confirmed or cancelled, and
                // the normal control reloads its items for the 2D business type.
                SetMethodPanel(true);
                methodNormalControl.GetItems(IprsBusinessType.口扫2D.GetHashCode());
            }
            else
            {
                // Mirror of the 2D branch, using the face grid and views, the 面像 filter and the
                // face browse control.
                SetBaseControlEnabledFace(true);
                UpdateCachedMethod(method);

                if (isConfirm)
                {
                    List<MethodVO> list = MeasurementMethodHelper.Instance.CephMethods.FindAll(p => p.BusinessType == IprsBusinessType.面像.GetHashCode());
                    gridMeasurementMethodFace.DataSource = list;
                    gridMeasurementMethodFace.RefreshDataSource();
                    int index = list.FindIndex(i => i.Id == method.Id);
                    bool isSameRow = index == viewMeasurementItemsFace.FocusedRowHandle;
                    viewMeasurementMethodFace.FocusedRowHandle = index;
                    if (isSameRow)
                    {
                        viewMeasurementMethodFace_FocusedRowChanged(null, null);
                    }

                    if (viewMeasurementMethodFace.GetRow(viewMeasurementMethodFace.FocusedRowHandle) is MethodVO focused)
                    {
                        methodNormalControlFace.LoadFocusedMethodInfo(focused);
                    }
                }

                // Face browse mode is restored whether or not the edit was confirmed, and items
                // reload for the 面像 business type.
                SetMethodPanelFace(true);
                methodNormalControlFace.GetItems(IprsBusinessType.面像.GetHashCode());
            }
        }

        /// <summary>
        /// 将编辑后的方法写回缓存，新方法按名称排序
        /// </summary>
        private void UpdateCachedMethod(MethodVO method)
        {
            // A null method means nothing came back to store, so the cache is left as it is.
            if (method == null)
            {
                return;
            }

            // An existing Id is replaced in place, so its position in the list stays the same. An
            // unknown Id counts as new: it is appended and the whole list is re-sorted by NameStr
            // into a new list.
            int index = MeasurementMethodHelper.Instance.CephMethods.FindIndex(i => i.Id == method.Id);
            if (index > -1)
            {
                MeasurementMethodHelper.Instance.CephMethods[index] = method;
            }
            else
            {
                MeasurementMethodHelper.Instance.CephMethods.Add(method);
                // Example: a cache of [A (Id 1), C (Id 2)] plus a new B (Id 3): FindIndex returns
                // -1, B is appended, and ordering gives [A, B, C]. The helper then holds a new
                // list instance, not the one read earlier.
                MeasurementMethodHelper.Instance.CephMethods = MeasurementMethodHelper.Instance.CephMethods.OrderBy(i => i.NameStr).ToList();
            }
        }

        /// <summary>
        /// 切换方法面板（浏览/编辑）
        /// </summary>
        /// <param name="isNormal">是否为浏览状态</param>
        private void SetMethodPanel(bool isNormal = true)
        {
            // Any user control already docked here is undocked, hidden and detached, so the panel
            // ends up holding only the control chosen below.
            if (panelMeasurementMethod.Controls.Count > 0)
            {
                foreach (object control in panelMeasurementMethod.Controls)
                {
                    if (control is XtraUserControl userControl)
                    {
                        userControl.Dock = DockStyle.None;
                        userControl.Visible = false;
                        panelMeasurementMethod.Controls.Remove(userControl);
                    }
                }
            }

            // The default true shows the browse control; false shows the editor. The control is
            // added before Dock is set to Fill, so it fills the panel it now belongs to.
            if (isNormal)
            {
                methodNormalControl.Visible = true;
                panelMeasurementMethod.Controls.Add(methodNormalControl);
                methodNormalControl.Dock = DockStyle.Fill;
            }
            else
            {
                methodEditControl.Visible = true;
                panelMeasurementMethod.Controls.Add(methodEditControl);
                methodEditControl.Dock = DockStyle.Fill;
            }
        }
    }
}
