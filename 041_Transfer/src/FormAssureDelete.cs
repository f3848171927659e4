using System.Windows.Forms;

namespace Transfer
{
    /// <summary>
    /// 确认删除传递函数状态的窗体
    /// </summary>
    public partial class FormAssureDelete : Form
    {
        public FormAssureDelete()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示要删除的状态名称并等待确认，结果见DialogResult
        /// </summary>
        /// <param name="stateName">要删除的状态名称</param>
        public void Show(string stateName)
        {
            labelName.Text = stateName;
            this.ShowDialog();
        }
    }
}
