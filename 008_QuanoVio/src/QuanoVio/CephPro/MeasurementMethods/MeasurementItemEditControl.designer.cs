using System;
using QuanoVio.CephNex.EntityVO;

namespace QuanoVio.CephPro.MeasurementMethods
{
    partial class MeasurementItemEditControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DevExpress.XtraEditors.TextEdit teItemPermenantPeriodDeviation;
        private DevExpress.XtraEditors.TextEdit teItemPermenantPeriodAverage;
        private DevExpress.XtraEditors.TextEdit teItemReplacementPeriodDeviation;
        private DevExpress.XtraEditors.TextEdit teItemReplacementPeriodAverage;
        private DevExpress.XtraEditors.TextEdit teItemReplacementPeriodDeviationMale;
        private DevExpress.XtraEditors.TextEdit teItemReplacementPeriodAverageMale;
        private DevExpress.XtraEditors.TextEdit teItemReplacementPeriodDeviationFemale;
        private DevExpress.XtraEditors.TextEdit teItemReplacementPeriodAverageFemale;
        private DevExpress.XtraEditors.TextEdit teItemPermenantPeriodDeviationMale;
        private DevExpress.XtraEditors.TextEdit teItemPermenantPeriodAverageMale;
        private DevExpress.XtraEditors.TextEdit teItemPermenantPeriodDeviationFemale;
        private DevExpress.XtraEditors.TextEdit teItemPermenantPeriodAverageFemale;

        private void SetItemGenderUpdateInfo(ItemVO item)
        {
            string meanTValue = this.teItemReplacementPeriodAverage.Text;
            string deviationTValue = this.teItemReplacementPeriodDeviation.Text;
            string meanValue = this.teItemPermenantPeriodAverage.Text;
            string deviationValue = this.teItemPermenantPeriodDeviation.Text;

            string meanTValueMale = this.teItemReplacementPeriodAverageMale.Text;
            string deviationTValueMale = this.teItemReplacementPeriodDeviationMale.Text;
            string meanValueMale = this.teItemPermenantPeriodAverageMale.Text;
            string deviationValueMale = this.teItemPermenantPeriodDeviationMale.Text;

            string meanTValueFemale = this.teItemReplacementPeriodAverageFemale.Text;
            string deviationTValueFemale = this.teItemReplacementPeriodDeviationFemale.Text;
            string meanValueFemale = this.teItemPermenantPeriodAverageFemale.Text;
            string deviationValueFemale = this.teItemPermenantPeriodDeviationFemale.Text;

            item.MeanT = meanTValue;
            item.SdT = deviationTValue;
            item.Mean = meanValue;
            item.Sd = deviationValue;

            item.MeanTMale = meanTValueMale;
            item.SdTMale = deviationTValueMale;
            item.MeanMale = meanValueMale;
            item.SdMale = deviationValueMale;

            item.MeanTFemale = meanTValueFemale;
            item.SdTFemale = deviationTValueFemale;
            item.MeanFemale = meanValueFemale;
            item.SdFemale = deviationValueFemale;
        }

        private object ReadFromResourceFile(string resName)
        {
            object value = null;

            try
            { 
                System.Reflection.Assembly resourceAssembly = typeof(QuanoVio.CephPro.Properties.Resources).Assembly;
                System.Resources.ResourceManager rm;
                rm = new System.Resources.ResourceManager("QuanoVio.CephPro.Properties.Resources", resourceAssembly);
                value = rm.GetObject(resName);
            }
            catch (System.Exception)
            {
                value = null;
            }

            return value;

        }

        private void cbeItemType_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.DisplayText))
            {
                try
                {
                    QuanoVio.CephNex.Common.Enumeration.CephItemType ev =
                    (QuanoVio.CephNex.Common.Enumeration.CephItemType)Enum.Parse(typeof(QuanoVio.CephNex.Common.Enumeration.CephItemType), e.DisplayText);

                    e.DisplayText = QuanoVio.I18N.I18N._(QuanoVio.CephNex.Common.Enumeration.CephItemTypeExtend.GetCephItemStr(ev)); 
                }
                catch (Exception)
                {
                }
            }
        }

        private void cbeItemType_Properties_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.DisplayText))
            {
                try
                {
                    QuanoVio.CephNex.Common.Enumeration.CephItemType ev =
                    (QuanoVio.CephNex.Common.Enumeration.CephItemType)Enum.Parse(typeof(QuanoVio.CephNex.Common.Enumeration.CephItemType), e.DisplayText);

                    e.DisplayText = QuanoVio.I18N.I18N._(QuanoVio.CephNex.Common.Enumeration.CephItemTypeExtend.GetCephItemStr(ev));
                }
                catch (Exception)
                {
                } 
            }
        }
    }
}
