/*
 * Lets the user import and export custom cephalometric measurement methods, items and points as
 * JSON, and switches the form's panels and controls between viewing and editing. Import runs in a
 * fixed order: points, then items, then methods, then a pass that repoints method references.
 * Between stages it reloads the helper caches, so each stage's relations resolve against what the
 * previous stage stored. A single coverResult value carries the user's overwrite choice across all
 * three stages, so a choice made on a point also governs the items and methods after it. Single
 * export gathers one method with its items, their points and the parents of computed points.
 * Export-all dumps every method, item, point and relation of the ceph business type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Newtonsoft.Json;
using QuanoVio.CephNex.Service;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.MeasurementMethods;

namespace QuanoVio.CephPro.MeasurementMethods
{
    public partial class FrmMeasurementMethod : XtraForm
    {
        #region 测量方法面先设置

        /// <summary>
        /// Swaps the face point panel between its view control and its edit control. The default
        /// (true) shows the view control.
        /// </summary>
        private void SetPointPanelFace(bool isNormal = true)
        {
            // Every XtraUserControl child is first hidden, undocked and removed, so only the
            // control chosen below stays docked in the panel.
            if (panelMeasurementPointFace.Controls.Count > 0)
            {
                foreach (var ctrl in panelMeasurementPointFace.Controls)
                {
                    var ctrlc = ctrl as XtraUserControl;
                    // Children that are not XtraUserControl are left in the panel untouched.
                    if (ctrlc == null)
                        continue;
                    ctrlc.Dock = System.Windows.Forms.DockStyle.None;
                    ctrlc.Visible = false;
                    panelMeasurementPointFace.Controls.Remove(ctrlc);
                }
            }
            // The chosen control is made visible and added before it is docked Fill, so it takes
            // the whole panel.
            if (isNormal)
            {
                pointsNormalControlFace.Visible = true;
                panelMeasurementPointFace.Controls.Add(this.pointsNormalControlFace);
                pointsNormalControlFace.Dock = System.Windows.Forms.DockStyle.Fill;
            }
            else
            {
                pointsEditControlFace.Visible = true;
                panelMeasurementPointFace.Controls.Add(this.pointsEditControlFace);
                pointsEditControlFace.Dock = System.Windows.Forms.DockStyle.Fill;
            }

        }


        /// <summary>
        /// 监听焦点的变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewMeasurementPoint_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // GetRow returns null when no row is focused or the row is not a PointVO, so the
            // detail control is loaded only for a real point.
            var row = this.viewMeasurementPoint.GetRow(this.viewMeasurementPoint.FocusedRowHandle) as PointVO;
            if (row != null)
            {
                pointsNormalControl.LoadFocusedPointInfo(row);
            }
        }

        #endregion

        /// <summary>
        /// 基本设置是否可用
        /// </summary>
        /// <param name="enabled"></param>
        private void SetBaseControlEnabled(bool enabled = true)
        {
            // False locks the method, item and point grids and hides their import, export, add,
            // edit and delete buttons. canSelect also makes xtcMain_Selecting cancel tab changes,
            // so the user cannot leave the current page until this is called with true.
            this.canSelect = enabled;
            this.gridMeasurementMethod.Enabled = enabled;
            this.btnImportMethods.Visible = enabled;
            this.btnAddMethods.Visible = enabled;
            this.btnEditMethods.Visible = enabled;
            this.btnDeleteMethods.Visible = enabled;
            this.btnExportSingle.Visible = enabled;
            this.btnExportAll.Visible = enabled;
            this.gridMeasurementItems.Enabled = enabled;
            this.btnAddItems.Visible = enabled;
            this.btnEditItems.Visible = enabled;
            this.btnDeleteItems.Visible = enabled;
            this.gridMeasurementPoint.Enabled = enabled;
            this.btnAddPoints.Visible = enabled;
            this.btnEditPoints.Visible = enabled;
            this.btnDeletePoints.Visible = enabled;
        }

        private void SetBaseControlEnabledFace(bool enabled = true)
        {
            // The face-tab counterpart: it sets canSelectFace and locks or unlocks only the three
            // face grids and their edit buttons.
            this.canSelectFace = enabled;
            this.gridMeasurementMethodFace.Enabled = enabled;
            this.btnEditMethodsFace.Visible = enabled;
            this.gridMeasurementItemsFace.Enabled = enabled;
            this.btnEditItemsFace.Visible = enabled;
            this.gridMeasurementPointFace.Enabled = enabled;
            this.btnEditPointsFace.Visible = enabled;
        }
        /// <summary>
        /// 关闭本窗体
        /// </summary>
        private void CloseEventArgs()
        {
            // Closes the form through the normal Close path, so the form's closing events still
            // fire.
            this.Close();
        }

        /// <summary>
        /// 是否能选择 在__单击之前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xtcMain_Selecting(object sender, DevExpress.XtraTab.TabPageCancelEventArgs e)
        {
            // While canSelect is false, every attempt to change tab is cancelled before the new
            // page is selected.
            if (!canSelect)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 导入方法
        /// </summary>
        private void ImportMethodsInfo()
        {
            // If the dialog is dismissed, nothing is read and the grids are not refreshed.
            if (this.openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string filePath = this.openFileDialog1.FileName;
                try
                {
                    // The whole file is read and parsed at once. A read or parse error goes to the
                    // catch below before anything is stored.
                    string jsonContent = System.IO.File.ReadAllText(filePath);

                    MeasurementMethodData parentObj = JsonConvert.DeserializeObject<MeasurementMethodData>(jsonContent);

                    #region 最终确定的选择结果
                    // NotCoverAll at the start means the first local match that differs from its
                    // file copy always opens the dialog.
                    CoverMessageEnum coverResult = CoverMessageEnum.NotCoverAll;
                    #region 导入点

                    // The local points come from the helper's cache, so they are compared as they
                    // were before this import began.
                    var points = MeasurementMethodHelper.Instance.CephPoints;

                    // OrderBy on IsCompute puts plain points (false) before computed ones (true).
                    // This way plain points are imported before the computed points that may
                    // depend on them.
                    foreach (var obj in parentObj.Points.OrderBy(x => x.IsCompute))
                    {
                        // Built-in points in the file are never imported or compared. They are
                        // used only as parents or relation targets.
                        if (!obj.IsBuildIn)
                        {
                            // Parent links are rebuilt only for computed points, from the
                            // PointToPoints relations whose CalcPointID is this point's file Id.
                            if (obj.IsCompute)
                            {
                                // A computed point's parents are rebuilt in relation Order, so the
                                // parent list keeps the sequence in which it was exported. If Find
                                // gets no point in the file with BasePointID, it adds null to
                                // Parent.
                                var relations = parentObj.PointToPoints.Where(x => x.CalcPointID == obj.Id).OrderBy(x => x.Index);
                                foreach (var relation in relations)
                                {
                                    obj.Parent.Add(parentObj.Points.Find(x => x.Id == relation.BasePointID));
                                }
                            }

                            #region 用来判断名称和类型相同的点是否相同
                            // A local point counts as the same point when its name, type and
                            // built-in flag match. Since only non-built-in file points reach this
                            // line, only custom local points can match.
                            var point = points.FirstOrDefault(x => x.NameStr == obj.NameStr && x.Type == obj.Type && x.IsBuildIn == obj.IsBuildIn);
                            // A matched point is compared with its file copy, including the stored
                            // parents against the rebuilt Parent list. If they are equal, it is
                            // imported without asking. If no match exists, it is imported
                            // directly.
                            if (point != null)
                            {
                                //全部忽略
                                if (coverResult == CoverMessageEnum.IgnoreAll)
                                    continue;
                                //这个判断相同的点，如果相同却不覆盖点的子对象，会引起bug
                                if (coverResult == CoverMessageEnum.CoverAll || coverResult == CoverMessageEnum.NotCoverAll)
                                {
                                    //全部覆盖或全部不覆盖
                                    if (!MeasurementMethodHelper.Instance.PointsEquals(point, obj, PointService.GetParentPoints(point.Id).ResultInfo, obj.Parent))
                                    {
                                        //先判断是否相同
                                        #region 询问是否覆盖
                                        using (var fco = new FrmCoverOption(point.NameStr, (int)ItemTypeEnum.Node))
                                        {
                                            // Yes or Ignore lets this point be imported. No skips
                                            // just this point. Cancel skips it and, through
                                            // IgnoreAll, every later match in all three stages.
                                            // After CoverAll or NotCoverAll the dialog opens again
                                            // for each later differing match. After Ignore no
                                            // further dialog opens, and every later match is
                                            // imported.
                                            switch (fco.ShowDialog())
                                            {
                                                case System.Windows.Forms.DialogResult.Yes: coverResult = CoverMessageEnum.CoverAll; break;
                                                // Inside the switch, continue goes on to the next
                                                // iteration of the foreach and leaves the using
                                                // block, so the dialog is disposed and ImportPoint
                                                // is not reached.
                                                case System.Windows.Forms.DialogResult.No: coverResult = CoverMessageEnum.NotCoverAll; continue;
                                                case System.Windows.Forms.DialogResult.Ignore: coverResult = CoverMessageEnum.Ignore; break;
                                                case System.Windows.Forms.DialogResult.Cancel: coverResult = CoverMessageEnum.IgnoreAll; continue;
                                                default:
                                                    // Any other dialog result falls through to the
                                                    // import below.
                                                    break;
                                            }
                                        }
                                        #endregion
                                    }
                                }
                            }
                            #endregion

                            // Reached for new points, equal points, and matches answered with Yes,
                            // Ignore or any other non-skipping result.
                            PointService.ImportPoint(obj);
                        }
                    }
                    #endregion

                    #region 导入项

                    // The point cache is reloaded after the import so the item relations below
                    // resolve against points as they now are stored. A point kept under its local
                    // id (the user declined to overwrite it) is found by its name and type in the
                    // file; a relation that resolves to no point is skipped.
                    MeasurementMethodHelper.Instance.LoadPoints();
                    // Re-read after LoadPoints, so the lookups below use the property's current
                    // list rather than the one taken before the reload.
                    points = MeasurementMethodHelper.Instance.CephPoints;
                    var items = MeasurementMethodHelper.Instance.CephItems;

                    foreach (var obj in parentObj.Items)
                    {
                        if (!obj.IsBuildIn)
                        {
                            // Relations are ordered by Index, so the item's point list keeps the
                            // order in which it was exported.
                            var relations = parentObj.ItemToPoints.Where(x => x.ItemID == obj.Id).OrderBy(x => x.Index);
                            foreach (var relation in relations)
                            {
                                // filePoint is null when the file has no point with that Id. The
                                // fallback lookup below then matches nothing.
                                var filePoint = parentObj.Points.Find(x => x.Id == relation.PointID);
                                // Example: a relation names file point p1, and the user declined
                                // to overwrite local point p7, which has the same name and type.
                                // The Id lookup misses, because p1 was not stored. The
                                // name-and-type lookup then finds p7, and the item is linked to
                                // p7.
                                var point = points.Find(x => x.Id == relation.PointID) ?? points.Find(x => filePoint != null && x.NameStr == filePoint.NameStr && x.Type == filePoint.Type);
                                if (point != null)
                                    obj.Points.Add(point);
                            }

                            #region 用来判断名称和类型相同的点是否相同
                            // Items are matched on name, type and built-in flag, the same key used
                            // for points.
                            var item = items.FirstOrDefault(x => x.NameStr == obj.NameStr && x.Type == obj.Type && x.IsBuildIn == obj.IsBuildIn);
                            // The same skip-and-prompt rules used for points apply here,
                            // continuing from whatever coverResult the point stage left.
                            if (item != null)
                            {
                                //全部忽略
                                if (coverResult == CoverMessageEnum.IgnoreAll)
                                    continue;
                                //这个判断相同的点，如果相同却不覆盖点的子对象，会引起bug
                                if (coverResult == CoverMessageEnum.CoverAll || coverResult == CoverMessageEnum.NotCoverAll)
                                {
                                    //全部覆盖或全部不覆盖
                                    if (!MeasurementMethodHelper.Instance.ItemEquals(item, obj, ItemService.GetPointsList(item.Id).ResultInfo, obj.Points))
                                    {
                                        //先判断是否相同
                                        #region 询问是否覆盖
                                        using (var fco = new FrmCoverOption(item.NameStr, (int)ItemTypeEnum.Item))
                                        {
                                            // Same mapping as for points. No and Cancel skip this
                                            // item; Cancel also skips every later match, including
                                            // methods.
                                            switch (fco.ShowDialog())
                                            {
                                                case System.Windows.Forms.DialogResult.Yes: coverResult = CoverMessageEnum.CoverAll; break;
                                                case System.Windows.Forms.DialogResult.No: coverResult = CoverMessageEnum.NotCoverAll; continue;
                                                case System.Windows.Forms.DialogResult.Ignore: coverResult = CoverMessageEnum.Ignore; break;
                                                case System.Windows.Forms.DialogResult.Cancel: coverResult = CoverMessageEnum.IgnoreAll; continue;
                                                default:
                                                    break;
                                            }
                                        }
                                        #endregion
                                    }
                                }
                            }
                            #endregion
                            // Saves the item together with the point list resolved above, whether
                            // it is new or overwrites a local item.
                            ItemService.CreateOrUpdateItemWithPoints(obj);
                        }
                    }

                    #endregion

                    #region 导入方法
                    // Items are reloaded so the method relations below see the items imported just
                    // now. An item kept under its local id is found by its name and type in the
                    // file; a relation that resolves to no item is skipped.
                    MeasurementMethodHelper.Instance.LoadItems();
                    // Re-read after LoadItems so the relation lookups see the items stored by the
                    // stage above.
                    items = MeasurementMethodHelper.Instance.CephItems;
                    // Local methods are fetched from the service rather than the helper cache, and
                    // only once. Methods saved inside this loop are therefore not in this list.
                    var methods = MethodService.GetMethods(IprsBusinessType.CephBusiness.GetHashCode()).ResultInfo;

                    foreach (var obj in parentObj.Methods)
                    {
                        if (!obj.IsBuildIn)
                        {
                            // Unlike points and items, method-to-item relations are not ordered by
                            // Index, so the method's items keep the relation list's order.
                            var relations = parentObj.MethodToItems.Where(x => x.MethodID == obj.Id);
                            foreach (var relation in relations)
                            {
                                var fileItem = parentObj.Items.Find(x => x.Id == relation.ItemID);
                                var selectItem = items.Find(x => x.Id == relation.ItemID) ?? items.Find(x => fileItem != null && x.NameStr == fileItem.NameStr && x.Type == fileItem.Type);
                                // If two relations resolve to the same local item, for example
                                // through the name fallback, the item is added only once.
                                if (selectItem != null && !obj.Items.Any(x => x.Id == selectItem.Id))
                                {
                                    obj.Items.Add(selectItem);
                                }
                            }
                            // A reference to a method that is neither local nor in the file is
                            // cleared rather than saved as a dangling Id. One to a method in the
                            // file is set to its local Id below, once every method is stored.
                            if (!String.IsNullOrEmpty(obj.RefMethodID) && !methods.Any(x => x.Id == obj.RefMethodID) && !parentObj.Methods.Any(x => x.Id == obj.RefMethodID))
                            {
                                obj.RefMethodID = String.Empty;
                            }
                            #region 用来判断名称和类型相同的点是否相同
                            // Methods are matched on name, type and built-in flag against the list
                            // fetched before this loop.
                            var method = methods.FirstOrDefault(x => x.NameStr == obj.NameStr && x.Type == obj.Type && x.IsBuildIn == obj.IsBuildIn);
                            // The prompt rules are the same again, with coverResult inherited from
                            // the item stage.
                            if (method != null)
                            {
                                //全部忽略
                                if (coverResult == CoverMessageEnum.IgnoreAll)
                                    continue;
                                //这个判断相同的点，如果相同却不覆盖点的子对象，会引起bug
                                if (coverResult == CoverMessageEnum.CoverAll || coverResult == CoverMessageEnum.NotCoverAll)
                                {
                                    //全部覆盖或全部不覆盖
                                    if (!MeasurementMethodHelper.Instance.MethodEquals(method, obj, MethodService.GetItemList(method.Id).ResultInfo, obj.Items))
                                    {
                                        //先判断是否相同
                                        #region 询问是否覆盖
                                        using (var fco = new FrmCoverOption(method.NameStr, (int)ItemTypeEnum.Method))
                                        {
                                            // No and Cancel skip saving this method; Cancel also
                                            // leaves IgnoreAll set for the rest of the loop.
                                            switch (fco.ShowDialog())
                                            {
                                                case System.Windows.Forms.DialogResult.Yes: coverResult = CoverMessageEnum.CoverAll; break;
                                                case System.Windows.Forms.DialogResult.No: coverResult = CoverMessageEnum.NotCoverAll; continue;
                                                case System.Windows.Forms.DialogResult.Ignore: coverResult = CoverMessageEnum.Ignore; break;
                                                case System.Windows.Forms.DialogResult.Cancel: coverResult = CoverMessageEnum.IgnoreAll; continue;
                                                default:
                                                    break;
                                            }
                                        }
                                        #endregion
                                    }
                                }
                            }
                            #endregion
                            // Saves the method with its resolved item list and a RefMethodID that
                            // may still hold a file Id. That Id is remapped below.
                            MethodService.CreateorUpdateMethod(obj);

                        }
                    }
                    // A method stored with a reference to a method in the file takes the local
                    // method of the referenced one's name and type.
                    methods = MethodService.GetMethods(IprsBusinessType.CephBusiness.GetHashCode()).ResultInfo;
                    // Each custom file method is looked at again, now that all methods are stored.
                    foreach (var obj in parentObj.Methods.Where(x => !x.IsBuildIn))
                    {
                        // fileRef is null when RefMethodID is empty or names a method that is not
                        // in the file. Such methods keep the reference they were saved with.
                        var fileRef = parentObj.Methods.Find(x => x.Id == obj.RefMethodID);
                        // The stored method is found by its name and type and by still carrying
                        // the file's RefMethodID. A method that was skipped, or whose local
                        // reference differs, is not found, so its reference is left as it is.
                        var current = methods.Find(x => x.NameStr == obj.NameStr && x.Type == obj.Type && x.RefMethodID == obj.RefMethodID);
                        if (fileRef != null && current != null)
                        {
                            // Example: file method M refers to file method R with Id r1. The local
                            // method named like R has Id r9, so the stored M gets RefMethodID r9.
                            // If no local method has R's name and type, the reference is cleared
                            // to empty.
                            current.RefMethodID = methods.Find(x => x.NameStr == fileRef.NameStr && x.Type == fileRef.Type)?.Id ?? String.Empty;
                            MethodService.UpdateMethodReference(current);
                        }
                    }
                    #endregion

                    #endregion
                }
                catch (Exception ex)
                {
                    // Any failure stops the remaining stages. Work already handed to the services
                    // before the failure is not undone here, and the grids below are refreshed
                    // either way.
                    XtraMessageBox.Show(I18N.I18N._("导入失败"), I18N.I18N._("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }

                // The caches are reloaded and the grids re-bound after every import attempt that
                // passed the file dialog. Each grid shows only custom (non-built-in) rows.
                MeasurementMethodHelper.Instance.LoadMethods();
                //问题方法列表
                this.gridMeasurementMethod.DataSource = null;
                // FindAll builds a new list, so the grid is bound to a fresh list each time rather
                // than to the helper's own.
                var methodList = MeasurementMethodHelper.Instance.CephMethods.FindAll(x => !x.IsBuildIn);
                this.gridMeasurementMethod.DataSource = methodList;
                //问题测量项
                MeasurementMethodHelper.Instance.LoadItems();
                this.gridMeasurementItems.DataSource = null;
                var itemList = MeasurementMethodHelper.Instance.CephItems.FindAll(x => !x.IsBuildIn);
                this.gridMeasurementItems.DataSource = itemList;
                //问题点列表
                MeasurementMethodHelper.Instance.LoadPoints();
                this.gridMeasurementPoint.DataSource = null;
                var pointList = MeasurementMethodHelper.Instance.CephPoints.FindAll(x => !x.IsBuildIn);
                this.gridMeasurementPoint.DataSource = pointList;

                //解决添加项时报错的bug
                var currMethod = this.viewMeasurementMethod.GetRow(this.viewMeasurementMethod.FocusedRowHandle) as MethodVO;
                // The focused row after re-binding is loaded into each detail control, so the
                // method, item and point panels match the new grid contents.
                if (currMethod != null)
                {
                    methodNormalControl.LoadFocusedMethodInfo(currMethod);
                }
                var currItem = this.viewMeasurementItems.GetRow(this.viewMeasurementItems.FocusedRowHandle) as ItemVO;
                if (currItem != null)
                {
                    itemNormalControl.LoadFocusedItemInfo(currItem);
                }
                var currPoint = this.viewMeasurementPoint.GetRow(this.viewMeasurementPoint.FocusedRowHandle) as PointVO;
                if (currPoint != null)
                {
                    pointsNormalControl.LoadFocusedPointInfo(currPoint);
                }
            }
        }

        private void btnImportMethods_Click(object sender, EventArgs e)
        {
            // Import is started only from this button.
            ImportMethodsInfo();
        }


        /// <summary>
        /// 导出单个方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportSingle_Click(object sender, EventArgs e)
        {
            // Export needs a focused data row. A negative handle means none is focused, for
            // example in an empty grid.
            if (this.viewMeasurementMethod.RowCount < 1 || this.viewMeasurementMethod.FocusedRowHandle < 0)
            {
                XtraMessageBox.Show(I18N.I18N._("请首先选中需要导出的方法"), I18N.I18N._("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            var currMethod = this.viewMeasurementMethod.GetRow(this.viewMeasurementMethod.FocusedRowHandle) as MethodVO;
            // The user confirms the method by name before the save dialog opens. Answering No ends
            // the export.
            if (XtraMessageBox.Show(I18N.I18N._("是否导出方法【") + currMethod.NameStr + "】？", I18N.I18N._("提示"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            try
            {
                if (this.saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string filePath = this.saveFileDialog1.FileName;

                    #region 导出方法
                    MeasurementMethodData parentObj = new MeasurementMethodData();
                    // The file holds the items this method uses and the method-to-item relations
                    // for this method, with the chosen method as its only method.
                    parentObj.Items = MethodService.GetItemList(currMethod.Id).ResultInfo;
                    parentObj.MethodToItems = MethodService.GetMethodRelations(false, currMethod.Id).ResultInfo;
                    parentObj.Methods.Add(currMethod);
                    // Points and item relations are collected item by item, so a point shared by
                    // several items is added more than once here.
                    foreach (var item in parentObj.Items)
                    {
                        var points = ItemService.GetPointsList(item.Id).ResultInfo;
                        var itemPoints = ItemService.GetItemRelations(item.Id, false).ResultInfo;
                        parentObj.Points.AddRange(points);
                        parentObj.ItemToPoints.AddRange(itemPoints);
                    }
                    if (parentObj.Points.Count > 0)
                    {
                        // Duplicates are dropped by Id, keeping the first copy. Relations are
                        // deduplicated the same way by their own Id.
                        parentObj.Points = parentObj.Points.GroupBy(x => x.Id).Select(g => g.First()).ToList();
                        parentObj.ItemToPoints = parentObj.ItemToPoints.GroupBy(x => x.Id).Select(g => g.First()).ToList();
                        var computePoints = new List<PointVO>();
                        // Only points reached through the items are inspected. For each computed
                        // one, its parent points and its relations are added, so import can
                        // rebuild Parent. A parent added this way is not itself expanded.
                        foreach (var point in parentObj.Points)
                        {
                            if (point.IsCompute)
                            {
                                var childPoints = PointService.GetParentPoints(point.Id).ResultInfo;
                                var childRelations = PointService.GetPointRelations(point.Id).ResultInfo;
                                if (childPoints.Count > 0)
                                {
                                    computePoints.AddRange(childPoints);
                                }
                                if (childRelations.Count > 0)
                                {
                                    parentObj.PointToPoints.AddRange(childRelations);
                                }
                            }
                        }
                        // Example: computed point A has parents B and C, and B is also used by an
                        // item. After AddRange, B appears twice; after the second GroupBy it
                        // appears once.
                        if (computePoints.Count > 0)
                        {
                            parentObj.Points.AddRange(computePoints);
                            parentObj.Points = parentObj.Points.GroupBy(x => x.Id).Select(g => g.First()).ToList();
                        }
                    }


                    // The whole container is serialized with Json.NET default settings. This is
                    // the same shape ImportMethodsInfo deserializes.
                    string res = JsonConvert.SerializeObject(parentObj);

                    // WriteAllText creates the file or replaces its contents.
                    System.IO.File.WriteAllText(filePath, res);
                    #endregion

                    XtraMessageBox.Show(I18N.I18N._("导出成功"), I18N.I18N._("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception)
            {
                // Any failure while gathering, serializing or writing only shows this message, and
                // the file may be missing or partly written.
                XtraMessageBox.Show(I18N.I18N._("导出失败"), I18N.I18N._("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 导出全部方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Export-all asks for no confirmation and needs no focused row. It is cancelled
                // only through the save dialog.
                if (this.saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string filePath = this.saveFileDialog1.FileName;

                    #region 导出方法
                    MeasurementMethodData parentObj = new MeasurementMethodData();
                    // Methods, items and points are taken from the store for the ceph business
                    // type, built-in ones included. Import later skips the built-in ones.
                    parentObj.Methods = MethodService.GetMethods(IprsBusinessType.CephBusiness.GetHashCode()).ResultInfo;
                    parentObj.Items = ItemService.GetItems(IprsBusinessType.CephBusiness.GetHashCode()).ResultInfo;
                    parentObj.Points = PointService.GetPoints(IprsBusinessType.CephBusiness.GetHashCode()).ResultInfo;
                    // The relation queries get null in place of an id, unlike the single export,
                    // which passes the chosen method or item.
                    parentObj.MethodToItems = MethodService.GetMethodRelations(false, null).ResultInfo;
                    parentObj.ItemToPoints = ItemService.GetItemRelations(null, false).ResultInfo;
                    parentObj.PointToPoints = PointService.GetPointRelations(null).ResultInfo;
                    string res = JsonConvert.SerializeObject(parentObj);

                    System.IO.File.WriteAllText(filePath, res);
                    #endregion

                    XtraMessageBox.Show(I18N.I18N._("导出成功"), I18N.I18N._("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception)
            {
                // As with single export, a failure shows only a generic message.
                XtraMessageBox.Show(I18N.I18N._("导出失败"), I18N.I18N._("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }


        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Reloads the measurement class data from XML through the helper singleton. Nothing in
            // this form is refreshed afterwards.
            MeasurementClassHelper.Instance.LoadDataFromXml();
        }
    }
}
