/*
 * Handles the Face tab of the measurement-method form. Export copies every top-level file from
 * MethodBasicInfo.XMLFileParentFullPath into an XML subfolder of an empty folder the user picks.
 * Methods, items and points each get add, edit and delete handlers. Add and edit disable the base
 * controls, switch the matching panel and bind an edit control. Deletes remove the record through
 * its service and from the shared lists on MeasurementMethodHelper.Instance, then rebind the grid
 * with the CEPH-type entries. Focus changes load the selected row into the read-only detail
 * controls, and canSelectFace can block tab switching.
 */
#region

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.I18N;
using QuanoVio.CephNex.Service;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephPro.MethodDataSet;
using QuanoVio.CephNex.Common;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.Entity.UserCenter;

#endregion

namespace QuanoVio.CephPro.MeasurementMethods
{
    /// <summary>
    ///     测量方法库
    /// </summary>
    public partial class FrmMeasurementMethod : XtraForm
    {
        #region Event Handlers

        /// <summary>
        ///     导出方法库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            //新建一个文件夹浏览器
            var folderDialog = new FolderBrowserDialog();
            // Nothing happens unless the user confirms the dialog with OK.
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                var path = folderDialog.SelectedPath;
                var diInfo = new DirectoryInfo(path);
                // The folder must be empty because FileInfo.CopyTo without the overwrite flag
                // throws when the target file already exists. The Exists check comes first, so the
                // GetFiles and GetDirectories calls run only on a folder that is really there.
                if (Directory.Exists(path) && (diInfo.GetFiles().Length > 0 || diInfo.GetDirectories().Length > 0))
                {
                    XtraMessageBox.Show(I18N.I18N._("请选择一个空的文件夹"), I18N.I18N._("提示"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                    return;
                }
                // This stays false unless every step in the try block finishes, so the success
                // message and the error message never both appear.
                var result = false;
                try
                {
                    // The XML subfolder has to exist before the copy loop, because CopyTo does not
                    // create missing directories.
                    if (!Directory.Exists(path + "\\XML"))
                    {
                        Directory.CreateDirectory(path + "\\XML");
                    }
                    // An Images subfolder is created next to XML in the chosen folder.
                    var dir = Path.Combine(path, "Images");
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    // GetFiles returns only the files directly in the source folder. Subfolders of
                    // the method-library directory are not exported.
                    var di = new DirectoryInfo(MethodBasicInfo.XMLFileParentFullPath);
                    // If one copy throws, the loop stops and control jumps to the catch block.
                    // Files copied before the failure stay in the target folder.
                    foreach (var file in di.GetFiles())
                        file.CopyTo(path + @"\XML\" + file.Name);
                    result = true;
                }
                catch (Exception ex)
                {
                    // ex.ToString() adds the exception type, message and stack trace to the
                    // localized failure text.
                    XtraMessageBox.Show(I18N.I18N._("导出失败") + ex.ToString(), I18N.I18N._("提示"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                }
                if (result)
                {
                    XtraMessageBox.Show(I18N.I18N._("导出成功"), I18N.I18N._("提示"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                }
            }
        }

        //----------------------------------------------------------------测量方法操作


        #region 测量方法库操作

        /// <summary>
        ///     添加方法按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddMethodsFace_Click(object sender, EventArgs e)
        {
            // The handler returns without changing the form when the edit-permission check fails.
            if (!UserCenterHelper.Instance.CheckJurisdiction(JurisdictionEnum.XTGL_MEASUREMENT_METHOD_EDIT, true))
            {
                return;
            }
            // The same three-step sequence appears in the edit handler: disable the base controls,
            // switch the method panel, then bind the edit control.
            SetBaseControlEnabledFace(false);
            SetMethodPanelFace(false);
            // Null is passed because there is no existing method yet, whereas the edit handler
            // passes the focused MethodVO.
            methodEditControlFace.BindItemsToControls(null);
        }

        /// <summary>
        ///     编辑方法按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditMethodsFace_Click(object sender, EventArgs e)
        {
            // The as-cast yields null when the focused row is not a MethodVO, and then the handler
            // does nothing.
            var methodvo = viewMeasurementMethodFace.GetRow(viewMeasurementMethodFace.FocusedRowHandle) as MethodVO;
            if (methodvo != null)
            {
                // Built-in methods are rejected before any controls are disabled, so the form
                // stays in its normal state.
                if (methodvo.IsBuildIn)
                {
                    XtraMessageBox.Show(I18N.I18N._("不可编辑内置方法"), I18N.I18N._("提示"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                    return;
                }
                SetBaseControlEnabledFace(false);
                SetMethodPanelFace(false);
                methodEditControlFace.BindItemsToControls(methodvo);
            }
        }

        /// <summary>
        ///     删除方法按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteMethodsFace_Click(object sender, EventArgs e)
        {
            var method = viewMeasurementMethodFace.GetRow(viewMeasurementMethodFace.FocusedRowHandle) as MethodVO;
            if (method != null)
            {
                if (method.IsBuildIn)
                {
                    XtraMessageBox.Show(I18N.I18N._("不可删除内置方法"), I18N.I18N._("提示"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                    return;
                }
                // Nothing is deleted unless the user answers OK.
                if (XtraMessageBox.Show(I18N.I18N._("确定删除所选方法吗？"), I18N.I18N._("提示"), MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Question) ==
                    DialogResult.OK)
                {
                    // The record is removed through the service first; the in-memory cache is
                    // cleaned up afterwards.
                    MethodService.DeleteMethod(method.Id);
                    // The cache is matched by name rather than Id. Every non-built-in CEPH method
                    // with the same NameStr is removed, not only the one with this Id.
                    MeasurementMethodHelper.Instance.CephMethods.RemoveAll(
                        i => !i.IsBuildIn && i.NameStr == method.NameStr &&
                                     i.BusinessType == IprsBusinessType.CEPH.GetHashCode());
                    // The grid is cleared and then given a new list from FindAll, so it shows the
                    // cache after the removal.
                    gridMeasurementMethodFace.DataSource = null;
                    var methods =
                        MeasurementMethodHelper.Instance.CephMethods.FindAll(
                            p => p.BusinessType == IprsBusinessType.CEPH.GetHashCode());
                    gridMeasurementMethodFace.DataSource = methods;
                    // When no CEPH methods remain, no focused-row change will refresh the detail
                    // control. It is cleared directly so it stops showing the deleted method.
                    if (!methods.Any())
                    {
                        methodNormalControlFace.ClearDataSource();
                    }
                }
            }
        }

        #endregion

        //----------------------------------------------------------------测量项目操作

        #region 测量项目操作

        /// <summary>
        ///     添加项目按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddItemsFace_Click(object sender, EventArgs e)
        {
            // Same permission gate as adding a method.
            if (!UserCenterHelper.Instance.CheckJurisdiction(JurisdictionEnum.XTGL_MEASUREMENT_METHOD_EDIT, true))
            {
                return;
            }
            SetBaseControlEnabledFace(false);
            SetItemPanelFace(false);
            // The cast to ItemVO selects the BindPointsToControls overload that takes an ItemVO
            // when passing null.
            itemEditControlFace.BindPointsToControls((ItemVO)null);
        }

        /// <summary>
        ///     编辑项目按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditItemsFace_Click(object sender, EventArgs e)
        {
            // Unlike the method and point edit handlers, this one does not reject built-in items.
            // They are bound in the alternative way below.
            var itemv = viewMeasurementItemsFace.GetRow(viewMeasurementItemsFace.FocusedRowHandle) as ItemVO;
            if (itemv != null)
            {
                SetBaseControlEnabledFace(false);
                SetItemPanelFace(false);
                // ReferCount is refreshed from ItemService.MethodCount on every edit, so the
                // decision below uses the current reference count rather than a cached one.
                itemv.ReferCount = ItemService.MethodCount(itemv.Id).ResultInfo;
                // Example: a custom item used by two methods has ReferCount 2, so it takes the
                // true branch, the same as a built-in item. Only a custom item with ReferCount 0
                // takes the plain overload.
                if (itemv.IsBuildIn || itemv.ReferCount > 0)
                {
                    itemEditControlFace.BindPointsToControls(itemv, true);
                }
                else
                {
                    itemEditControlFace.BindPointsToControls(itemv);
                }
            }
        }

        /// <summary>
        ///     删除项目按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteItemsFace_Click(object sender, EventArgs e)
        {
            var item = viewMeasurementItemsFace.GetRow(viewMeasurementItemsFace.FocusedRowHandle) as ItemVO;
            if (item != null)
            {
                if (item.IsBuildIn)
                {
                    XtraMessageBox.Show(I18N.I18N._("不可删除内置项目"), I18N.I18N._("提示"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                    return;
                }
                // The count is reloaded just before the delete check, for the same reason as in
                // the edit handler.
                item.ReferCount = ItemService.MethodCount(item.Id).ResultInfo;
                // Any reference from a method blocks deletion, and the user is told why.
                if (item.ReferCount > 0)
                {
                    XtraMessageBox.Show(I18N.I18N._("不可删除已引用的项目"), I18N.I18N._("提示"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                    return;
                }
                if (XtraMessageBox.Show(I18N.I18N._("确定删除所选项目吗？"), I18N.I18N._("提示"), MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Question) ==
                    DialogResult.OK)
                {
                    ItemService.DeleteItem(item.Id);
                    // As with methods, cache entries are matched by NameStr together with
                    // non-built-in and CEPH business type.
                    MeasurementMethodHelper.Instance.CephItems.RemoveAll(
                        i => !i.IsBuildIn && i.NameStr == item.NameStr &&
                             i.BusinessType == IprsBusinessType.CEPH.GetHashCode());
                    // The grid is rebuilt from the cache the same way as the method grid. There is
                    // no detail-control clearing when the list becomes empty.
                    gridMeasurementItemsFace.DataSource = null;
                    var items =
                        MeasurementMethodHelper.Instance.CephItems.FindAll(
                            p => p.BusinessType == IprsBusinessType.CEPH.GetHashCode());
                    gridMeasurementItemsFace.DataSource = items;
                }
            }
        }

        #endregion

        //----------------------------------------------------------------测量点操作

        #region 测量点操作

        /// <summary>
        ///     添加点按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddPointsFace_Click(object sender, EventArgs e)
        {
            if (!UserCenterHelper.Instance.CheckJurisdiction(JurisdictionEnum.XTGL_MEASUREMENT_METHOD_EDIT, true))
            {
                return;
            }
            SetBaseControlEnabledFace(false);
            SetPointPanelFace(false);
            pointsEditControlFace.BindPointsToControls(null);
        }

        /// <summary>
        ///     编辑点按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditPointsFace_Click(object sender, EventArgs e)
        {
            // Editing a point requires that it is neither built-in nor referenced. Both checks run
            // before any controls are disabled.
            var pointv = viewMeasurementPointFace.GetRow(viewMeasurementPointFace.FocusedRowHandle) as PointVO;
            if (pointv != null)
            {
                if (pointv.IsBuildIn)
                {
                    XtraMessageBox.Show(I18N.I18N._("不可编辑内置点"), I18N.I18N._("提示"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                    return;
                }
                // The reference count comes straight from PointService on each click and is not
                // stored on the PointVO.
                if (PointService.GetReferCount(pointv.Id).ResultInfo > 0)
                {
                    XtraMessageBox.Show(I18N.I18N._("不可编辑已引用点"), I18N.I18N._("提示"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                SetBaseControlEnabledFace(false);
                SetPointPanelFace(false);
                pointsEditControlFace.BindPointsToControls(pointv);
            }
        }

        /// <summary>
        ///     删除点按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeletePointsFace_Click(object sender, EventArgs e)
        {
            // Delete uses the same built-in and reference checks as edit, followed by a
            // confirmation.
            var point = viewMeasurementPointFace.GetRow(viewMeasurementPointFace.FocusedRowHandle) as PointVO;
            if (point != null)
            {
                if (point.IsBuildIn)
                {
                    XtraMessageBox.Show(I18N.I18N._("不可删除内置点"), I18N.I18N._("提示"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                    return;
                }
                if (PointService.GetReferCount(point.Id).ResultInfo > 0)
                {
                    XtraMessageBox.Show(I18N.I18N._("不可删除已引用的点"), I18N.I18N._("提示"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                    return;
                }
                if (XtraMessageBox.Show(I18N.I18N._("确定删除所选点吗？"), I18N.I18N._("提示"), MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Question) ==
                    DialogResult.OK)
                {
                    // Points are matched by Id, not by name. The cache entry is removed before the
                    // service delete, the reverse of the method and item handlers.
                    MeasurementMethodHelper.Instance.CephPoints.RemoveAll(
                        i => !i.IsBuildIn && i.Id == point.Id && i.BusinessType == IprsBusinessType.CEPH.GetHashCode());
                    // The whole PointVO is passed to the service rather than just its Id.
                    PointService.DeletePoint(point);
                    gridMeasurementPointFace.DataSource = null;
                    var points =
                        MeasurementMethodHelper.Instance.CephPoints.FindAll(
                            p => p.BusinessType == IprsBusinessType.CEPH.GetHashCode());
                    // This grid is bound to the CEPH points ordered by NameStr. The method and
                    // item grids keep the cache's list order.
                    gridMeasurementPointFace.DataSource = points.OrderBy(i => i.NameStr);
                }
            }
        }

        #endregion

        /// <summary>
        ///     判断选项卡是否可以切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xtcMainFace_Selecting(object sender, DevExpress.XtraTab.TabPageCancelEventArgs e)
        {
            // While canSelectFace is false, every tab change is cancelled and the current page
            // stays visible.
            if (!canSelectFace)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        ///     选择方法改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewMeasurementMethodFace_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Whenever the focused method row changes, the selected method is loaded into the
            // detail control.
            var methodvo = viewMeasurementMethodFace.GetRow(viewMeasurementMethodFace.FocusedRowHandle) as MethodVO;
            // The detail control is loaded only while panelMeasurementMethodFace still contains
            // methodNormalControlFace. The item and point handlers do not make this check.
            if (methodvo != null && panelMeasurementMethodFace.Controls.Contains(methodNormalControlFace))
            {
                methodNormalControlFace.LoadFocusedMethodInfo(methodvo);
            }
        }

        /// <summary>
        ///     选择项目改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewMeasurementItemsFace_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // A null focused row, for example on an empty grid, leaves the item detail control as
            // it was.
            var itemvo = viewMeasurementItemsFace.GetRow(viewMeasurementItemsFace.FocusedRowHandle) as ItemVO;
            if (itemvo != null)
            {
                itemNormalControlFace.LoadFocusedItemInfo(itemvo);
            }
        }

        /// <summary>
        ///     选择点改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewMeasurementPointFace_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Same pattern for points: only a non-null PointVO is passed to the detail control.
            var point = viewMeasurementPointFace.GetRow(viewMeasurementPointFace.FocusedRowHandle) as PointVO;
            if (point != null)
            {
                pointsNormalControlFace.LoadFocusedPointInfo(point);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     释放所有被使用过的资源。
        /// </summary>
        /// <param name="disposing">如果要释放托管资源，则为 True；否则为 False。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and is disposed only on an explicit
            // Dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class call always runs, whether or not components was null.
            base.Dispose(disposing);
        }

        #endregion
    }
}
