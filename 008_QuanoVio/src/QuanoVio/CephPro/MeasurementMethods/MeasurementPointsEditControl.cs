/*
 * Edits one measurement point in one of two modes. A custom point is placed by clicking on a
 * reference image, which draws a labelled arrow onto it. A computed point is built from four base
 * points chosen from the points that are not computed themselves. The host calls
 * BindPointsToControls with an existing point to edit it, or with null to create one; that call
 * picks the tab and loads either the saved drawing or the two point lists. The mode buttons, the
 * name box handler and peCustomPoint_MouseClick share the drawing state: _curState, lastPoint,
 * pointloc, textLoc and tips. Confirm checks the input, writes through PointService and reports
 * through ControlReturnEventArgs, while Cancel reports false with no point.
 */
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Properties;
using QuanoVio.I18N;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Screen = QuanoVio.Utility.Screen;



namespace QuanoVio.CephPro.MeasurementMethods
{
    /// <summary>
    /// 测量点编辑界面
    /// </summary>
    public partial class MeasurementPointsEditControl : XtraUserControl
    {
        #region 属性

        /// <summary>
        /// 界面关闭事件
        /// </summary>
        public Action<bool, PointVO> ControlReturnEventArgs;

        /// <summary>
        /// 当前鼠碰到的可选点数据行index
        /// </summary>
        private int latestAlternativeHandle = 0;
        /// <summary>
        /// 当前鼠碰到的已选点数据行index
        /// </summary>
        private int latestSelectedHandle = 0;


        /// <summary>
        /// 是否为新建
        /// </summary>
        private bool isAdd = false;

        /// <summary>
        /// 是否锁定切换
        /// </summary>
        private bool lockTab = false;


        /// <summary>
        /// 当前Tab为自定义点，是否为绘制状态
        /// </summary>
        private bool isDraw = false;
        /// <summary>
        /// 当前编辑的信息
        /// </summary>
        private PointVO thisPoint;

        /// <summary>
        /// 直短横线端点
        /// </summary>
        private Point pointloc = new Point(-1, -1);
        /// <summary>
        /// 横线末端坐标
        /// </summary>
        private Point textLoc = new Point(-1, -1);
        /// <summary>
        /// 上次鼠标点击的位置
        /// </summary>
        private Point lastPoint;

        /// <summary>
        /// 标记信息
        /// </summary>
        private string tips = string.Empty;
        /// <summary>
        ///字体类型
        /// </summary>
        private Font tipfont = new Font(SystemFonts.DefaultFont.Name, 18);

        private Pen tippen = new Pen(Color.Green, 2);

        /// <summary>
        /// 可选基点
        /// </summary>
        private List<PointVO> alternativePoints;

        /// <summary>
        /// 已选基点
        /// </summary>
        private List<PointVO> selectedPoints;

        /// <summary>
        /// 当前绘图状态
        /// </summary>
        private DrawState _curState;

        /// <summary>
        /// Set by the constructor. True selects the ceph reference image and business type. False
        /// selects the front-face image and type, hides the computed-point tab and makes
        /// GetPointVOs fetch only front-face points.
        /// </summary>
        private bool isCephPro = true;

        #endregion End 属性

        #region 初始化

        /// <summary>
        /// InitializeComponent must run before DesignerI18N and the font and image changes below,
        /// because they all change controls that the designer code creates.
        /// </summary>
        public MeasurementPointsEditControl(bool isCephPro)
        {
            this.isCephPro = isCephPro;
            InitializeComponent();
            DesignerI18N();
            // On a working area 1366 or 1440 pixels wide, the method label gets a smaller font. In
            // English the two note labels shrink further as well.
            if (Screen.PrimaryScreen.WorkingArea.Width == 1366 || Screen.PrimaryScreen.WorkingArea.Width == 1440)
            {
                labelControl7.Font = new Font("微软雅黑", 9);
                if (GlobalConfig.GetInstance().SystemConfig.CultureLanguage == CultureLanguageEnum.en_US)
                {
                    labelControl10.Font = new Font("微软雅黑", 7);
                    labelControl11.Font = new Font("微软雅黑", 7);
                }
            }

            // Computed points are offered only in ceph mode, so the second tab is hidden
            // otherwise.
            if (!isCephPro)
            {
                xtraTabPage2.PageVisible = false;
            }

            // The designer always loads the ceph image, so it is replaced here by the base image
            // that matches the mode.
            this.peCustomPoint.Image = null;
            if (isCephPro)
            {
                this.peCustomPoint.Image = Resources.newnavimage_HD;
            }
            else
            {
                this.peCustomPoint.Image = Resources.frontfacenavimage;
            }

        }

        /// <summary>
        /// Replaces the designer's fixed Chinese captions with translated text. Run it again if the
        /// language can change while the control is open.
        /// </summary>
        private void DesignerI18N()
        {
            this.xtraTabPage1.Text = I18N.I18N._("自定义点");
            this.btnSubmitCustomPoint.ToolTip = I18N.I18N._("移动文本信息");
            this.btnRefreshCustomPoint.ToolTip = I18N.I18N._("重新绘制");
            this.btnPaint.ToolTip = I18N.I18N._("绘制点及文本信息");
            this.labelControl2.Text = I18N.I18N._("描述");
            // In English, the translated description caption is replaced with a short fixed word.
            if (GlobalConfig.GetInstance().SystemConfig.CultureLanguage == CultureLanguageEnum.en_US)
            {
                this.labelControl2.Text = "Desc";
            }
            this.labelControl1.Text = I18N.I18N._("名称");
            this.xtraTabPage2.Text = I18N.I18N._("计算所得点");
            // The long note is translated as two separate keys joined together, so both keys must
            // exist in the translation table.
            this.labelControl11.Text = I18N.I18N._("P1、P2、P3、P4四点必须不相同；P1、P2、P3、P4四点不能选择已经作为标记点的点；若已经将P1、P2、P3、P4四个点作为需要计算的点，则P1、P2、P") + I18N.I18N._("3、P4四点不能再设置为标记点");
            this.labelControl10.Text = I18N.I18N._("注：");
            this.gcItemsAlternativePoints.Text = I18N.I18N._("可选点");
            this.gcItemsSelectedPoints.Text = I18N.I18N._("已选点");
            this.labelControl9.Text = I18N.I18N._("注");
            this.labelControl8.Text = I18N.I18N._(":P1、P3在一条直线上；P2、P4在一条直线上；P1、P2、P3、P4四个点必须为图示顺序");
            this.labelControl7.Text = I18N.I18N._("P1、P2、P3、P4组成的矩形的中心点O即为计算得到的点");
            this.labelControl5.Text = I18N.I18N._("方法：四点中心点");
            this.labelControl3.Text = I18N.I18N._("描述");
            this.labelControl6.Text = I18N.I18N._("名称");
            this.btnCancel.Text = I18N.I18N._("取消");
            this.btnConfirm.Text = I18N.I18N._("确定");
        }


        #endregion End  初始化         

        #region 方法

        /// <summary>
        /// 获取当前业务类型的所有点
        /// </summary>
        /// <returns></returns>
        private List<PointVO> GetPointVOs()
        {
            // On failure the service error is shown in a message box and an empty list is
            // returned, so the callers build empty grids instead of failing.
            List<PointVO> pointVOs = new List<PointVO>();
            int? businessType = null;
            // A null business type is passed on for ceph; front-face mode narrows the query to
            // front-face points.
            if (!isCephPro) businessType = (int)IprsBusinessType.frontfaceiprs;
            var result = PointService.GetPoints(businessType);
            if (!result.Success)
            {
                XtraMessageBox.Show(I18N.I18N._(result.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return pointVOs;
            }
            pointVOs = result.ResultInfo;

            return pointVOs;
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="point"></param>
        public void BindPointsToControls(PointVO point = null)
        {
            // lastPoint (-1,-1) means no click has been made yet. peCustomPoint_MouseClick checks
            // this and ignores calls made from code until the user clicks.
            lastPoint = new Point(-1, -1);
            thisPoint = point;
            // lockTab must be false while SelectedTabPageIndex is changed below, or
            // xtcPointEdit_Selecting would cancel the switch. It is set again at the end of the
            // edit branch.
            lockTab = false;
            isDraw = false;
            isAdd = point == null;
            this.btnRefreshCustomPoint.Enabled = false;
            this.btnSubmitCustomPoint.Enabled = false;
            // The order matters in the edit branch. Checking btnSubmitCustomPoint after this line
            // runs its handler, which moves _curState from None to DrawText, so later clicks only
            // move the label.
            _curState = DrawState.None;


            // When editing, the point already has a saved drawing, so isDraw is true and Confirm
            // will not ask for a new one. Built-in points keep their names locked.
            if (!isAdd)
            {

                teCustomPointName.Enabled = !point.IsBuildIn;
                teResultPointName.Enabled = !point.IsBuildIn;
                this.btnRefreshCustomPoint.Enabled = true;
                this.btnSubmitCustomPoint.Enabled = true;
                btnSubmitCustomPoint.Checked = true;
                isDraw = true;

                //自定义点
                var pStr = PointService.GetComputeChildNameListstring(point.Id);
                // A point with no child names is treated as a custom point and opens on the first
                // tab. Any other point opens the computed-point tab with its base points loaded.
                if (string.IsNullOrEmpty(pStr.ResultInfo))
                {
                    xtcPointEdit.SelectedTabPageIndex = 0;

                    // The saved coordinates are in image pixels, the same space
                    // peCustomPoint_MouseClick draws in. A later label move keeps pointloc and
                    // replaces only textLoc.
                    pointloc.X = point.X;
                    pointloc.Y = point.Y;
                    textLoc.X = point.TextX;
                    textLoc.Y = point.TextY;

                    //重新获取标记点数据、显示
                    Bitmap bitmap = MeasurementMethodsImageHelper.Instance.GetPointImage(point);
                    this.peCustomPoint.Image = bitmap;
                    // Setting the name runs teCustomPointName_EditValueChanged, which sets tips.
                    // Its redraw call returns early because lastPoint is still (-1,-1), so the
                    // image from the helper stays on screen.
                    teCustomPointName.Text = point.NameStr;
                    mmeCustomPointDescription.Text = point.DescriptionStr;

                }
                //计算点
                else
                {
                    xtcPointEdit.SelectedTabPageIndex = 1;
                    teResultPointName.Text = point.NameStr;
                    teResultPointDescription.Text = point.DescriptionStr;
                    GetPoints(point);
                }
                lockTab = true;

            }
            else
            {
                // In add mode both tabs start empty. Setting an empty name also runs the name
                // handler, which does nothing for empty text.
                xtcPointEdit.SelectedTabPageIndex = 0;
                this.peCustomPoint.Image = isCephPro ? Resources.newnavimage_HD : Resources.frontfacenavimage;
                teCustomPointName.Enabled = true;
                teResultPointName.Enabled = true;
                teCustomPointName.Text = String.Empty;
                mmeCustomPointDescription.Text = String.Empty;

                teResultPointName.Text = String.Empty;
                teResultPointDescription.Text = String.Empty;
                teCustomPointName.Focus();
                GetPoints();
            }
        }

        /// <summary>
        /// 获取可选点与已选点
        /// </summary>
        public void GetPoints(PointVO point = null)
        {
            // Both lists are rebuilt on every call. The selected list starts empty for a new
            // point, and for an existing point it holds that point's parents.
            alternativePoints = new List<PointVO>();
            selectedPoints = new List<PointVO>();
            if (point == null)
            {
                alternativePoints = GetPointVOs().Where(i => !i.IsCompute).OrderBy(i => i.NameStr).ToList();
            }
            else
            {

                // The parents come back in the order the service returns them. That order becomes
                // P1 to P4 after renumbering below.
                selectedPoints = PointService.GetParentPoints(point.Id).ResultInfo;
                GetPointVOs().Where(i => !i.IsCompute).OrderBy(i => i.NameStr).ToList().ForEach(i =>
                {
                    // Candidates are limited to points that are not computed, and any point
                    // already selected is left out by Id so it cannot appear in both grids.
                    if (!i.IsCompute && !selectedPoints.Exists(d => d.Id == i.Id))
                    {
                        alternativePoints.Add(i);
                    }
                });
                int index = 0;
                // PointIndex is a display label rebuilt from list position; for example, a
                // three-item list becomes P1, P2, P3. Every method that reorders selectedPoints
                // repeats this step.
                selectedPoints.ForEach(i => i.PointIndex = "P" + (++index).ToString());
            }
            // The candidate grid is bound to a name-sorted sequence over alternativePoints. The
            // selected grid is bound to the list itself, so its row handles match list indices.
            this.gridMeasurementCalcAlternativePoint.DataSource = alternativePoints.OrderBy(i => i.NameStr);
            this.gridMeasurementCalcAlternativePoint.RefreshDataSource();
            this.gridMeasurementCalcSelectedPoint.DataSource = selectedPoints;
            this.gridMeasurementCalcSelectedPoint.RefreshDataSource();

        }

        /// <summary>
        /// 当前选中行 单击重新绘制图形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewMeasurementCalcAlternativePoint_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Clicking the row that already has focus raises no FocusedRowChanged event, so the
            // preview is refreshed here instead.
            if (e.RowHandle == latestAlternativeHandle)
            {
                viewMeasurementCalcAlternativePoint_FocusedRowChanged(null, null);
            }
        }

        /// <summary>
        /// 当前选中行 单击重新绘制图形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewMeasurementCalcSelectedPoint_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Same as the candidate grid: clicking the focused row again redraws the preview.
            if (e.RowHandle == latestSelectedHandle)
            {
                viewMeasurementCalcSelectedPoint_FocusedRowChanged(null, null);
            }
        }

        /// <summary>
        /// 当前选中行 重新绘制图形 显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewMeasurementCalcAlternativePoint_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // The preview always follows the focused row read from the view, so this can also be
            // called with null arguments from the add and remove handlers.
            latestAlternativeHandle = viewMeasurementCalcAlternativePoint.FocusedRowHandle;
            PointVO point = viewMeasurementCalcAlternativePoint.GetRow(viewMeasurementCalcAlternativePoint.FocusedRowHandle) as PointVO;
            SetPointInfo(point);
        }

        /// <summary>
        /// 已选行重新绘制图形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewMeasurementCalcSelectedPoint_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Stores the focused handle so viewMeasurementCalcSelectedPoint_RowClick can tell
            // whether a click landed on the same row.
            latestSelectedHandle = viewMeasurementCalcSelectedPoint.FocusedRowHandle;
            PointVO point = viewMeasurementCalcSelectedPoint.GetRow(viewMeasurementCalcSelectedPoint.FocusedRowHandle) as PointVO;
            SetPointInfo(point);
        }

        /// <summary>
        /// 名称改变 重新绘制图形 显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void teCustomPointName_EditValueChanged(object sender, EventArgs e)
        {
            // Empty text is ignored, so clearing the box keeps the last label. Otherwise the label
            // is redrawn at the last click with the new name; before any click the redraw returns
            // early.
            if (!string.IsNullOrEmpty(teCustomPointName.Text))
            {
                tips = teCustomPointName.Text;
                //重绘标记目标点名称
                peCustomPoint_MouseClick(null, null);
            }
        }



        /// <summary>
        /// 设置点信息
        /// </summary>
        /// <param name="point"></param>
        private void SetPointInfo(PointVO point)
        {
            // A null point, such as a negative handle or an empty grid, clears the preview instead
            // of keeping a stale image.
            if (point != null)
            {
                Bitmap bitmap = MeasurementMethodsImageHelper.Instance.GetPointImage(point);
                this.pePointDisplay.Image = bitmap;
            }
            else
            {
                this.pePointDisplay.Image = null;
            }

        }

        /// <summary>
        /// 已选点 上移下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gcItemsSelectedPoints_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            // The selected handles are read before the guards. The swaps below use them directly
            // as indices into selectedPoints, which depends on the grid being bound to that list.
            int[] rows = viewMeasurementCalcSelectedPoint.GetSelectedRows();
            if (viewMeasurementCalcSelectedPoint.RowCount < 1 || viewMeasurementCalcSelectedPoint.FocusedRowHandle < 0)
            {
                return;
            }
            // Header button 1 moves the selection up and button 2 moves it down, following the
            // indices given to the two header buttons.
            if (e.Button.Properties.VisibleIndex == 1)
            {
                // Moving up stops when the first selected row is already at the top. The swaps run
                // from first to last so a block moves together: with rows {1,2} in [A,B,C],
                // swapping 1 with 0 gives [B,A,C], then 2 with 1 gives [B,C,A].
                if (rows.First() == 0) return;
                for (int i = 0; i < rows.Count(); i++)
                {
                    var t = selectedPoints[rows[i]];
                    selectedPoints[rows[i]] = selectedPoints[rows[i] - 1];
                    selectedPoints[rows[i] - 1] = t;
                    rows[i]--;
                }
            }
            else if (e.Button.Properties.VisibleIndex == 2)
            {
                // Moving down stops when the last selected row is already at the bottom. The swaps
                // run from last to first so a block of adjacent rows does not overwrite itself.
                if (rows.Last() + 1 == selectedPoints.Count()) return;
                for (int i = rows.Count() - 1; i > -1; i--)
                {
                    var t = selectedPoints[rows[i]];
                    selectedPoints[rows[i]] = selectedPoints[rows[i] + 1];
                    selectedPoints[rows[i] + 1] = t;
                    rows[i]++;
                }

            }
            // After the swap, positions are renumbered so P1 to P4 follow the new order, which
            // decides the order the base points are saved in.
            int index = 0;
            selectedPoints.ForEach(i => i.PointIndex = "P" + (++index).ToString());

            this.gridMeasurementCalcSelectedPoint.DataSource = selectedPoints;
            this.gridMeasurementCalcSelectedPoint.RefreshDataSource();
            viewMeasurementCalcSelectedPoint.ClearSelection();
            // rows now holds the moved positions, so the same points stay selected after the grid
            // is rebound.
            foreach (var row in rows)
            {
                viewMeasurementCalcSelectedPoint.SelectRow(row);
            }
        }

        /// <summary>
        /// 基点添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddCalcPoints_Click(object sender, EventArgs e)
        {
            // A computed point takes at most four base points. A full list is refused first, and
            // then any pick that would go past four; for example, 3 selected plus 2 picked makes 5
            // and is refused.
            var rows = viewMeasurementCalcAlternativePoint.GetSelectedRows();
            if (viewMeasurementCalcSelectedPoint.RowCount >= 4)
            {
                XtraMessageBox.Show(I18N.I18N._("该类型的可选点已达到上限"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Picking more points than the room left under four allows is refused.
            if (rows.Count() + viewMeasurementCalcSelectedPoint.RowCount > 4)
            {
                XtraMessageBox.Show(I18N.I18N._("不可添加多于该类型上限的点"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (viewMeasurementCalcAlternativePoint.RowCount < 1 || viewMeasurementCalcAlternativePoint.FocusedRowHandle < 0)
            {
                return;
            }

            // The points are read from the view by handle before any rebinding, while the handles
            // still match. Going from the last handle to the first adds the picks to
            // selectedPoints in reverse grid order.
            for (int i = rows.Count() - 1; i > -1; i--)
            {
                var point = viewMeasurementCalcAlternativePoint.GetRow(rows[i]) as PointVO;
                selectedPoints.Add(point);
                alternativePoints.Remove(point);
            }
            int index = 0;
            selectedPoints.ForEach(i => i.PointIndex = "P" + (++index).ToString());
            this.gridMeasurementCalcAlternativePoint.DataSource = alternativePoints.OrderBy(i => i.NameStr);
            this.gridMeasurementCalcAlternativePoint.RefreshDataSource();
            this.gridMeasurementCalcSelectedPoint.DataSource = selectedPoints;
            this.gridMeasurementCalcSelectedPoint.RefreshDataSource();
            viewMeasurementCalcAlternativePoint.ClearSelection();
            viewMeasurementCalcSelectedPoint.ClearSelection();
            // After rebinding, the first candidate row and the last selected row are selected. For
            // an empty selected grid row2 falls back to 0.
            int row2 = viewMeasurementCalcSelectedPoint.RowCount > 0 ? viewMeasurementCalcSelectedPoint.RowCount - 1 : 0;
            viewMeasurementCalcAlternativePoint.SelectRows(0, 0);
            viewMeasurementCalcSelectedPoint.SelectRows(row2, row2);

            // The preview shows the focused candidate while candidates remain, and otherwise the
            // focused selected point.
            if (viewMeasurementCalcAlternativePoint.RowCount > 0)
            {
                this.viewMeasurementCalcAlternativePoint_FocusedRowChanged(null, null);
            }
            else
            {
                this.viewMeasurementCalcSelectedPoint_FocusedRowChanged(null, null);
            }
        }

        /// <summary>
        /// 基点移除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemoveCalcPoints_Click(object sender, EventArgs e)
        {
            // Handles are read before the list changes. The loop runs from the last handle to the
            // first so that earlier handles still point at the right rows.
            var rows = viewMeasurementCalcSelectedPoint.GetSelectedRows();
            if (viewMeasurementCalcSelectedPoint.RowCount < 1 || viewMeasurementCalcSelectedPoint.FocusedRowHandle < 0)
            {
                return;
            }
            // Each removed point is put back into the candidates. Its place in that list does not
            // matter because the grid is rebound to a name-sorted view of it.
            for (int i = rows.Count() - 1; i > -1; i--)
            {
                var point = viewMeasurementCalcSelectedPoint.GetRow(rows[i]) as PointVO;
                //加回去
                alternativePoints.Insert(0, point);
                //移除
                selectedPoints.Remove(point);
            }
            int index = 0;
            selectedPoints.ForEach(i => i.PointIndex = "P" + (++index).ToString());
            this.gridMeasurementCalcAlternativePoint.DataSource = alternativePoints.OrderBy(i => i.NameStr);
            this.gridMeasurementCalcAlternativePoint.RefreshDataSource();
            this.gridMeasurementCalcSelectedPoint.DataSource = selectedPoints;
            this.gridMeasurementCalcSelectedPoint.RefreshDataSource();
            viewMeasurementCalcAlternativePoint.ClearSelection();
            viewMeasurementCalcSelectedPoint.ClearSelection();
            viewMeasurementCalcAlternativePoint.SelectRows(0, 0);
            viewMeasurementCalcSelectedPoint.SelectRows(0, 0);
            // The preview stays on the selected grid while it has rows, and otherwise moves to the
            // candidates.
            if (viewMeasurementCalcSelectedPoint.RowCount > 0)
            {
                this.viewMeasurementCalcSelectedPoint_FocusedRowChanged(null, null);
            }
            else
            {
                this.viewMeasurementCalcAlternativePoint_FocusedRowChanged(null, null);
            }

        }



        #region 编辑基点界面事件

        private void xtcPointEdit_Selecting(object sender, TabPageCancelEventArgs e)
        {
            // In edit mode the tab is fixed, so a custom point cannot be saved as a computed point
            // or the other way round.
            if (lockTab)
            {
                e.Cancel = true;
            }
        }

        private void xtcPointEdit_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Only in add mode does changing tabs put the cursor in that tab's name box.
            if (isAdd)
            {
                if (xtcPointEdit.SelectedTabPageIndex == 1)
                {
                    teResultPointName.Focus();
                }
                else
                {

                    teCustomPointName.Focus();
                }
            }
        }

        /// <summary>
        /// 绘制状态切换时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPaint_CheckedChanged(object sender, EventArgs e)
        {
            // Drawing needs a name because the name is the label text. Unchecking here runs this
            // handler again with Checked false, which does nothing.
            if (btnPaint.Checked)
            {
                if (string.IsNullOrEmpty(teCustomPointName.Text))
                {
                    btnPaint.Checked = false;
                    XtraMessageBox.Show(I18N.I18N._("请先输入自定义点的名称"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Paint and label-move modes exclude each other. _curState becomes DrawPoint only
                // on the first click in paint mode.
                this.btnSubmitCustomPoint.Checked = false;
            }
        }
        /// <summary>
        /// 文字编辑状态切换时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmitCustomPoint_CheckedChanged(object sender, EventArgs e)
        {
            // Switching to label-move mode unchecks paint. Clicks after this move only textLoc and
            // keep the marked point where it is.
            if (this.btnSubmitCustomPoint.Checked)
            {
                this.btnPaint.Checked = false;
                _curState = DrawState.DrawText;
            }
        }

        /// <summary>
        /// 重绘状态改变时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefreshCustomPoint_CheckedChanged(object sender, EventArgs e)
        {
            // This handler runs on every check change, including the uncheck below, so it runs
            // twice per press; the steps give the same result each time. It clears the drawing and
            // returns to the plain base image.
            this.isDraw = false;
            this.lastPoint = new Point(-1, -1);
            this.btnPaint.Checked = false;
            this.btnSubmitCustomPoint.Checked = false;
            this.btnSubmitCustomPoint.Enabled = false;
            // Refresh and label-move stay disabled until a new point is clicked in paint mode, and
            // isDraw false makes Confirm require that new drawing.
            this.btnRefreshCustomPoint.Checked = false;
            this.btnRefreshCustomPoint.Enabled = false;
            this._curState = DrawState.None;
            this.peCustomPoint.Image = null;
            if (isCephPro)
            {
                this.peCustomPoint.Image = Resources.newnavimage_HD;
            }
            else
            {
                this.peCustomPoint.Image = Resources.frontfacenavimage;
            }
        }

        /// <summary>
        /// 鼠标点击时, 绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void peCustomPoint_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks and redraw calls do nothing unless the paint or label-move button is checked.
            if (!btnPaint.Checked && !btnSubmitCustomPoint.Checked) return;
            // A real click records the position. A call from code has a null sender and reuses the
            // last recorded position.
            if (sender is PictureEdit)
            {

                // In paint mode a click places a new point and takes the current name as the
                // label. It also enables the refresh and label-move buttons.
                if (!btnSubmitCustomPoint.Checked)
                {
                    this.btnRefreshCustomPoint.Enabled = true;
                    this.btnSubmitCustomPoint.Enabled = true;
                    tips = teCustomPointName.Text;
                    _curState = DrawState.DrawPoint;
                }
                lastPoint = new Point(e.X, e.Y);
            }
            // Calls from code before any real click return here, so nothing is drawn at (-1,-1).
            if (e == null && lastPoint.X < 0)
            {
                return;
            }
            // isDraw is set before the size and state checks, so an early return below still
            // counts as drawn for Confirm.
            isDraw = true;
            float dw = peCustomPoint.Width;
            float dh = peCustomPoint.Height;
            if (dw == 0 || dh == 0)
            {
                return;
            }
            if (_curState == DrawState.None)
            {
                return;
            }
            // The shown image is disposed and a new copy of the base resource is drawn on. Each
            // redraw therefore shows only one marker and label.
            if (peCustomPoint.Image != null)
            {
                peCustomPoint.Image.Dispose();
            }
            Image image = null;
            if (isCephPro)
            {
                image = Resources.newnavimage_HD;
            }
            else
            {
                image = Resources.frontfacenavimage;
            }
            //点击坐标
            float d = ((image.Width / dw) >= (image.Height / dh)) ? ((image.Width / dw)) : ((image.Height / dh));
            // Maps the click from control pixels to image pixels under Zoom sizing. d is image
            // pixels per control pixel, and x0 and y0 are the empty margins. Example: a 1000×800
            // image in a 500×500 control gives d=2 and margins (0,50); a click at (250,250) maps
            // to (500,400).
            int x0 = (int)((dw - (image.Width / d)) / 2);
            int y0 = (int)((dh - (image.Height / d)) / 2);
            int x = (int)((lastPoint.X - x0) * d);
            int y = (int)((lastPoint.Y - y0) * d);


            //绘制 目的图 构建画布
            Graphics g = Graphics.FromImage(image);
            // The pen's arrow cap puts the arrowhead at the end of the line. The line runs from
            // the label to the point, so the arrow points at the marked point.
            g.MeasureString(tips, tipfont);
            Pen p = new Pen(Color.Green, 2);
            AdjustableArrowCap lineCap = new AdjustableArrowCap(6, 6, true);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            p.CustomEndCap = lineCap;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // A new point also gets a default label position next to it. Label-move mode replaces
            // only textLoc.
            if (_curState == DrawState.DrawPoint)
            {
                pointloc = new Point(x, y);
                textLoc = GetInitTextLoc(pointloc, image.Width, image.Height);
            }
            else if (_curState == DrawState.DrawText)
            {
                textLoc = new Point(x, y);
            }
            // The label text is drawn with its top-left corner at textLoc, with the connecting
            // line starting from that corner.
            g.DrawString(tips, tipfont, Brushes.Green, textLoc.X, textLoc.Y);
            g.DrawLine(p, textLoc.X, textLoc.Y, pointloc.X, pointloc.Y);

            // A thin border is drawn, then a red dot 8 pixels wide centred on the point, drawn
            // last so it sits on top of the line.
            g.DrawRectangle(new Pen(Color.FromArgb(63, 63, 63), 1), new Rectangle(0, 0, image.Width - 2, image.Height - 2));
            g.FillEllipse(new SolidBrush(Color.Red), new Rectangle(pointloc.X - 4, pointloc.Y - 4, 8, 8));
            g.Dispose();
            // This edited copy becomes the shown image, and the next call disposes it.
            this.peCustomPoint.Image = image;
        }

        /// <summary>
        /// 获取初始化文字坐标
        /// </summary>
        /// <param name="pointloc">点坐标</param>
        /// <param name="imagewidth">图片宽度</param>
        /// <param name="imageheight">图片高度</param>
        /// <returns></returns>
        private Point GetInitTextLoc(Point pointloc, int imagewidth, int imageheight)
        {
            // The label starts 25 image pixels from the point, toward the centre, depending on the
            // quarter the point falls in. A point outside the four cases gets no offset.
            Point pp = new Point(pointloc.X, pointloc.Y);
            // Example: for a 1000×800 image, a point at (900,100) is in the top-right quarter, so
            // the label goes to (875,125). A point at (500,600) matches no branch because of the
            // strict bounds, so the label sits on the point.
            if (imagewidth / 2 <= pointloc.X && pointloc.X <= imagewidth && 0 <= pointloc.Y && pointloc.Y <= imageheight / 2)
            {
                pp.X = pointloc.X - 25;
                pp.Y = pointloc.Y + 25;
            }
            else if (0 < pointloc.X && pointloc.X < imagewidth / 2 && 0 <= pointloc.Y && pointloc.Y <= imageheight / 2)
            {
                pp.X = pointloc.X + 25;
                pp.Y = pointloc.Y + 25;
            }
            else if (0 < pointloc.X && pointloc.X < imagewidth / 2 && imageheight / 2 < pointloc.Y && pointloc.Y <= imageheight)
            {
                pp.X = pointloc.X + 25;
                pp.Y = pointloc.Y - 25;
            }
            else if (imagewidth / 2 < pointloc.X && pointloc.X < imagewidth && imageheight / 2 < pointloc.Y && pointloc.Y <= imageheight)
            {
                pp.X = pointloc.X - 25;
                pp.Y = pointloc.Y - 25;
            }
            return pp;
        }


        #endregion


        /// <summary>
        /// 确认按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            #region 判断数据合法性
            // The open tab decides whether a custom point or a computed point is saved.
            if (xtcPointEdit.SelectedTabPageIndex == 0)
            {
                if (string.IsNullOrEmpty(teCustomPointName.Text))
                {
                    XtraMessageBox.Show(I18N.I18N._("自定义点的名称不可为空！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // This pattern matches names made only of whitespace and dots, such as "  " or
                // "..".
                if (Regex.IsMatch(this.teCustomPointName.EditValue.ToString(), @"^(\s|[.])+$"))
                {
                    XtraMessageBox.Show(I18N.I18N._("自定义点的名称不可全为空格！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The duplicate-name check runs only when adding or when the name has changed, so
                // an unchanged name does not clash with its own record.
                if (isAdd || (thisPoint.NameStr != teCustomPointName.Text))
                {
                    if (PointService.IsPointNameExist(teCustomPointName.Text, !isCephPro).ResultInfo)
                    {
                        XtraMessageBox.Show(I18N.I18N._("与原有点重名，请重新填写！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                // Without a drawn position there are no coordinates to save.
                if (!isDraw)
                {
                    XtraMessageBox.Show(I18N.I18N._("请绘制点的位置！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                #endregion
                // When editing, the bound PointVO is changed in place. Only new points get a
                // creation time and the Chinese-name flag.
                var point = thisPoint;
                if (isAdd)
                {
                    point = new PointVO();
                    point.CreateTime = DateTime.Now;
                    point.IsNameContainChinese = MeasurementMethodHelper.Instance.HasChinese(teCustomPointName.Text);
                }
                point.IsBuildIn = false;
                // The name is trimmed of spaces and stored as both the short and the full name.
                // The image-pixel coordinates from the drawing are stored with it.
                point.NameStr = point.FullNameStr = teCustomPointName.Text.Trim(' ');
                point.DescriptionStr = mmeCustomPointDescription.Text;
                point.X = pointloc.X;
                point.Y = pointloc.Y;
                point.TextX = textLoc.X;
                point.TextY = textLoc.Y;
                point.IsCompute = false;
                point.UpdateTime = DateTime.Now;
                if (isCephPro)
                {
                    point.BusinessType = IprsBusinessType.ceph.GetHashCode();
                }
                else
                {
                    point.BusinessType = IprsBusinessType.frontfaceiprs.GetHashCode();
                }
                // A new point takes the Id returned by CreatePoint before the callback, so the
                // host receives a point it can look up.
                if (isAdd)
                {
                    var id = PointService.CreatePoint(point).ResultInfo;
                    point.Id = id;
                    ControlReturnEventArgs?.Invoke(true, point);
                }
                else
                {
                    PointService.UpdateInfo(point);
                    ControlReturnEventArgs?.Invoke(true, point);
                }

            }
            else
            {
                // The computed tab repeats the name checks, reading its own name box.
                if (string.IsNullOrEmpty(this.teResultPointName.Text))
                {
                    XtraMessageBox.Show(I18N.I18N._("计算所得点的名称不可为空！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (Regex.IsMatch(this.teResultPointName.EditValue.ToString(), @"^(\s|[.])+$"))
                {
                    XtraMessageBox.Show(I18N.I18N._("计算所得点的名称不可全为空格！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (isAdd ||(thisPoint.NameStr != teResultPointName.Text))
                {
                    if (PointService.IsPointNameExist(teResultPointName.Text, !isCephPro).ResultInfo)
                    {
                        XtraMessageBox.Show(I18N.I18N._("与原有点重名，请重新填写！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                // Fewer than four base points are refused. btnAddCalcPoints_Click already blocks
                // more than four, so only exactly four pass.
                if (selectedPoints.Count() < 4)
                {
                    XtraMessageBox.Show(I18N.I18N._("所需基点数量不足！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // 编辑的情况下，先移除当前编辑的点所有的子点的此基点依赖关系
                if (!isAdd)
                {
                    // Before new links are written, the existing base-point links are removed from
                    // the stored record. Base points that were taken out of the list therefore do
                    // not stay linked.
                    var curPoint = PointService.GetPointById(thisPoint.Id).ResultInfo;
                    if (curPoint != null)
                    {
                        PointService.SubFromAllChildPointsRefer(curPoint.Id);
                    }
                }
                // For an existing point the bound PointVO is reused in place; for a new one a
                // fresh PointVO is built.
                var calcPoint = thisPoint;
                if (isAdd)
                {
                    calcPoint = new PointVO();
                    calcPoint.CreateTime = DateTime.Now;
                    calcPoint.IsNameContainChinese = MeasurementMethodHelper.Instance.HasChinese(teResultPointName.Text);
                }
                calcPoint.IsBuildIn = false;
                calcPoint.NameStr = calcPoint.FullNameStr = teResultPointName.Text.Trim(' ');
                calcPoint.DescriptionStr = teResultPointDescription.Text;
                calcPoint.IsCompute = true;
                calcPoint.UpdateTime = DateTime.Now;
                if (isCephPro)
                {
                    calcPoint.BusinessType = IprsBusinessType.ceph.GetHashCode();
                }
                else
                {
                    calcPoint.BusinessType = IprsBusinessType.frontfaceiprs.GetHashCode();
                }
                if (isAdd)
                {
                    PointService.CreatePoint(calcPoint);
                    // Links are added in list order, which is the P1 to P4 order set by the move
                    // buttons.
                    selectedPoints.ForEach(i => PointService.BeParentAdd(calcPoint.Id, i.Id));
                    ControlReturnEventArgs?.Invoke(true, calcPoint);
                }
                else
                {
                    PointService.UpdateInfo(calcPoint);
                    selectedPoints.ForEach(i => PointService.BeParentAdd(calcPoint.Id, i.Id));
                    ControlReturnEventArgs?.Invoke(true, calcPoint);
                }
            }
            // Reset runs only after a save succeeds. A failed check returns earlier and leaves the
            // control open with its input.
            Reset();
        }
        /// <summary>
        /// 取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel saves nothing and reports false with no point.
            ControlReturnEventArgs?.Invoke(false, null);
            Reset();
        }
        /// <summary>
        /// 重置控件选中状态
        /// </summary>
        private void Reset()
        {
            // Clears the mode buttons and re-enables label-move and refresh so that the next
            // BindPointsToControls starts from a known state.
            this.btnPaint.Checked = false;
            this.btnSubmitCustomPoint.Enabled = true;
            this.btnSubmitCustomPoint.Checked = false;
            this.btnRefreshCustomPoint.Enabled = true;
            this.btnRefreshCustomPoint.Checked = false;
        }


        #endregion


    }
}
