/*
 * Backs an editor for one measurement item: it shows the item's details, lets the user move points
 * between an alternative list and an ordered selected list, and validates and saves the edited
 * item. The two point grids are bound to the control's alternativePoints and selectedPoints lists,
 * and every add, remove or move changes those lists first and then rebinds and refreshes the
 * grids. Focus changes in either grid, or a re-click on the focused row, load the clicked point's
 * picture into the preview. Confirm validates the name, the type and the point count, builds the
 * ItemVO from the inputs, saves it through ItemService and reports the result through
 * ControlReturnEventArgs.
 */
using DevExpress.XtraEditors;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using static QuanoVio.I18N.I18N;
using System;
using System.Linq;

namespace QuanoVio.CephPro.MeasurementMethods {
    /// <summary>
    /// 项目编辑控件
    /// </summary>
    public partial class MeasurementItemEditControl : XtraUserControl {
        #region 相关控件设置区域
        #region 显示信息更新
        /// <summary>
        /// 设定显示控件
        /// </summary>
        /// <param name="item">显示内容</param>
        public void SetItemInfo(ItemVO item = null) {
            // A non-null item copies its name, description, the three groups of means and standard
            // deviations (general, male, female) and the reference into the editors. A null item
            // empties every one of those editors so the form starts blank.
            if (item != null) {
                //显示信息控件只在此时赋值
                teCustomItemName.Text = item.NameStr;
                teDescription.Text = item.DescriptionStr;
                teItemPermenantPeriodAverage.Text = item.Mean;
                teItemPermenantPeriodDeviation.Text = item.Sd;
                teItemReplacementPeriodAverage.Text = item.MeanT;
                teItemReplacementPeriodDeviation.Text = item.SdT;

                teItemPermenantPeriodAverageMale.Text = item.MeanMale;
                teItemPermenantPeriodDeviationMale.Text = item.SdMale;
                teItemReplacementPeriodAverageMale.Text = item.MeanTMale;
                teItemReplacementPeriodDeviationMale.Text = item.SdTMale;

                teItemPermenantPeriodAverageFemale.Text = item.MeanFemale;
                teItemPermenantPeriodDeviationFemale.Text = item.SdFemale;
                teItemReplacementPeriodAverageFemale.Text = item.MeanTFemale;
                teItemReplacementPeriodDeviationFemale.Text = item.SdTFemale;

                teItemReference.Text = item.Reference;
            } else {
                // The chained assignment gives all fifteen editors the same empty string in one
                // statement.
                teCustomItemName.Text =
                teDescription.Text =
                teItemPermenantPeriodAverage.Text =
                teItemPermenantPeriodDeviation.Text =
                teItemReplacementPeriodAverage.Text =
                teItemReplacementPeriodDeviation.Text =
                teItemPermenantPeriodAverageMale.Text =
                teItemPermenantPeriodDeviationMale.Text =
                teItemReplacementPeriodAverageMale.Text =
                teItemReplacementPeriodDeviationMale.Text =
                teItemPermenantPeriodAverageFemale.Text =
                teItemPermenantPeriodDeviationFemale.Text =
                teItemReplacementPeriodAverageFemale.Text =
                teItemReplacementPeriodDeviationFemale.Text =
                teItemReference.Text = string.Empty;
            }
            // Both branches finish here, so a new item and an edited item both open on the first
            // tab.
            xtcData.SelectedTabPageIndex = 0; //切换到基本资料选项卡
        }
        #endregion

        #region 点位所有方法包括选择和鼠标响应
        #region 选择备选点改变之后的响应
        /// <summary>
        /// 选择行发生变化之后的响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewMeasurementAlternativePoints_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e) {
            // Clicking the row that already has focus raises no FocusedRowChanged, so the preview
            // would stay stale. Comparing with the handle stored by the focus handler catches that
            // case, and the handler is then called directly.
            if (e.RowHandle == latestAlternativeHandle) {
                // The handler ignores its sender and event arguments, so passing nulls here is
                // harmless.
                viewMeasurementAlternativePoints_FocusedRowChanged(null, null);
            }
        }

        /// <summary>
        /// 已选点改变之后的响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewMeasurementSelectedPoints_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e) {
            // Works like the alternative grid's re-click check, using the handle stored for the
            // selected grid.
            if (e.RowHandle == latestSelectedHandle) {
                viewMeasurementSelectedPoints_FocusedRowChanged(null, null);
            }
        }
        #endregion

        #region 选择行改变之后的响应函数
        /// <summary>
        /// 可选点列表选择行发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        void viewMeasurementAlternativePoints_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
            // Stores the handle so that a later RowClick on the same row can tell it was a
            // re-click.
            latestAlternativeHandle = viewMeasurementAlternativePoints.FocusedRowHandle;
            // GetRow returns null when no row is focused, for example after the list is emptied,
            // and SetPointInfo then clears the preview.
            PointVO point = viewMeasurementAlternativePoints.GetRow(viewMeasurementAlternativePoints.FocusedRowHandle) as PointVO;
            this.SetPointInfo(point);
        }

        /// <summary>
        /// 已选点列表选择点发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        void viewMeasurementSelectedPoints_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
            // Stores the handle that viewMeasurementSelectedPoints_RowClick compares against.
            latestSelectedHandle = viewMeasurementSelectedPoints.FocusedRowHandle;
            PointVO point = viewMeasurementSelectedPoints.GetRow(viewMeasurementSelectedPoints.FocusedRowHandle) as PointVO;
            this.SetPointInfo(point);
        }

        /// <summary>
        /// 改变图像
        /// </summary>
        /// <param name="point"></param>
        private void SetPointInfo(PointVO point) {
            // A null point, from an empty grid or a negative handle, clears the picture instead of
            // leaving the previous point's image on screen.
            if (point != null) {
                var bmp = MeasurementMethodsImageHelper.Instance.GetPointImage(point);
                this.peEditItem.Image = bmp;
            } else {
                this.peEditItem.Image = null;
            }
        }
        #endregion

        #region 列表内容的上下移动
        /// <summary>
        /// 选择点列表的上下移动响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gcItemsSelectedPoints_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e) {
            // The selected rows are read before the guard and then used both to swap list entries
            // and to restore the selection afterwards. Row handles are used directly as indices
            // into selectedPoints, so the grid rows must be in the same order as the list.
            int[] selectedRows = viewMeasurementSelectedPoints.GetSelectedRows();
            if (this.viewMeasurementSelectedPoints.RowCount < 1 || viewMeasurementSelectedPoints.FocusedRowHandle < 0) {
                return;
            }
            // Button index 1 moves the selected block up one place and index 2 moves it down. Any
            // other button makes no swap, but the list is still renumbered and rebound below.
            if (e.Button.Properties.VisibleIndex == 1) { //上移
                // Stops when the first selected row is already at the top, because swapping with
                // index -1 would go outside the list.
                if (selectedRows.First() == 0) {
                    return;
                }
                // Each selected entry is swapped with the entry above it, from the top down.
                // Example with [A,B,C,D,E] and rows 2 and 3 selected: C swaps with B, giving
                // [A,C,B,D,E], then D swaps with B, giving [A,C,D,B,E]. The block C,D has moved up
                // and B is now below it.
                for (int i = 0; i < selectedRows.Count(); i++) {
                    PointVO temp = this.selectedPoints[selectedRows[i]];
                    this.selectedPoints[selectedRows[i]] = this.selectedPoints[selectedRows[i] - 1];
                    this.selectedPoints[selectedRows[i] - 1] = temp;

                    // The recorded index follows its point, so the rows reselected at the end are
                    // the moved rows.
                    selectedRows[i]--;
                }
            } else if (e.Button.Properties.VisibleIndex == 2) { //下移
                // Stops when the last selected row is already at the bottom, because a swap there
                // would index past the end.
                if (selectedRows.Last() + 1 == this.selectedPoints.Count()) {
                    return;
                }
                // Runs from the bottom up so that each entry swaps with a neighbour below that is
                // not part of the moving block. Going top-down would push the first entry down
                // into the next selected entry.
                for (int i = selectedRows.Count() - 1; i > -1; i--) {
                    PointVO temp = this.selectedPoints[selectedRows[i]];
                    this.selectedPoints[selectedRows[i]] = this.selectedPoints[selectedRows[i] + 1];
                    this.selectedPoints[selectedRows[i] + 1] = temp;

                    selectedRows[i]++;
                }
            }

            // 修改之后
            for (int i = 0; i < this.selectedPoints.Count(); i++) {
                // The P-numbers follow the list position, so they are rebuilt after any reorder.
                // For example, the point moved to index 0 becomes "P1".
                this.selectedPoints[i].PointIndex = "P" + (i + 1);
            }
            // Binds the list again and refreshes so that the grid shows the new order.
            this.gridMeasurementSelectedPoints.DataSource = this.selectedPoints;
            this.gridMeasurementSelectedPoints.RefreshDataSource();
            // The old selection is cleared, then the shifted indices are selected, so the
            // highlight follows the moved points.
            this.viewMeasurementSelectedPoints.ClearSelection();
            foreach (int i in selectedRows) {
                viewMeasurementSelectedPoints.SelectRow(i);
            }
        }

        /// <summary>
        /// 备选点列表的上下移动响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gcItemsAlternativePoints_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e) {
            // Does nothing when the grid is empty or no row has focus, which would make the
            // focused handle an invalid index.
            if (this.viewMeasurementAlternativePoints.RowCount < 1 || viewMeasurementAlternativePoints.FocusedRowHandle < 0) {
                return;
            }
            if (e.Button.Properties.VisibleIndex == 1) { //上移
                // The focused row cannot move above the first row.
                if (this.viewMeasurementAlternativePoints.FocusedRowHandle == 0) {
                    return;
                }
                // Swaps the focused entry with the one above it in alternativePoints and moves
                // focus up one row.
                var temp = this.alternativePoints[this.viewMeasurementAlternativePoints.FocusedRowHandle];
                this.alternativePoints[this.viewMeasurementAlternativePoints.FocusedRowHandle] = this.alternativePoints[this.viewMeasurementAlternativePoints.FocusedRowHandle - 1];
                this.alternativePoints[this.viewMeasurementAlternativePoints.FocusedRowHandle - 1] = temp;
                viewMeasurementAlternativePoints.FocusedRowHandle--;
            } else if (e.Button.Properties.VisibleIndex == 2) { //下移
                // The focused row cannot move below the last entry.
                if (this.viewMeasurementAlternativePoints.FocusedRowHandle + 1 == this.alternativePoints.Count()) {
                    return;
                }
                // Swaps the focused entry with the one below it and moves focus down one row.
                var temp = this.alternativePoints[this.viewMeasurementAlternativePoints.FocusedRowHandle];
                this.alternativePoints[this.viewMeasurementAlternativePoints.FocusedRowHandle] = this.alternativePoints[this.viewMeasurementAlternativePoints.FocusedRowHandle + 1];
                this.alternativePoints[this.viewMeasurementAlternativePoints.FocusedRowHandle + 1] = temp;
                viewMeasurementAlternativePoints.FocusedRowHandle++;
            }

            // The grid is bound to the alternative list ordered by NameStr, so the grid shows the
            // points in name order.
            this.gridMeasurementAlternativePoints.DataSource = this.alternativePoints.OrderBy(i => i.NameStr);
            this.gridMeasurementAlternativePoints.RefreshDataSource();
        }
        #endregion

        #region 点的进出列表操作
        /// <summary>
        /// 添加到已选中的集合中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddPoint_Click(object sender, EventArgs e) {
            // The selected rows are read before the checks, and their count is used in the
            // upper-limit check below.
            var selectedRows = viewMeasurementAlternativePoints.GetSelectedRows();
            // Index 0 of the type combo means no type is chosen. Without a type there is no point
            // limit, so adding is refused.
            if (cbeItemType.SelectedIndex < 1) {
                XtraMessageBox.Show(_("请先选择方法类型"), _("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            // The combo text is converted into a CephItemType, and that type sets how many points
            // an item of it may have.
            CephItemType cephItemType = (cbeItemType.SelectedItem.ToString()).GetCephItemType();
            int pointCount = cephItemType.GetTypeCount();
            // This rejects an addition when the selected list already holds the type's point
            // count, or when the rows picked at once plus the points already selected exceed it.
            if (this.viewMeasurementSelectedPoints.RowCount >= pointCount) {
                XtraMessageBox.Show(_("该类型的可选点已达到上限"), _("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            if (selectedRows.Count() + this.viewMeasurementSelectedPoints.RowCount > pointCount) {
                XtraMessageBox.Show(_("不可添加多于该类型上限的点"), _("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            // Without a focused alternative row there is nothing to add, so the method returns
            // without a message.
            if (this.viewMeasurementAlternativePoints.RowCount < 1 || viewMeasurementAlternativePoints.FocusedRowHandle < 0) {
                return;
            }

            // Runs from the last selected row to the first, so the points are appended to
            // selectedPoints in reverse grid order. Each point is removed from alternativePoints
            // so that it cannot be chosen twice.
            for (int i = selectedRows.Count() - 1; i > -1; i--) {
                PointVO p = viewMeasurementAlternativePoints.GetRow(selectedRows[i]) as PointVO;
                this.selectedPoints.Add(p);
                this.alternativePoints.Remove(p);
            }
            // Renumbers every selected point from P1 so that the new entries continue the
            // sequence. For example, two existing points plus one added point give P1, P2 and P3.
            for (int i = 0; i < this.selectedPoints.Count(); i++) {
                this.selectedPoints[i].PointIndex = "P" + (i + 1);
            }
            // The alternatives are bound again in NameStr order and the selected list in insertion
            // order, so the two grids stay matched to their lists.
            gridMeasurementAlternativePoints.DataSource = this.alternativePoints.OrderBy(i => i.NameStr);
            gridMeasurementAlternativePoints.RefreshDataSource();
            gridMeasurementSelectedPoints.DataSource = this.selectedPoints;
            gridMeasurementSelectedPoints.RefreshDataSource();
            viewMeasurementAlternativePoints.ClearSelection();
            viewMeasurementSelectedPoints.ClearSelection();
            // Picks the last selected row, which holds the point appended last. It uses 0 when the
            // grid is empty, so the handle is never negative.
            int selectRowHandle = viewMeasurementSelectedPoints.RowCount > 0 ? viewMeasurementSelectedPoints.RowCount - 1 : 0;
            viewMeasurementAlternativePoints.SelectRows(0, 0);
            viewMeasurementSelectedPoints.SelectRows(selectRowHandle, selectRowHandle);
            //切换行，针对性实现
            if (viewMeasurementAlternativePoints.RowCount > 0) {
                this.viewMeasurementAlternativePoints_FocusedRowChanged(null, null);
            } else {
                this.viewMeasurementSelectedPoints_FocusedRowChanged(null, null);
            }
        }

        /// <summary>
        ///  从已选列表删除一个元素
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemovePoint_Click(object sender, EventArgs e) {
            // Read before the checks, like in the add handler, so the rows match the current grid
            // state.
            var selectedRows = viewMeasurementSelectedPoints.GetSelectedRows();
            // Removing is also blocked until a type is chosen, the same as adding.
            if (cbeItemType.SelectedIndex < 1) {
                XtraMessageBox.Show(_("请先选择方法类型"), _("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            // An empty selected list or a missing focus leaves nothing to remove.
            if (this.viewMeasurementSelectedPoints.RowCount < 1 || viewMeasurementSelectedPoints.FocusedRowHandle < 0) {
                return;
            }
            // Each point goes back to the front of alternativePoints. The alternatives grid is
            // bound in NameStr order, so that position does not affect what the grid shows.
            for (int i = selectedRows.Count() - 1; i > -1; i--) {
                PointVO p = viewMeasurementSelectedPoints.GetRow(selectedRows[i]) as PointVO;
                this.alternativePoints.Insert(0, p);
                this.selectedPoints.Remove(p);
            }
            // Renumbering closes the gaps left by the removed points. For example, removing P2
            // from P1, P2, P3 leaves P1 and P2.
            for (int i = 0; i < this.selectedPoints.Count(); i++) {
                this.selectedPoints[i].PointIndex = "P" + (i + 1);
            }
            gridMeasurementAlternativePoints.DataSource = this.alternativePoints.OrderBy(i => i.NameStr);
            gridMeasurementAlternativePoints.RefreshDataSource();
            gridMeasurementSelectedPoints.DataSource = this.selectedPoints;
            gridMeasurementSelectedPoints.RefreshDataSource();
            viewMeasurementAlternativePoints.ClearSelection();
            viewMeasurementSelectedPoints.ClearSelection();
            // Selects the first row in both grids after the remove.
            viewMeasurementAlternativePoints.SelectRows(0, 0);
            viewMeasurementSelectedPoints.SelectRows(0, 0);
            //切换行，针对性实现
            if (viewMeasurementSelectedPoints.RowCount > 0) {
                this.viewMeasurementSelectedPoints_FocusedRowChanged(null, null);
            } else {
                this.viewMeasurementAlternativePoints_FocusedRowChanged(null, null);
            }
        }
        #endregion
        #endregion

        #region 确定和重置按钮的响应
        /// <summary>
        /// 项目编辑确定按钮的响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, EventArgs e) {
            // The checks run in order and stop at the first failure with a message. Nothing is
            // saved until all of them pass.
            if (string.IsNullOrEmpty(teCustomItemName.Text)) {
                XtraMessageBox.Show(_("项目名称不可为空"), _("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            // The pattern matches names made only of whitespace characters and periods, so a name
            // like " . " is rejected.
            if (System.Text.RegularExpressions.Regex.IsMatch(teCustomItemName.EditValue.ToString(), @"^(\s|[.])+$")) { //全空格
                XtraMessageBox.Show(_("项目名称不可全为空格！"), _("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            // The duplicate-name lookup runs for new items and for renamed items. An unchanged
            // name on an edit skips it, so the item's own stored name does not count as a clash.
            if (isAdd || thisItem.NameStr != teCustomItemName.Text) {
                var itemNameExistResult = ItemService.IsItemNameExist(teCustomItemName.Text, !isCephPro);
                if (itemNameExistResult.ResultInfo) {
                    XtraMessageBox.Show(_("与原有项目重名，请重新填写"), _("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
            }
            if (cbeItemType.SelectedIndex < 1) {
                XtraMessageBox.Show(_("方法类型不可为空"), _("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            // The point count required here is the same type limit that btnAddPoint_Click
            // enforces. Together they mean a saved item has exactly that many points.
            CephItemType cephItemType = cbeItemType.SelectedItem.ToString().GetCephItemType();
            int count = cephItemType.GetTypeCount();
            // Fewer selected points than the type needs blocks saving. The message includes the
            // required number, for example "select 3 points".
            if (selectedPoints.Count() < count) {
                XtraMessageBox.Show(_("请选择") + count + _("个点"), _("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            // A true result means there is usable input: a reference text, or at least one
            // complete group of mean and standard deviation values.
            if (!this.CheckInputInvalidate()) {
                XtraMessageBox.Show(_("请输入至少一组数值或参考值"), _("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            // An edit changes the existing thisItem object in place. A new item is created only
            // when thisItem is null.
            ItemVO resultItem = this.thisItem ?? new ItemVO();
            resultItem.ItemType = (cephItemType.GetHashCode());
            resultItem.Reference = teItemReference.Text;
            // Only a brand-new item gets the IsSpecial and IsBuildIn flags set to false. An
            // existing item keeps its flags.
            if (this.thisItem == null) {
                resultItem.IsSpecial = false;
                resultItem.IsBuildIn = false; // 自定义项目创建，由此完成
            }
            // Trim(' ') removes only space characters from the ends. Tabs and other whitespace
            // stay in the name.
            resultItem.NameStr = teCustomItemName.Text.Trim(' ');
            resultItem.DescriptionStr = teDescription.Text;
            // A new item gets the Chinese-name flag and its gender values from SetItemGenderInfo.
            // An edited item uses SetItemGenderUpdateInfo instead.
            if (isAdd) {
                resultItem.IsNameContainChinese = MeasurementMethodHelper.Instance.HasChinese(resultItem.Name);
                this.SetItemGenderInfo(resultItem);
            } else {
                this.SetItemGenderUpdateInfo(resultItem);
            }

            // The item receives the current selectedPoints, in their current P-number order.
            resultItem.Points = this.selectedPoints;
            resultItem.BusinessType = (isCephPro ? IprsBusinessType.Cephlometric : IprsBusinessType.FMA).GetHashCode();
            // The item is saved before the event is raised, so listeners receive an item that has
            // already been stored.
            ItemService.UpdateItemAndPointRelations(resultItem);
            this.ControlReturnEventArgs?.Invoke(true, resultItem);
        }

        /// <summary>
        /// 项目编辑返回按钮的响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e) {
            // Passes false and null so that the listener can tell a cancel apart from a saved
            // item.
            this.ControlReturnEventArgs?.Invoke(false, null);
        }

        /// <summary>
        /// 检查输入参考值或数值是否符合条件
        /// </summary>
        /// <returns></returns>
        private bool CheckInputInvalidate() {
            // A non-empty reference text is enough on its own. Without it, at least one group of
            // four values must be complete.
            if (string.IsNullOrEmpty(teItemReference.Text)) {
                //均值和标准差必须要填一组
                if (!string.IsNullOrEmpty(teItemReplacementPeriodAverage.Text) && !string.IsNullOrEmpty(teItemReplacementPeriodDeviation.Text) && !string.IsNullOrEmpty(teItemPermenantPeriodAverage.Text) && !string.IsNullOrEmpty(teItemPermenantPeriodDeviation.Text)) {
                    return true;
                } else if (!string.IsNullOrEmpty(teItemReplacementPeriodAverageMale.Text) && !string.IsNullOrEmpty(teItemReplacementPeriodDeviationMale.Text) && !string.IsNullOrEmpty(teItemPermenantPeriodAverageMale.Text) && !string.IsNullOrEmpty(teItemPermenantPeriodDeviationMale.Text)) {
                    return true;
                } else if (!string.IsNullOrEmpty(teItemReplacementPeriodAverageFemale.Text) && !string.IsNullOrEmpty(teItemReplacementPeriodDeviationFemale.Text) && !string.IsNullOrEmpty(teItemPermenantPeriodAverageFemale.Text) && !string.IsNullOrEmpty(teItemPermenantPeriodDeviationFemale.Text)) {
                    return true;
                }
                return false;
            } else {
                //参考值必须填写
                return true;
            }
        }

        /// <summary>
        /// 设置项目男女通用的参考值
        /// </summary>
        /// <param name="item"></param>
        private void SetItemGenderInfo(ItemVO item) {
            // The general value takes the general editor first, then the male editor, then the
            // female editor, and ends as empty if all three are empty.
            string commonReplacemntAverage = !string.IsNullOrEmpty(teItemReplacementPeriodAverage.Text) ? teItemReplacementPeriodAverage.Text :
                !string.IsNullOrEmpty(teItemReplacementPeriodAverageMale.Text) ? teItemReplacementPeriodAverageMale.Text :
                !string.IsNullOrEmpty(teItemReplacementPeriodAverageFemale.Text) ? teItemReplacementPeriodAverageFemale.Text : string.Empty;
            string commonReplacemntDeviation = !string.IsNullOrEmpty(teItemReplacementPeriodDeviation.Text) ? teItemReplacementPeriodDeviation.Text :
                !string.IsNullOrEmpty(teItemReplacementPeriodDeviationMale.Text) ? teItemReplacementPeriodDeviationMale.Text :
                !string.IsNullOrEmpty(teItemReplacementPeriodDeviationFemale.Text) ? teItemReplacementPeriodDeviationFemale.Text : string.Empty;
            string commonPermenantAverage = !string.IsNullOrEmpty(teItemPermenantPeriodAverage.Text) ? teItemPermenantPeriodAverage.Text :
                !string.IsNullOrEmpty(teItemPermenantPeriodAverageMale.Text) ? teItemPermenantPeriodAverageMale.Text :
                !string.IsNullOrEmpty(teItemPermenantPeriodAverageFemale.Text) ? teItemPermenantPeriodAverageFemale.Text : string.Empty;
            string commonPermenantDeviation = !string.IsNullOrEmpty(teItemPermenantPeriodDeviation.Text) ? teItemPermenantPeriodDeviation.Text :
                !string.IsNullOrEmpty(teItemPermenantPeriodDeviationMale.Text) ? teItemPermenantPeriodDeviationMale.Text :
                !string.IsNullOrEmpty(teItemPermenantPeriodDeviationFemale.Text) ? teItemPermenantPeriodDeviationFemale.Text : string.Empty;
            // Each gender value uses its own editor when that editor is filled, otherwise the
            // general value from above. For example, with general MeanT empty, male "5" and female
            // "6", the general and male values are "5" and the female value is "6". With only
            // general "5", all three are "5".
            string generalReplacemntAverageMale = string.IsNullOrEmpty(teItemReplacementPeriodAverageMale.Text) ? commonReplacemntAverage : teItemReplacementPeriodAverageMale.Text;
            string generalReplacemntDeviationMale = string.IsNullOrEmpty(teItemReplacementPeriodDeviationMale.Text) ? commonReplacemntDeviation : teItemReplacementPeriodDeviationMale.Text;
            string generalPermenantAverageMale = string.IsNullOrEmpty(teItemPermenantPeriodAverageMale.Text) ? commonPermenantAverage : teItemPermenantPeriodAverageMale.Text;
            string generalPermenantDeviationMale = string.IsNullOrEmpty(teItemPermenantPeriodDeviationMale.Text) ? commonPermenantDeviation : teItemPermenantPeriodDeviationMale.Text;
            string generalReplacemntAverageFemale = string.IsNullOrEmpty(teItemReplacementPeriodAverageFemale.Text) ? commonReplacemntAverage : teItemReplacementPeriodAverageFemale.Text;
            string generalReplacemntDeviationFemale = string.IsNullOrEmpty(teItemReplacementPeriodDeviationFemale.Text) ? commonReplacemntDeviation : teItemReplacementPeriodDeviationFemale.Text;
            string generalPermenantAverageFemale = string.IsNullOrEmpty(teItemPermenantPeriodAverageFemale.Text) ? commonPermenantAverage : teItemPermenantPeriodAverageFemale.Text;
            string generalPermenantDeviationFemale = string.IsNullOrEmpty(teItemPermenantPeriodDeviationFemale.Text) ? commonPermenantDeviation : teItemPermenantPeriodDeviationFemale.Text;

            // After this step, a gender with no input of its own still has values to use, copied
            // from the general group or from the other gender.
            item.MeanT = commonReplacemntAverage;
            item.SdT = commonReplacemntDeviation;
            item.Mean = commonPermenantAverage;
            item.Sd = commonPermenantDeviation;

            item.MeanTMale = generalReplacemntAverageMale;
            item.SdTMale = generalReplacemntDeviationMale;
            item.MeanMale = generalPermenantAverageMale;
            item.SdMale = generalPermenantDeviationMale;

            item.MeanTFemale = generalReplacemntAverageFemale;
            item.SdTFemale = generalReplacemntDeviationFemale;
            item.MeanFemale = generalPermenantAverageFemale;
            item.SdFemale = generalPermenantDeviationFemale;
        }
        #endregion
        #endregion
    }
}
