using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Transfer
{
    /// <summary>
    /// 输入状态名称以保存当前传递函数的窗体
    /// </summary>
    public partial class FormSave : Form
    {
        /// <summary>
        /// 确认保存时传出状态名称
        /// </summary>
        public event DelegateSave OnSave;

        private const string labelTipEmpty = "Please enter a name.";
        private const string labelTipKept = "A built-in state cannot be overwritten.";

        /// <summary>
        /// 保存状态的Xml文件的完整文件名
        /// </summary>
        public string StrXml { get; set; }

        /// <summary>
        /// 状态所在tab页；Null表示Xml根节点下直接是状态
        /// </summary>
        public TabStyle TabName { get; set; }

        public FormSave()
        {
            InitializeComponent();
            TabName = TabStyle.ThreeD;
        }

        private void FormSave_Shown(object sender, EventArgs e)
        {
            labelTip.Text = "";
            txtName.Focus();
            txtName.SelectAll();
        }

        /// <summary>
        /// 名称为空或是不可删除的预设状态时不保存，窗体保持打开
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (name == "")
            {
                labelTip.Text = labelTipEmpty;
                return;
            }
            if (IsKept(name))
            {
                labelTip.Text = labelTipKept;
                return;
            }
            if (OnSave != null)
            {
                OnSave(name);
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 在Xml文件中查找同名状态，其Deletable为"False"时为不可覆盖的预设状态
        /// </summary>
        private bool IsKept(string name)
        {
            if (StrXml == null || !File.Exists(StrXml))
            {
                return false;
            }
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.Load(StrXml);
            XmlNode xNode = xDoc.DocumentElement;
            if (TabName != TabStyle.Null)
            {
                xNode = xNode.ChildNodes[Convert.ToInt32(TabName)];
            }
            foreach (XmlNode state in xNode.ChildNodes)
            {
                if (state.Attributes["Name"].Value == name)
                {
                    XmlAttribute deletable = state.Attributes["Deletable"];
                    return deletable != null && deletable.Value == "False";
                }
            }
            return false;
        }
    }
}
