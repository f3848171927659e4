/*
 * Base user control for cloud question pages. Its SetInfos overloads and SaveInfos do nothing
 * here, so a subclass that does not override them loads and saves nothing.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm
{
    public class CloudQuestionBaseControl : XtraUserControl
    {

        public CloudQuestionBaseControl()
        {
            InitializeComponent();
        }

        private IContainer components = null;

        public virtual void SetInfos()
        {
        }
        public virtual void SetInfos(List<CephNex.EntityVO.FileInfoVO> list)
        {

        }
        public virtual void SaveInfos()
        {

        }

        protected override void Dispose(bool disposing)
        {
            // The only component owned is the empty container created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
