/*
 * Manages the edit flow for measurement methods, items and points on the platform tab and on the
 * face tab. For each of these, a panel holds either a read-only "normal" user control or an edit
 * control, and only one of them at a time. The add and edit handlers disable the base controls,
 * swap in the edit control and bind data to it. GetItemControlResult and GetPointControlResult
 * take the outcome of an edit, re-enable the controls and merge the edited object into the shared
 * MeasurementMethodHelper.Instance lists CephItems and CephPoints. They then rebind the grids and
 * swap the normal control back in. Platform grids show entries whose BusinessType is null or
 * CephPlatform, and face grids show only CephFace entries.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro;
using QuanoVio.CephPro.UserCenter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace QuanoVio.CephPro.MeasurementMethods
{
    using I18N = QuanoVio.I18N.I18N;
    public partial class FrmMeasurementMethod: XtraForm
    {

        #region 分析方法面板动态设置

        /// <summary>
        /// 设置方法管理面板（方法添加和查看公用界面）
        /// </summary>
        /// <param name="isNormal"></param>
        private void SetMethodPanelFace(bool isNormal = true)
        {
            // The panel is emptied of XtraUserControl children first, so the normal and edit
            // controls are never docked side by side.
            if (panelMeasurementMethodFace.Controls.Count > 0)
            {
                foreach (var control in panelMeasurementMethodFace.Controls)
                {
                    // Children that are not XtraUserControl are skipped, so they stay in the
                    // panel.
                    DevExpress.XtraEditors.XtraUserControl item = control as DevExpress.XtraEditors.XtraUserControl;
                    if (item != null)
                    {
                        // Docking is cleared and the control is hidden before removal, so a
                        // control that leaves the panel is not left visible or fill-docked; the
                        // chosen control is docked Fill again after being added.
                        item.Dock = DockStyle.None;
                        item.Visible = false;
                        panelMeasurementMethodFace.Controls.Remove(item);
                    }
                }
            }
            // With the default true the read-only method view is shown; with false the edit
            // control is shown.
            if (isNormal)
            {
                methodNormalControlFace.Visible = true;
                panelMeasurementMethodFace.Controls.Add(methodNormalControlFace);
                methodNormalControlFace.Dock = DockStyle.Fill;
            }
            else
            {
                methodEditControlFace.Visible = true;
                panelMeasurementMethodFace.Controls.Add(methodEditControlFace);
                methodEditControlFace.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// 在选中不同的分析方法时，读取当前分析方法的详细信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewMeasurementMethod_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // GetRow yields null when no row is focused or the row is not a MethodVO, and then
            // nothing is loaded.
            MethodVO methodInfo = viewMeasurementMethod.GetRow(viewMeasurementMethod.FocusedRowHandle) as MethodVO;
            // Details are only pushed while the normal control is in the panel, so moving focus
            // while editing does not overwrite the edit view.
            if (methodInfo != null && this.panelMeasurementMethod.Controls.Contains(this.methodNormalControl))
            {
                this.methodNormalControl.LoadFocusedMethodInfo(methodInfo);
            }

        }

        #endregion

   

     

        #region  分析项目面板动态设置

        /// <summary>
        /// 添加分析项目的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddItems_Click(object sender, EventArgs e)
        {
            // If the permission check fails, the handler returns before any UI state changes.
            if (!UserCenterHelper.Instance.CheckJurisdiction(QuanoVio.CephPro.Entity.UserCenter.JurisdictionEnum.管理分析方法与分析点, true))
            {
                return;
            }
            // Disabling must be paired with GetItemControlResult, which calls
            // SetBaseControlEnabled(true) when editing ends.
            SetBaseControlEnabled(false);
            this.SetItemPanel(false);
            // The overload without arguments is the add path; the edit handler passes the focused
            // item instead.
            this.itemEditControl.BindPointsToControls();
        }

        /// <summary>
        /// 修改分析项目的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditItems_Click(object sender, EventArgs e)
        {
            // With no focused ItemVO row the click does nothing.
            ItemVO item = viewMeasurementItems.GetRow(viewMeasurementItems.FocusedRowHandle) as ItemVO;
            if (item != null)
            {
                SetBaseControlEnabled(false);
                this.SetItemPanel(false);
                // The reference count is fetched from the service on each edit rather than taken
                // from the cached item, so the decision below uses the current count.
                item.ReferCount=ItemService.MethodCount(item.Id).ResultInfo;
                // Built-in items and items used by at least one method go through the two-argument
                // overload with true; for example, a non-built-in item with ReferCount 2 takes
                // this branch, while one with ReferCount 0 takes the default overload.
                if (item.IsBuildIn || item.ReferCount > 0)
                {
                    this.itemEditControl.BindPointsToControls(item, true);
                }
                else
                {
                    this.itemEditControl.BindPointsToControls(item);
                }
            }
        }

        /// <summary>
        /// 删除分析项目的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteItems_Click(object sender, EventArgs e)
        {
            ItemVO item = viewMeasurementItems.GetRow(viewMeasurementItems.FocusedRowHandle) as ItemVO;
            if (item != null)
            {
                // Built-in items are rejected before any service call is made.
                if (item.IsBuildIn)
                {
                    XtraMessageBox.Show(I18N._("不可删除内置项目"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The reference count is fetched again, and any count above zero blocks the delete
                // before the confirmation prompt.
                item.ReferCount = ItemService.MethodCount(item.Id).ResultInfo;
                if (item.ReferCount > 0)
                {
                    XtraMessageBox.Show(I18N._("不可删除已引用的项目"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                DialogResult dlg = XtraMessageBox.Show(I18N._("确定删除所选项目吗？"), I18N._("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dlg == DialogResult.OK)
                {
                    // The row is deleted through the service first, and then the shared cache is
                    // brought in line with it.
                    ItemService.DeleteItem(item.Id);
                    // Cached entries are matched by NameStr rather than Id, so every non-built-in
                    // platform-scope item (BusinessType null or CephPlatform) with the same name
                    // is removed.
                    MeasurementMethodHelper.Instance.CephItems.RemoveAll(i => !i.IsBuildIn && i.NameStr == item.NameStr && (!i.BusinessType.HasValue || i.BusinessType == (int)IprsBusinessType.CephPlatform));
                    // The data source is cleared before the new filtered list is assigned, so the
                    // grid fully rebinds to the new list.
                    gridMeasurementItems.DataSource = null;
                    gridMeasurementItems.DataSource = MeasurementMethodHelper.Instance.CephItems.FindAll(i => !i.BusinessType.HasValue || i.BusinessType == (int)IprsBusinessType.CephPlatform);
                }
            }
        }

        /// <summary>
        /// 回调分析项目操作
        /// </summary>
        /// <param name="isConfirm"></param>
        /// <param name="item"></param>
        private void GetItemControlResult(bool isConfirm, ItemVO item)
        {
            // The selected tab decides which controls are updated: "cephproPage" uses the platform
            // controls, and any other tab uses the face controls.
            if (tabContainer.SelectedTabPage.Name == "cephproPage")//ceph页面
            {
                SetBaseControlEnabled(true);
                if (item != null)
                {
                    // An Id found in the shared list means an existing item was edited, so it is
                    // replaced in place.
                    int selectedItemIndex = MeasurementMethodHelper.Instance.CephItems.FindIndex(i => i.Id == item.Id);
                    if (selectedItemIndex > -1)
                    {
                        MeasurementMethodHelper.Instance.CephItems[selectedItemIndex] = item;
                        var methodInfo = viewMeasurementMethod.GetRow(viewMeasurementMethod.FocusedRowHandle) as MethodVO;
                        if (methodInfo != null)
                        {
                            // The focused method's details are reloaded so that the method view
                            // shows the replaced item.
                            this.methodNormalControl.LoadFocusedMethodInfo(methodInfo);
                        }
                    }
                    else
                    {
                        // An unknown Id means a new item; the whole list is reloaded through
                        // LoadItems and then sorted by NameStr, rather than inserting the returned
                        // object.
                        MeasurementMethodHelper.Instance.LoadItems();
                        MeasurementMethodHelper.Instance.CephItems = MeasurementMethodHelper.Instance.CephItems.OrderBy(i => i.NameStr).ToList();
                    }
                }
                // Grids and focus are only refreshed on confirm; a cancel only re-enables the
                // controls and restores the normal panel.
                if (isConfirm)
                {
                    // FindAll builds a new list each time, and that list becomes the grid's data
                    // source.
                    List<ItemVO> allItems = MeasurementMethodHelper.Instance.CephItems.FindAll(p => !p.BusinessType.HasValue || p.BusinessType == (int)IprsBusinessType.CephPlatform);
                    gridMeasurementItems.DataSource = allItems;
                    gridMeasurementItems.RefreshDataSource();
                    int allItemIndex = allItems.FindIndex(i => i.Id == item.Id);
                    // If the focused row handle already equals the item's index, setting it raises
                    // no focus change, so the detail handler is called directly below. For
                    // example, an edited item at index 3 while row 3 is focused takes that path.
                    bool isSelectedRowEdit = allItemIndex == viewMeasurementItems.FocusedRowHandle;
                    viewMeasurementItems.FocusedRowHandle = allItemIndex;
                    if (isSelectedRowEdit)
                    {
                        // The handler reads the view itself and ignores its arguments, so passing
                        // nulls is enough.
                        viewMeasurementItems_FocusedRowChanged(null, null);
                    }
                    // The method control's item list is refreshed for the platform business type,
                    // so new or changed items appear there as well.
                    methodNormalControl.GetItems((int)IprsBusinessType.CephPlatform);
                }
                // The normal item view returns whether or not the edit was confirmed.
                SetItemPanel(true);
            }
            else
            {
                // This branch mirrors the platform branch but uses the face controls and grids.
                SetBaseControlEnabledFace(true);
                if (item != null)
                {
                    int selectedItemIndex = MeasurementMethodHelper.Instance.CephItems.FindIndex(i => i.Id == item.Id);
                    if (selectedItemIndex > -1)
                    {
                        MeasurementMethodHelper.Instance.CephItems[selectedItemIndex] = item;
                        var methodInfo = viewMeasurementMethodFace.GetRow(viewMeasurementMethodFace.FocusedRowHandle) as MethodVO;
                        if (methodInfo != null)
                        {
                            this.methodNormalControlFace.LoadFocusedMethodInfo(methodInfo);
                        }
                    }
                    else
                    {
                        MeasurementMethodHelper.Instance.LoadItems();
                        MeasurementMethodHelper.Instance.CephItems = MeasurementMethodHelper.Instance.CephItems.OrderBy(i => i.NameStr).ToList();
                    }
                }
                if (isConfirm)
                {
                    // Unlike the platform filter, this one matches only CephFace, so items with a
                    // null BusinessType are left out.
                    List<ItemVO> allItems = MeasurementMethodHelper.Instance.CephItems.FindAll(p => p.BusinessType == (int)IprsBusinessType.CephFace);
                    gridMeasurementItemsFace.DataSource = allItems;
                    gridMeasurementItemsFace.RefreshDataSource();
                    int allItemIndex = allItems.FindIndex(i => i.Id == item.Id);
                    bool isSelectedRowEdit = allItemIndex == viewMeasurementItemsFace.FocusedRowHandle;
                    viewMeasurementItemsFace.FocusedRowHandle = allItemIndex;
                    if (isSelectedRowEdit)
                    {
                        viewMeasurementItemsFace_FocusedRowChanged(null, null);
                    }
                    // The face method control's item list is refreshed with the CephFace business
                    // type.
                    methodNormalControlFace.GetItems((int)IprsBusinessType.CephFace);
                }
                SetItemPanelFace(true);
            }
           
        }

        /// <summary>
        /// 设置分析项目的显示界面
        /// </summary>
        /// <param name="isNormal"></param>
        private void SetItemPanel(bool isNormal = true)
        {
            // The item panel is switched with the same remove-then-add pattern as the method
            // panel, so only one of the normal and edit item controls is shown.
            if (panelMeasurementItem.Controls.Count > 0)
            {
                foreach (var control in panelMeasurementItem.Controls)
                {
                    DevExpress.XtraEditors.XtraUserControl item = control as DevExpress.XtraEditors.XtraUserControl;
                    if (item != null)
                    {
                        item.Dock = DockStyle.None;
                        item.Visible = false;
                        panelMeasurementItem.Controls.Remove(item);
                    }
                }
            }
            if (isNormal)
            {
                itemNormalControl.Visible = true;
                panelMeasurementItem.Controls.Add(itemNormalControl);
                itemNormalControl.Dock = DockStyle.Fill;
            }
            else
            {
                itemEditControl.Visible = true;
                panelMeasurementItem.Controls.Add(itemEditControl);
                itemEditControl.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// 设置分析项目的显示界面——facial
        /// </summary>
        /// <param name="isNormal"></param>
        private void SetItemPanelFace(bool isNormal = true)
        {
            // This is the same swap for the face tab's item panel, using the face variants of the
            // normal and edit controls.
            if (panelMeasurementItemFace.Controls.Count > 0)
            {
                foreach (var control in panelMeasurementItemFace.Controls)
                {
                    DevExpress.XtraEditors.XtraUserControl item = control as DevExpress.XtraEditors.XtraUserControl;
                    if (item != null)
                    {
                        item.Dock = DockStyle.None;
                        item.Visible = false;
                        panelMeasurementItemFace.Controls.Remove(item);
                    }
                }
            }
            if (isNormal)
            {
                itemNormalControlFace.Visible = true;
                panelMeasurementItemFace.Controls.Add(itemNormalControlFace);
                itemNormalControlFace.Dock = DockStyle.Fill;
            }
            else
            {
                itemEditControlFace.Visible = true;
                panelMeasurementItemFace.Controls.Add(itemEditControlFace);
                itemEditControlFace.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// 选中不同的分析项目时，显示的详细界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewMeasurementItems_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The detail control is only loaded when the focused row is an ItemVO; otherwise it
            // keeps its previous content.
            ItemVO itemInfo = viewMeasurementItems.GetRow(viewMeasurementItems.FocusedRowHandle) as ItemVO;
            if (itemInfo != null)
            {
                itemNormalControl.LoadFocusedItemInfo(itemInfo);
            }
        }

        #endregion

        #region 分析分析点的动态面板

        /// <summary>
        /// 添加分析点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddPoints_Click(object sender, EventArgs e)
        {
            // The same permission check as for adding items guards the creation of new points.
            if (!UserCenterHelper.Instance.CheckJurisdiction(QuanoVio.CephPro.Entity.UserCenter.JurisdictionEnum.管理分析方法与分析点, true))
            {
                return;
            }
            SetBaseControlEnabled(false);
            this.SetPointPanel(false);
            // With no argument the point edit control is bound for a new point.
            this.pointsEditControl.BindPointsToControls();
        }

        /// <summary>
        /// 编辑分析点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditPoints_Click(object sender, EventArgs e)
        {
            PointVO point = viewMeasurementPoint.GetRow(viewMeasurementPoint.FocusedRowHandle) as PointVO;
            if (point != null)
            {
                // Unlike items, built-in points are not opened read-only; editing is refused
                // outright with a message.
                if (point.IsBuildIn)
                {
                    XtraMessageBox.Show(I18N._("不可编辑内置点"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The point's reference count is fetched from the service, and any positive count
                // blocks editing.
                int referCount = PointService.GetReferCount(point.Id).ResultInfo;
                if (referCount > 0)
                {
                    XtraMessageBox.Show(I18N._("不可编辑已引用点"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                SetBaseControlEnabled(false);
                this.SetPointPanel(false);
                this.pointsEditControl.BindPointsToControls(point);
            }
        }

        /// <summary>
        /// 删除分析点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeletePoints_Click(object sender, EventArgs e)
        {
            PointVO point = viewMeasurementPoint.GetRow(viewMeasurementPoint.FocusedRowHandle) as PointVO;
            if (point != null)
            {
                if (point.IsBuildIn)
                {
                    XtraMessageBox.Show(I18N._("不可删除内置点"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The reference count is checked again here, so referenced points cannot be
                // deleted.
                int referCount = PointService.GetReferCount(point.Id).ResultInfo;
                if (referCount > 0)
                {
                    XtraMessageBox.Show(I18N._("不可删除已引用的点"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                DialogResult dlg = XtraMessageBox.Show(I18N._("确定删除所选点吗？"), I18N._("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dlg == DialogResult.OK)
                {
                    // The cache entry is removed by Id, and only if it is non-built-in and in
                    // platform scope, before the service deletes the point.
                    MeasurementMethodHelper.Instance.CephPoints.RemoveAll(i => !i.IsBuildIn && i.Id == point.Id && (!i.BusinessType.HasValue || i.BusinessType == (int)IprsBusinessType.CephPlatform));
                    PointService.DeletePoint(point);
                    gridMeasurementPoint.DataSource = null;
                    // The grid is rebound to the filtered platform points sorted by NameStr; the
                    // data source is cleared first so the grid rebinds.
                    gridMeasurementPoint.DataSource = MeasurementMethodHelper.Instance.CephPoints.FindAll(i => !i.BusinessType.HasValue || i.BusinessType == (int)IprsBusinessType.CephPlatform).OrderBy(i => i.NameStr);
                   
                }
            }
        }

        /// <summary>
        /// 添加分析点操作回调
        /// </summary>
        /// <param name="isConfirm"></param>
        /// <param name="point"></param>
        private void GetPointControlResult(bool isConfirm, PointVO point)
        {
            // The tab chooses platform or face controls, in the same way as GetItemControlResult.
            if (tabContainer.SelectedTabPage.Name == "cephproPage")//ceph页面
            {
                SetBaseControlEnabled(true);
                // A point already in the shared list is replaced by Id, and the items grid is
                // rebound after it.
                if (point != null)//修改点
                {
                    int selectedPointIndex = MeasurementMethodHelper.Instance.CephPoints.FindIndex(i => i.Id == point.Id);
                    if (selectedPointIndex > -1)
                    {
                        MeasurementMethodHelper.Instance.CephPoints[selectedPointIndex] = point;
                        List<ItemVO> allItems = MeasurementMethodHelper.Instance.CephItems.FindAll(p => !p.BusinessType.HasValue || p.BusinessType == (int)IprsBusinessType.CephPlatform);
                        gridMeasurementItems.DataSource = allItems;
                        gridMeasurementItems.RefreshDataSource();
                    }
                    else
                    {
                        // A new point is appended and the list is replaced by a copy sorted by
                        // NameStr, so the grid built below lists points in name order.
                        MeasurementMethodHelper.Instance.CephPoints.Add(point);
                        List<PointVO> temppoints = MeasurementMethodHelper.Instance.CephPoints.OrderBy(i => i.NameStr).ToList();
                        MeasurementMethodHelper.Instance.CephPoints = temppoints;
                    }
                }
                if (isConfirm)
                {
                    List<PointVO> allPoints = MeasurementMethodHelper.Instance.CephPoints.FindAll(p => !p.BusinessType.HasValue || p.BusinessType == (int)IprsBusinessType.CephPlatform);
                    // Clearing the data source before assigning the new list makes the grid rebind
                    // even if the list contents look the same.
                    gridMeasurementPoint.DataSource = null;
                    gridMeasurementPoint.DataSource = allPoints;
                    gridMeasurementPoint.RefreshDataSource();
                    int selectedPointIndex = allPoints.FindIndex(i => i.Id == point.Id);
                    bool isSelectedRowEdit = selectedPointIndex == viewMeasurementItems.FocusedRowHandle;
                    // Focus is moved to the point's position in the filtered list just bound.
                    viewMeasurementPoint.FocusedRowHandle = selectedPointIndex;
                    if (isSelectedRowEdit)
                    {
                        // The detail handler is called directly when the focus row did not change.
                        viewMeasurementPoint_FocusedRowChanged(null, null);
                    }
                    // When the grid has rows, the detail control is also loaded explicitly with
                    // the focused point.
                    if (viewMeasurementPoint.RowCount > 0)
                    {
                        pointsNormalControl.LoadFocusedPointInfo(viewMeasurementPoint.GetRow(viewMeasurementPoint.FocusedRowHandle) as PointVO);
                    }
                }
                // The normal point view is restored in every case, whether confirmed or cancelled.
                SetPointPanel(true);
            }
            else
            {
                // The face branch mirrors the platform one, with points and items filtered
                // strictly to CephFace.
                SetBaseControlEnabledFace(true);
                if (point != null)//修改点
                {
                    int selectedPointIndex = MeasurementMethodHelper.Instance.CephPoints.FindIndex(i => i.Id == point.Id);
                    if (selectedPointIndex > -1)
                    {
                        MeasurementMethodHelper.Instance.CephPoints[selectedPointIndex] = point;
                        List<ItemVO> allItems = MeasurementMethodHelper.Instance.CephItems.FindAll(p => p.BusinessType == (int)IprsBusinessType.CephFace);
                        gridMeasurementItemsFace.DataSource = allItems;
                        gridMeasurementItemsFace.RefreshDataSource();
                    }
                    else
                    {
                        MeasurementMethodHelper.Instance.CephPoints.Add(point);
                        List<PointVO> temppoints = MeasurementMethodHelper.Instance.CephPoints.OrderBy(i => i.NameStr).ToList();
                        MeasurementMethodHelper.Instance.CephPoints = temppoints;
                    }
                }
                if (isConfirm)
                {
                    List<PointVO> allPoints = MeasurementMethodHelper.Instance.CephPoints.FindAll(p => p.BusinessType == (int)IprsBusinessType.CephFace);
                    gridMeasurementPointFace.DataSource = null;
                    gridMeasurementPointFace.DataSource = allPoints;
                    gridMeasurementPointFace.RefreshDataSource();
                    int selectedPointIndex = allPoints.FindIndex(i => i.Id == point.Id);
                    bool isSelectedRowEdit = selectedPointIndex == viewMeasurementItemsFace.FocusedRowHandle;
                    // Focus moves to the point's index in the face point grid.
                    viewMeasurementPointFace.FocusedRowHandle = selectedPointIndex;
                    if (isSelectedRowEdit)
                    {
                        viewMeasurementPointFace_FocusedRowChanged(null, null);
                    }
                    if (viewMeasurementPointFace.RowCount > 0)
                    {
                        // The face detail control is loaded with the focused point when the grid
                        // is not empty.
                        pointsNormalControlFace.LoadFocusedPointInfo(viewMeasurementPointFace.GetRow(viewMeasurementPointFace.FocusedRowHandle) as PointVO);
                    }
                }
                // The face point panel goes back to its normal view.
                SetPointPanelFace(true);
            }
        }

        /// <summary>
        /// 设置分析点的显示界面
        /// </summary>
        /// <param name="isNormal"></param>
        private void SetPointPanel(bool isNormal = true)
        {
            // The point panel uses the same swap as the other panels, so the normal and edit point
            // controls are never shown together.
            if (this.panelMeasurementPoint.Controls.Count > 0)
            {
                foreach (var control in this.panelMeasurementPoint.Controls)
                {
                    DevExpress.XtraEditors.XtraUserControl item = control as DevExpress.XtraEditors.XtraUserControl;
                    if (item != null)
                    {
                        item.Dock = DockStyle.None;
                        item.Visible = false;
                        this.panelMeasurementPoint.Controls.Remove(item);
                    }
                }
            }
            // With the default true, pointsNormalControl fills the panel; with false,
            // pointsEditControl does.
            if (isNormal)
            {
                pointsNormalControl.Visible = true;
                this.panelMeasurementPoint.Controls.Add(pointsNormalControl);
                pointsNormalControl.Dock = DockStyle.Fill;
            }
            else
            {
                pointsEditControl.Visible = true;
                this.panelMeasurementPoint.Controls.Add(pointsEditControl);
                pointsEditControl.Dock = DockStyle.Fill;
            }
        }

        #endregion
    }
}
