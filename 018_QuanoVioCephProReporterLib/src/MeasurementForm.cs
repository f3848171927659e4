using DevExpress.XtraEditors;
using QuanoVio.CephPro.Config;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace QuanoVio.CephPro.ReporterLib
{
    /// <summary>
    /// 选择已描点的治疗阶段与测量方法，插入测量图或测量表
    /// </summary>
    public partial class MeasurementForm : XtraForm
    {
        public MeasurementForm()
        {
            InitializeComponent();
            NeedGraphic = !GlobalConfig.GetInstance(false).SystemConfig.UseClinical;
        }

        /// <summary>
        /// 默认选中的治疗阶段
        /// </summary>
        public string CurrentRecordID { get; set; }

        /// <summary>
        /// 测量方法（key：方法名，value：方法id）
        /// </summary>
        public Dictionary<string, string> MethodDict { get; set; }

        /// <summary>
        /// 已描点的治疗阶段，其描点图像在各自图像列表的最后
        /// </summary>
        public List<RecordDisplay> RecordList { get; set; }

        public string CurrentRecordName { get; private set; }

        public string CurrentMethodID { get; private set; }

        public string CurrentHistoryPath { get; private set; }

        /// <summary>
        /// 插入测量图（否则插入测量表）
        /// </summary>
        public bool NeedGraphic
        {
            get { return ceNeedGraphic.Checked; }
            set { ceNeedGraphic.Checked = value; }
        }

        private void MeasurementForm_Load(object sender, EventArgs e)
        {
            lueRecord.Properties.DataSource = RecordList;
            lueRecord.Properties.DisplayMember = "Value";
            lueRecord.EditValue = RecordList?.FirstOrDefault(r => r.Key == CurrentRecordID) ?? RecordList?.FirstOrDefault();
            lueMethod.Properties.DataSource = MethodDict?.ToList();
            lueMethod.Properties.DisplayMember = "Key";
            lueMethod.Properties.ValueMember = "Value";
            lueMethod.ItemIndex = 0;
        }

        protected virtual bool CheckInput()
        {
            if (!(lueRecord.EditValue is RecordDisplay) || string.IsNullOrEmpty(lueMethod.EditValue as string))
            {
                XtraMessageBox.Show(I18N.I18N._("请选择治疗阶段和测量方法"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (!CheckInput())
            {
                return;
            }
            RecordDisplay record = (RecordDisplay)lueRecord.EditValue;
            CurrentRecordName = record.Value;
            CurrentMethodID = (string)lueMethod.EditValue;
            CurrentHistoryPath = record.Data.Images.Last().FileIpsExpansionVO.HistoryPath;
            DialogResult = DialogResult.OK;
        }
    }
}
