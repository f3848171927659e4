using DevExpress.XtraEditors;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static QuanoVio.I18N.I18N;

namespace QuanoVio.CephPro.MeasurementMethods
{
    /// <summary>
    /// 测量方法编辑界面：名称、描述、基于的方法和所选项目
    /// </summary>
    public partial class MeasurementMethodEditControl : XtraUserControl
    {
        /// <summary>
        /// 界面关闭事件：是否确认、保存后的方法
        /// </summary>
        public Action<bool, MethodVO> ControlReturnEventArgs;

        private readonly bool isCephPro;

        private MethodVO thisMethod;

        private List<MethodVO> baseMethods = new List<MethodVO>();

        private List<ItemVO> alternativeItems = new List<ItemVO>();

        private List<ItemVO> selectedItems = new List<ItemVO>();

        public MeasurementMethodEditControl(bool isCephPro)
        {
            this.isCephPro = isCephPro;
            InitializeComponent();
            this.labelControl1.Text = _("名称");
            this.labelControl2.Text = _("描述");
            this.labelControl3.Text = _("基于");
            this.gcAlternativeItems.Text = _("可选项目");
            this.gcSelectedItems.Text = _("已选项目");
            this.btnConfirm.Text = _("确定");
            this.btnCancel.Text = _("取消");
        }

        /// <summary>
        /// 头影测量的方法、项目不带业务类型或为头影测量；面像的为面像
        /// </summary>
        private bool IsOwnBusiness(int? businessType)
        {
            return isCephPro ? !businessType.HasValue || businessType == (int)IprsBusinessType.口扫2D : businessType == (int)IprsBusinessType.面像;
        }

        /// <summary>
        /// 绑定方法到界面，null为新建
        /// </summary>
        public void BindItemsToControls(MethodVO method)
        {
            thisMethod = method;
            teMethodName.Text = method?.NameStr ?? string.Empty;
            teMethodDescription.Text = method?.DescriptionStr ?? string.Empty;

            baseMethods = MeasurementMethodHelper.Instance.CephMethods.FindAll(m => IsOwnBusiness(m.BusinessType) && m.Id != method?.Id);
            cbeRefMethod.Properties.Items.Clear();
            cbeRefMethod.Properties.Items.Add(_("自定义"));
            cbeRefMethod.Properties.Items.AddRange(baseMethods.Select(m => m.NameStr).ToList());
            cbeRefMethod.SelectedIndex = baseMethods.FindIndex(m => m.Id == method?.RefMethodID) + 1;

            selectedItems = method == null ? new List<ItemVO>() : MethodService.GetItemList(method.Id).ResultInfo;
            alternativeItems = MeasurementMethodHelper.Instance.CephItems.FindAll(i => IsOwnBusiness(i.BusinessType) && !selectedItems.Exists(s => s.Id == i.Id));
            BindItems();
        }

        private void BindItems()
        {
            gridAlternativeItems.DataSource = alternativeItems.OrderBy(i => i.NameStr).ToList();
            gridAlternativeItems.RefreshDataSource();
            gridSelectedItems.DataSource = selectedItems;
            gridSelectedItems.RefreshDataSource();
        }

        /// <summary>
        /// 可选项目中选中的行移入已选项目
        /// </summary>
        private void btnAddItem_Click(object sender, EventArgs e)
        {
            foreach (int row in viewAlternativeItems.GetSelectedRows())
            {
                ItemVO item = viewAlternativeItems.GetRow(row) as ItemVO;
                selectedItems.Add(item);
                alternativeItems.Remove(item);
            }
            BindItems();
        }

        /// <summary>
        /// 已选项目中选中的行移回可选项目
        /// </summary>
        private void btnRemoveItem_Click(object sender, EventArgs e)
        {
            foreach (int row in viewSelectedItems.GetSelectedRows().OrderByDescending(r => r))
            {
                ItemVO item = viewSelectedItems.GetRow(row) as ItemVO;
                alternativeItems.Add(item);
                selectedItems.Remove(item);
            }
            BindItems();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string name = teMethodName.Text.Trim(' ');
            if (string.IsNullOrWhiteSpace(name))
            {
                XtraMessageBox.Show(_("方法名称不可为空"), _("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // A method that keeps its name is not checked against itself.
            if ((thisMethod == null || thisMethod.NameStr != name) && MethodService.IsMethodExist(name, !isCephPro).ResultInfo)
            {
                XtraMessageBox.Show(_("与原有方法重名，请重新填写"), _("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            MethodVO method = thisMethod ?? new MethodVO { IsBuildIn = false, CreateTime = DateTime.Now, IsNameContainChinese = MeasurementMethodHelper.Instance.HasChinese(name) };
            method.NameStr = name;
            method.DescriptionStr = teMethodDescription.Text;
            method.UpdateTime = DateTime.Now;
            method.BusinessType = (isCephPro ? IprsBusinessType.口扫2D : IprsBusinessType.面像).GetHashCode();
            method.RefMethodID = cbeRefMethod.SelectedIndex > 0 ? baseMethods[cbeRefMethod.SelectedIndex - 1].Id : null;
            method.HasParent = method.RefMethodID != null;
            method.Items = selectedItems;
            if (thisMethod == null)
            {
                method.Id = MethodService.CreateMethod(method).ResultInfo;
            }
            else
            {
                MethodService.UpdateMethod(method);
            }
            ControlReturnEventArgs?.Invoke(true, method);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ControlReturnEventArgs?.Invoke(false, null);
        }
    }
}
