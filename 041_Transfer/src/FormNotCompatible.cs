using System.Windows.Forms;

namespace Transfer
{
    /// <summary>
    /// 提醒色标模式与当前节点不兼容、进入后将加载默认状态的窗体
    /// </summary>
    public partial class FormNotCompatible : Form
    {
        public FormNotCompatible()
        {
            InitializeComponent();
        }
    }
}
