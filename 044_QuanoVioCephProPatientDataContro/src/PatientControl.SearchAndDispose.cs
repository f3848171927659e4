/*
 * Handles the patient list's search box, grid and tab events, and disposes the control's
 * components. Clearing the search, pressing Enter or emptying the text all run beSearch_Closed,
 * while the query button, refresh and a confirmed move dialog rebuild the grid through
 * BindGridMain. Double-clicking a row whose state is 2 asks the user, then syncs that patient
 * locally. Controls removed from two panels are disposed on removal, and the selected stage tab
 * picks which data binding runs.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using QuanoVio.CephNex.EntityVO;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class PatientControl : XtraUserControl
    {
        /// <summary>
        /// 取消所有正在同步的载入状态
        /// </summary>
        private void CancelSyncLoadState()
        {
            // ToList takes a snapshot of the patients whose CloudState is a synchronizing status
            // before any state is changed below.
            var patientList = cachePatientList.Where(t => synchronizingStatusList.Contains(t.CloudState)).ToList();
            for (int i = 0; i < patientList.Count; i++)
            {
                PatientVO patientTmp = patientList[i];
                patientTmp.CloudState = (int)PatientCloudState.Local;
                // The patient's position in cachePatientList is passed to RefreshRow as the grid
                // row handle, so the grid redraws it with the Local state.
                var index = cachePatientList.FindIndex(t => t.Id == patientTmp.Id);
                bandedGridMain.RefreshRow(index);
            }
        }


        #region 标签选择


        private void beSearch_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Button 1 clears the search; if the popup is open, closing it ends the handler,
            // otherwise beSearch_Closed runs directly with null sender and arguments.
            if (e.Button.Index == 1)
            {
                ClearDetailQueryInfo();
                beSearch.Text = string.Empty;
                if (beSearch.IsPopupOpen)
                {
                    beSearch.ClosePopup();
                    return;
                }
                beSearch_Closed(null, null);
            }
            else if (e.Button.Index == 2)
            {
                beSearch.Text = string.Empty;
                // Button 2 toggles the tag query panel, and tags are loaded only when the panel is
                // about to become visible.
                bool isVisible = tabHeightQuery.Visible;
                if (!isVisible)
                {
                    BindTagQueryDataSource(); //加载标签
                }
                beSearch.Properties.Buttons[2].ImageOptions.SvgImage = svgImageCollection1[0];
                tabHeightQuery.Visible = !isVisible;
                //清空详细查询信息
                if (!tpPatients.Rows[1].Visible)
                {
                    ClearDetailQueryInfo();
                }
                // The tag popup takes the combo's width at a fixed height of 260, and column 1 is
                // 50 pixels narrower, so a 300-pixel combo gives a 300 by 260 popup and a
                // 250-pixel column.
                chkCombTags.Properties.PopupFormSize = new Size(chkCombTags.Width, 260);
                gridLookUpEdit1View.Columns[1].Width = chkCombTags.Width - 50;
            }
        }

        private void beSearch_EditValueChanged(object sender, EventArgs e)
        {
            // An emptied search box runs the same handler as a closed popup, so clearing the text
            // by typing also resets the search.
            if (string.IsNullOrEmpty(beSearch.Text))
            {
                beSearch_Closed(null, null);
            }
        }

        #endregion

        #region 左侧查询过程
        /// <summary>
        /// 查询按钮点击事件（单击）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchData_Click(object sender, EventArgs e)
        {
            BindGridMain();
        }

        /// <summary>
        /// 搜索回车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void beSearch_Properties_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter key, which runs the search the same way as closing the popup.
            if (e.KeyChar == '\r')
            {
                beSearch_Closed(null, null);
            }
        }
        #endregion

        private void bandedGridMain_DoubleClick(object sender, EventArgs e)
        {
            var rowHandle = 0;
            bool isLocal = false;
            // Only state 2 leads to a download prompt; the row handle and local flag returned here
            // are not used.
            int state = GetSelectRowState(out rowHandle, out isLocal, false);
            if (state == 2)
            {
                //下载患者
                if (XtraMessageBox.Show("是否要同步该患者数据到本地？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
                SyncPatientToLocal2();
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefreshData_Click(object sender, EventArgs e)
        {
            logger.Info("刷新患者数据信息。");
            BindGridMain();//刷新患者数据信息
            logger.Info("刷新云空间数据信息。");
            RefreshSpace();//刷新云空间数据信息
        }


        /// <summary>
        /// 转移患者病例
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A move needs a focused row and exactly one selected row; more than one selection
            // shows a message and stops.
            if (bandedGridMain.FocusedRowHandle < 0 || bandedGridMain.GetSelectedRows().Count() < 1)
            {
                return;
            }
            int[] rowHandleList = bandedGridMain.GetSelectedRows();
            if (rowHandleList.Count() > 1)
            {
                XtraMessageBox.Show(QuanoVio.I18N.I18N._("一次只能移动一个患者！"), QuanoVio.I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The dialog is disposed when the using block ends, and the grid is rebuilt only when
            // it returns OK.
            using (FrmMovePatient frm = new FrmMovePatient(GetPatientByRowHandle(rowHandleList[0])))
            {
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    BindGridMain();
                }
            }
        }

        /// <summary>
        /// 处理界面回收
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flpPtLabel_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Removing a control from a WinForms container does not dispose it, so it is disposed
            // here to release its resources.
            e.Control.Dispose();
        }



        /// <summary>
        /// 处理界面回收
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flpMainContainer_ControlRemoved(object sender, ControlEventArgs e)
        {
            e.Control.Dispose();
        }

        private void bandedGridMain_EndSorting(object sender, EventArgs e)
        {
            // isPatientGridSort alternates between 1 and 2, so the first row is selected on every
            // second sort: from 1 the counter becomes 2 with no selection, then from 2 row 0 is
            // selected and the counter returns to 1.
            if (bandedGridMain.RowCount > 0 && isPatientGridSort > 1)
            {
                bandedGridMain.SelectRow(0);
            }
            if (isPatientGridSort >= 2)
            {
                isPatientGridSort = 1;
            }
            else
            {
                isPatientGridSort++;
            }
        }



        /// <summary>
        /// 按阶段或影像类型查询数据
        /// </summary>
        void LoadDatasByStageOrImage()
        {
            // The tab page Name selects the data source; any other page loads nothing.
            string currentTabPageName = tabControlStage.SelectedTabPage.Name;
            switch (currentTabPageName)
            {
                case "tabStage":
                    BindStageDatasInfo();
                    break;
                case "tabImageType":
                    BindImageTypeDataFromSmartV();
                    break;
                default:
                    break;
            }
        }

        #region 阶段或影像类型控制Tabbed各项目事件
        private void tabControlStage_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            LoadDatasByStageOrImage();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on explicit disposal, before the base
            // class disposes the control.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
