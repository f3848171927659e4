/*
 * Backs an editor for one measurement item: the user picks an item type from a combo of
 * CephItemType values, enters a name and description, and sees landmark points in two grids, one
 * of available points and one of points already chosen for the item. A host calls one of the
 * BindPointsToControls overloads. That call records the item (null means a new item) and the inner
 * flag, then runs SetEnabledByInner, which sets the type combo and which controls can be used, and
 * finally loads both point lists through GetPoints. Every point comes from GetPointVOs, which
 * filters the helper's point list by the isCephPro flag fixed in the constructor. The type-change
 * handler shows a sample picture and a translated description for the chosen type and rebuilds
 * both lists. Any point selection made before a type change is therefore replaced.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Screen = QuanoVio.Utility.Screen;

namespace QuanoVio.CephPro.MeasurementMethods
{
    using I18N = QuanoVio.I18N.I18N;
    public partial class MeasurementItemEditControl : XtraUserControl
    {
        /// <summary>
        /// Public delegate a host can assign; it takes a flag and an ItemVO.
        /// </summary>
        public Action<bool, ItemVO> ControlReturnEventArgs;
        private int latestAlternativeHandle;

        private int latestSelectedHandle;

        /// <summary>
        /// Chooses which points GetPointVOs returns; the constructor overwrites this default, so it
        /// is always the value passed in.
        /// </summary>
        private bool isCephPro = true;

        /// <summary>
        /// True when SetEnabledByInner was given a null item, meaning a new item is being created
        /// rather than an existing one edited.
        /// </summary>
        private bool isAdd;

        /// <summary>
        /// Set by the BindPointsToControls overloads; when true, the type combo and the point
        /// add/remove controls are locked.
        /// </summary>
        private bool isInner;

        /// <summary>
        /// Item last bound through BindPointsToControls; null while creating a new item.
        /// </summary>
        private ItemVO thisItem;

        /// <summary>
        /// Points not yet chosen for the item; replaced by a new list on each type change and on
        /// each GetPoints call, never edited in place there.
        /// </summary>
        private List<PointVO> alternativePoints;

        /// <summary>
        /// Points chosen for the item, in order; their position gives the P1, P2… index shown for
        /// each.
        /// </summary>
        private List<PointVO> selectedPoints;

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.Utils.Layout.TablePanel tablePanel5;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.Utils.Layout.TablePanel tablePanel4;
        /// <summary>
        /// Name box; SetEnabledByInner disables it for built-in items so their names cannot be
        /// changed.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit teCustomItemName;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl gridMeasurementSelectedPoints;
        private DevExpress.XtraGrid.Views.Grid.GridView viewMeasurementSelectedPoints;
        private DevExpress.XtraGrid.Columns.GridColumn colNormalControlSelectedItems;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repositoryItemColorPickEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.Utils.Layout.TablePanel tablePanel7;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PictureEdit peEditItem;
        private DevExpress.Utils.Layout.TablePanel tablePanel8;
        private DevExpress.XtraEditors.SimpleButton btnAddPoint;
        private DevExpress.XtraEditors.SimpleButton btnRemovePoint;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.Utils.Layout.TablePanel tablePanel11;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.Utils.Layout.TablePanel tablePanel12;
        /// <summary>
        /// Holds CephItemType enum values, not strings; the displayed text is the enum member name.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cbeItemType;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraGrid.GridControl gridMeasurementAlternativePoints;
        private DevExpress.XtraGrid.Views.Grid.GridView viewMeasurementAlternativePoints;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repositoryItemColorPickEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        /// <summary>
        /// Shows the sample picture for the selected type, or nothing when no Bitmap is found for
        /// it.
        /// </summary>
        private DevExpress.XtraEditors.PictureEdit peItemType;
        /// <summary>
        /// Shows the translated explanation for the selected type, or empty text for types without
        /// one.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelItemTypeDesc;
        private DevExpress.Utils.Layout.TablePanel tablePanel13;
        private DevExpress.XtraEditors.GroupControl gcItemsAlternativePoints;
        private DevExpress.XtraEditors.GroupControl gcItemsSelectedPoints;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.Utils.Layout.TablePanel tablePanel14;
        private DevExpress.XtraEditors.TextEdit teItemReference;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.Utils.Layout.TablePanel tablePanel15;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.Utils.Layout.TablePanel tablePanel10;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.Utils.Layout.TablePanel tablePanel3;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.Utils.Layout.TablePanel tablePanel6;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraGrid.Columns.GridColumn colNormalControlSelectedItemsIndex;
        private DevExpress.XtraTab.XtraTabControl xtcData;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.Utils.Layout.TablePanel tablePanel16;
        private DevExpress.Utils.Layout.TablePanel tablePanel18;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.Utils.Layout.TablePanel tablePanel19;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.Utils.Layout.TablePanel tablePanel21;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.Utils.Layout.TablePanel tablePanel23;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.TextEdit teDescription;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.Utils.Layout.TablePanel tablePanel17;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.Utils.Layout.TablePanel tablePanel9;
        private DevExpress.XtraEditors.PanelControl panelControl1;


        #region 方法
        /// <summary>
        /// Stores the mode before anything else, so that any point filtering triggered while the
        /// control is built, such as by the combo's first selection, already uses the right point
        /// set.
        /// </summary>
        public MeasurementItemEditControl(bool isCephPro)
        {
            this.isCephPro = isCephPro;
            this.InitializeComponent();
            this.DesignerI18N();

            // Only these two exact working-area widths get a smaller note font and a shorter first
            // row; any other width, even 1367, keeps the designer layout.
            if (Screen.PrimaryScreen.WorkingArea.Width == 1366)
            {
                this.labelControl17.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.labelControl17.Padding = new Padding(0, 0, 0, 0);
                this.tablePanel9.Rows[0].Height = 32;
                this.labelControl17.Font = new Font("微软雅黑", 5f);
            }
            if (Screen.PrimaryScreen.WorkingArea.Width == 1440)
            {
                this.labelControl17.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.labelControl17.Padding = new Padding(0, 0, 0, 0);
                this.tablePanel9.Rows[0].Height = 34;
                this.labelControl17.Font = new Font("微软雅黑", 6f);
            }



            // Clears the combo before filling it, so its items are only the enum values added
            // below.
            this.cbeItemType.Properties.Items.Clear();
            // Enum.GetValues returns one entry per declared name, including aliases that share a
            // value. Distinct collapses such aliases into one entry, so no type appears twice in
            // the combo.
            var items = Enum.GetValues(typeof(CephItemType)).Cast<CephItemType>().Distinct().ToList();
            this.cbeItemType.Properties.Items.AddRange(items);
            // Selects the first enum value (GetValues orders by value), so the combo never starts
            // empty and the type description and sample picture have something to show.
            this.cbeItemType.SelectedIndex = 0;
        }

        /// <summary>
        /// 界面多语言设计
        /// </summary>
        public void DesignerI18N()
        {
            // Each caption goes through the I18N lookup; some are single characters that several
            // labels together form into one caption.
            this.gcItemsAlternativePoints.Text = I18N._("可选点");
            this.gcItemsSelectedPoints.Text = I18N._("已选点");

            this.xtraTabPage1.Text = I18N._("男");
            this.labelControl32.Text = I18N._("期");
            this.labelControl33.Text = I18N._("牙");
            this.labelControl34.Text = I18N._("替");

            this.labelControl30.Text = I18N._("标准差");
            this.labelControl31.Text = I18N._("均   值");
            this.labelControl8.Text = I18N._("标准差");
            this.labelControl18.Text = I18N._("均   值");

            this.labelControl42.Text = I18N._("期");
            this.labelControl41.Text = I18N._("牙");
            this.labelControl40.Text = I18N._("恒");

            this.xtraTabPage2.Text = I18N._("女");
            this.labelControl37.Text = I18N._("期");
            this.labelControl38.Text = I18N._("牙");
            this.labelControl39.Text = I18N._("替");

            this.labelControl35.Text = I18N._("标准差");
            this.labelControl36.Text = I18N._("均   值");
            this.labelControl25.Text = I18N._("标准差");
            this.labelControl26.Text = I18N._("均   值");

            this.labelControl27.Text = I18N._("期");
            this.labelControl28.Text = I18N._("牙");
            this.labelControl29.Text = I18N._("恒");


            this.xtraTabPage3.Text = I18N._("全部");
            this.labelControl14.Text = I18N._("期");
            this.labelControl15.Text = I18N._("牙");
            this.labelControl16.Text = I18N._("替");

            this.labelControl12.Text = I18N._("标准差");
            this.labelControl13.Text = I18N._("均   值");
            this.labelControl3.Text = I18N._("标准差");
            this.labelControl2.Text = I18N._("均   值");

            this.labelControl11.Text = I18N._("期");
            this.labelControl10.Text = I18N._("牙");
            this.labelControl9.Text = I18N._("恒");

            this.labelControl19.Text = I18N._("值");
            this.labelControl20.Text = I18N._("考");
            this.labelControl21.Text = I18N._("参");
            this.labelControl17.Text = I18N._("注：若不知道标准差和均值，可以只填参考值");

            this.labelControl5.Text = I18N._("类型");
            this.btnCancel.Text = I18N._("取消");
            this.btnConfirm.Text = I18N._("确定");

            this.labelControl7.Text = I18N._("描述");
            this.labelControl1.Text = I18N._("名称");

            // Runs after every lookup above, so in English these fixed abbreviations replace the
            // translated single characters. In each three-label group, two labels get letters and
            // the middle one is blanked. The mean labels are not overridden and keep their
            // looked-up text.
            if (GlobalConfig.GetInstance().SystemConfig.CultureLanguage == CultureLanguageEnum.En)
            {
                this.labelControl32.Text = "M";
                this.labelControl33.Text = string.Empty;
                this.labelControl34.Text = "R";

                this.labelControl42.Text = "M";
                this.labelControl41.Text = string.Empty;
                this.labelControl40.Text = "P";

                this.labelControl37.Text = "M";
                this.labelControl38.Text = string.Empty;
                this.labelControl39.Text = "R";

                this.labelControl27.Text = "M";
                this.labelControl28.Text = string.Empty;
                this.labelControl29.Text = "P";

                this.labelControl14.Text = "M";
                this.labelControl15.Text = string.Empty;
                this.labelControl16.Text = "R";

                this.labelControl11.Text = "M";
                this.labelControl10.Text = string.Empty;
                this.labelControl9.Text = "P";

                this.labelControl30.Text = "SD";
                this.labelControl8.Text = "SD";
                this.labelControl35.Text = "SD";
                this.labelControl25.Text = "SD";
                this.labelControl12.Text = "SD";
                this.labelControl3.Text = "SD";

                // Only the middle label of the reference-value caption changes; the other two keep
                // their looked-up text.
                this.labelControl20.Text = "Ref";
            }
        }

        /// <summary>
        /// FindAll already returns a new list, so the empty list created first is simply replaced.
        /// </summary>
        private List<PointVO> GetPointVOs()
        {
            List<PointVO> points = new List<PointVO>();
            // In CephPro mode a point is kept when it has no business type or the Ceph type; in
            // the other mode only Screen points are kept. A point with a null BusinessType fails
            // the equality test there, so untyped points appear only in CephPro mode.
            if (isCephPro)
            {
                points = MeasurementMethodHelper.Instance.CephPoints.FindAll(p => !p.BusinessType.HasValue || p.BusinessType == (int)IprsBusinessType.Ceph);
            }
            else
            {
                points = MeasurementMethodHelper.Instance.CephPoints.FindAll(p => p.BusinessType == (int)IprsBusinessType.Screen);
            }
            return points;
        }

        /// <summary>
        /// 根据类型显示相关样本图片、类型描述
        /// </summary>
        private void cbeItemType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A type change starts over: every filtered point becomes an alternative and the
            // selection is emptied. Points picked for the previous type are dropped.
            alternativePoints = new List<PointVO>();

            selectedPoints = new List<PointVO>();

            GetPointVOs().ForEach(i =>
            {
              
                alternativePoints.Add(i);
            });
            // Alternatives are shown sorted by NameStr. The selected grid is bound to the list as
            // is, because a point's order there is what numbers it.
            this.gridMeasurementAlternativePoints.DataSource = alternativePoints.OrderBy(i => i.NameStr);
            this.gridMeasurementAlternativePoints.RefreshDataSource();
            this.gridMeasurementSelectedPoints.DataSource = selectedPoints;
            this.gridMeasurementSelectedPoints.RefreshDataSource();
            // With no text in the combo there is no type to describe, so the picture and
            // description keep their previous content.
            if (!string.IsNullOrEmpty(this.cbeItemType.Text))
            {
                // The enum member name serves twice: it is parsed back into the type, and it is
                // used as the resource key for the sample image.
                string selectedItemTypeStr = cbeItemType.SelectedItem.ToString();
                CephItemType itemType = selectedItemTypeStr.GetCephItemType();


                // The as-cast yields null when the resource is not a Bitmap, and that null clears
                // the picture box instead of throwing.
                Bitmap sample = this.ReadFromResourceFile(selectedItemTypeStr) as Bitmap;
                peItemType.Image = sample;

                // Picks the translated explanation of how the chosen type computes its value from
                // P1, P2… in selection order; types with no case here get an empty description.
                switch (itemType)
                {
                    case CephItemType.ThreePointItemRadianAngle:
                        labelItemTypeDesc.Text = I18N._("P1,P2,P3三点之间的夹角，Angle3P的夹角为小于180度的角");
                        break;
                    case CephItemType.ThreePointItemAngle:
                        labelItemTypeDesc.Text = I18N._("P1,P2,P3三点之间夹角的补角，Angle3PII的夹角为小于180度的角");
                        break;
                    case CephItemType.FourPointItemAngle:
                        labelItemTypeDesc.Text = I18N._("P1和P3不相同时，则Angle4P表示直线P2P1和P3P4之间的夹角");
                        break;
                    case CephItemType.FourPointCrossAngle:
                        labelItemTypeDesc.Text = I18N._("P1和P3不相同时，则Angle4P表示直线P1P2和过P1点作P3P4垂线之间的夹角");
                        break;
                    case CephItemType.ThreePointLinesItemAngle:
                        labelItemTypeDesc.Text = I18N._("计算两直线夹角：过P1做直线P2P3垂线，该垂线与直线P4P5夹角为最终结果。");
                        break;
                    case CephItemType.FourPointLinesItemAngle:
                        labelItemTypeDesc.Text = I18N._("计算两直线夹角：过P1做直线P2P3垂线，该垂线与直线P4P5夹角为最终结果。");
                        break;
                    case CephItemType.DistanceToLinePF:
                        labelItemTypeDesc.Text = I18N._("计算两点到某平面垂足的距离：P1到平面P3P4的垂足为M1,P2到平面P3P4的垂足为M2.则M1M2即为最终结果");
                        break;
                    case CephItemType.VerticalDistancePP:
                        labelItemTypeDesc.Text = I18N._("计算点P1与P2之间的垂直距离P1M");
                        break;
                    case CephItemType.VerticalDistancePL:
                        labelItemTypeDesc.Text = I18N._("计算P1到直线P2P3的垂直距离P1M");
                        break;
                    case CephItemType.VerticalDistanceAbsolutePL:
                        labelItemTypeDesc.Text = I18N._("计算P1到直线P2P3的垂直距离P1M的绝对值");
                        break;
                    case CephItemType.DistancePP:
                        labelItemTypeDesc.Text = I18N._("P1和P2之间的线段长度P1P2");
                        break;
                    case CephItemType.RatioOfTwoLine:
                        labelItemTypeDesc.Text = I18N._("线段P1-P2与线段P3-P4的比值： P1、P2不可为同一点，P3、P4不可为同一点");
                        break;
                    case CephItemType.DistanceToLineFPerpendicularToLine:
                        labelItemTypeDesc.Text = I18N._("计算两点到某平面垂足的距离：P5是与P3、P4垂直的平面，P1到平面P5的垂足为M1,P2到平面P5的垂足为M2.则M1M2即为最终结果");
                        break;
                    case CephItemType.DistanceToSurface:
                        labelItemTypeDesc.Text = I18N._("计算点到某平面的距离；过P1做直线P3P4的垂线，P2至垂线距离为最终结果。");
                        break;
                    case CephItemType.DistancePLDeduction:
                        labelItemTypeDesc.Text = I18N._("P1P2P4与P1P2P3之差。");
                        break;
                    default:
                        labelItemTypeDesc.Text = "";
                        break;
                }
            }
        }

        /// <summary>
        /// 绑定需要测量的点到可以选择和已选中的列表中
        /// </summary>
        public void BindPointsToControls(ItemVO item = null)
        {
            // This overload always clears the inner flag, so the type and point controls stay
            // usable; passing null opens the editor for a new item.
            this.isInner = false;
            this.thisItem = item;
            this.SetEnabledByInner(item, this.isInner);
        }
        /// <summary>
        /// 绑定需要测量的点到可以选择和已选中的列表中
        /// </summary>
        public void BindPointsToControls(ItemVO item, bool tool)
        {
            // The tool flag becomes the inner flag; when it is true, the item's type and points
            // are shown but cannot be changed.
            this.isInner = tool;
            this.thisItem = item;
            this.SetEnabledByInner(item, this.isInner);
        }

        /// <summary>
        /// For a new item the name box is enabled and focused and the first type is selected. For
        /// an existing item the name box is enabled only when the item is not built-in, and the
        /// combo is set to the item's stored type through a cast of ItemType.
        /// </summary>
        private void SetEnabledByInner(ItemVO item, bool enable)
        {
            this.isAdd = item == null;
            // The combo is enabled while its selection is set and gets its final state only after
            // that, from the inner flag.
            this.cbeItemType.Enabled = true;
            if (item != null)
            {
                this.teCustomItemName.Enabled = !item.IsBuildIn;
                cbeItemType.SelectedItem = (CephItemType)item.ItemType;
            }
            else
            {
                this.teCustomItemName.Enabled = true;
                this.teCustomItemName.Focus();
                cbeItemType.SelectedIndex = 0;
            }

            // With enable true, the type combo, the add and remove buttons and the first two
            // header buttons of the selected-points group are turned off or hidden. That group
            // must have at least two header buttons, or the indexing throws.
            this.cbeItemType.Enabled = !enable;
            this.btnAddPoint.Enabled = !enable;
            this.gcItemsSelectedPoints.CustomHeaderButtons[0].Properties.Visible = !enable;
            this.gcItemsSelectedPoints.CustomHeaderButtons[1].Properties.Visible = !enable;
            this.btnRemovePoint.Enabled = !enable;

            // Points are loaded after the combo selection is set. A selection change rebuilds both
            // lists empty, and loading afterwards makes the item's stored points the ones that
            // remain.
            this.GetPoints(item);
        }


        /// <summary>
        /// 获取可测量的点和已经可测量的点
        /// </summary>
        /// <param name="item"></param>
        public void GetPoints(ItemVO item = null)
        {
            // Both lists start fresh on each call, so no points carry over from an earlier item or
            // type.
            alternativePoints = new List<PointVO>();
            selectedPoints = new List<PointVO>();
            if (item == null)
            {
                // Without an item every filtered point is available and nothing is selected, and
                // SetItemInfo is called without an item.
                GetPointVOs().ForEach(i =>
                {
                    alternativePoints.Add(i);
                });
                SetItemInfo();
            }
            else
            {
                // Takes the stored points from the service's ResultInfo, in the order returned.
                // These points are not passed through the business-type filter.
                selectedPoints = ItemService.GetPointsList(item.Id).ResultInfo;

                GetPointVOs().ForEach(i =>
                {
                    // A point is left out of the alternatives when a selected point has the same
                    // Id. Matching is by Id, not by object, because the two lists come from
                    // different sources.
                    if (!selectedPoints.Exists(d => d.Id == i.Id))
                    {
                        alternativePoints.Add(i);
                    }
                });
                // Numbers the selected points by position: three stored points become P1, P2 and
                // P3, the names the type descriptions refer to.
                for (int i = 0; i < selectedPoints.Count(); i++)
                {
                    selectedPoints[i].PointIndex = "P" + (i + 1).ToString();
                }
                SetItemInfo(item);
            }
            // Binds both grids the same way as the type-change handler: alternatives sorted by
            // NameStr, selected points in their numbered order.
            this.gridMeasurementAlternativePoints.DataSource = alternativePoints.OrderBy(i => i.NameStr);
            this.gridMeasurementAlternativePoints.RefreshDataSource();
            this.gridMeasurementSelectedPoints.DataSource = selectedPoints;
            this.gridMeasurementSelectedPoints.RefreshDataSource();

        }
        #endregion
    }
}
