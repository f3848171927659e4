using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace QuanoVio.CephPro
{
    /// <summary>
    /// 导入时遇到同名但内容不同的点、项目或方法，询问是否覆盖：
    /// 覆盖(Yes)、不覆盖(No)、全部覆盖(Ignore)、全部跳过(Cancel)
    /// </summary>
    public partial class FrmCoverOption : XtraForm
    {
        public FrmCoverOption(string name, int type)
        {
            InitializeComponent();
            string kind = type == (int)ItemTypeEnum.Node ? I18N.I18N._("点") : type == (int)ItemTypeEnum.Item ? I18N.I18N._("项目") : I18N.I18N._("方法");
            Text = I18N.I18N._("提示");
            labelMessage.Text = string.Format(I18N.I18N._("已存在同名的{0}【{1}】，是否覆盖？"), kind, name);
            btnCover.Text = I18N.I18N._("覆盖");
            btnNotCover.Text = I18N.I18N._("不覆盖");
            btnCoverAll.Text = I18N.I18N._("全部覆盖");
            btnIgnoreAll.Text = I18N.I18N._("全部跳过");
        }
    }
}
