/*
 * Event handlers and helpers for the cloud question form, one part of a partial class whose fields
 * (the question tabs, user control list, image list and share switch) are declared elsewhere. Tab
 * switching is gated by canChangePage, and opening the third tab pushes the current image list
 * into the examination controls. Deleting a picture reclassifies its record rather than removing
 * it. Closing without a Yes result runs the release callback. A reflection helper copies
 * same-named properties between objects, and two buttons insert a sample expert or reload the
 * expert page.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Utility;
using QuanoVio.ImageUtility;
using QuanoVio.Utility;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm
{
    public partial class FrmCloudQuestion : DevExpress.XtraEditors.XtraForm
    {

        #region 通用的对象复制方法

        /// <summary>
        /// 通用的对象复制方法
        /// </summary>
        /// <typeparam name="T">目标对象类型</typeparam>
        /// <typeparam name="U">来源对象类型</typeparam>
        /// <param name="sourceObj">来源对象</param>
        /// <param name="targetObj">目标对象</param>
        public static void ObjectAssignment<T, U>(T sourceObj, U targetObj) where T : class where U : class
        {
            // Uses the static generic types, not the runtime types, so only properties visible on
            // T and U take part.
            Type sourceType = typeof(T);
            Type targetType = typeof(U);

            PropertyInfo[] sourcePropertyInfos = sourceType.GetProperties();
            PropertyInfo[] targetPropertyInfos = targetType.GetProperties();

            foreach (PropertyInfo item in sourcePropertyInfos)
            {
                // Properties are matched by name alone; e.g. a source with Name and Age and a
                // target with only Name copies just Name.
                var findProperty = targetPropertyInfos.Where(i => i.Name == item.Name).FirstOrDefault();
                if (findProperty != null)
                {
                    var propertyValue = item.GetValue(sourceObj, null);

                    findProperty.SetValue(targetObj, propertyValue, null);
                }
            }
        }

        #endregion


        private void simpleButton1_Click(object sender, EventArgs e)
        {
            this.InsertTestData();
        }

        public void InsertTestData()
        {
            // DateTime.Now.Ticks serves as the id, so calls at different instants get different
            // ids.
            var userData = new OnlineUser()
            {
                OnLineUserId = DateTime.Now.Ticks,
                RealName = "测试专家",
                CreationTime = DateTime.Now,
                UpdateTime = DateTime.Now,
                UserType = UserTypeEnum.Certification,
                UserImage = @"C:\Users\testuser\Desktop\20160816093147.jpg",
                HospitalName = "示例口腔医院",
                Department = "正畸科",
                DoctorTitle = "医师",
                Major = "口腔正畸学",
                SelfDescription = "中华口腔医学会正畸专业委员会委员,中华口腔医学会颞下颌关节病专业委员学学组委员，中华口腔医学会国际部部长。",
                IsActive = true,
                UserState = UserStateEnum.CERTIFICATION
            };
            this.userAdapter.InsertExpert(userData);
        }


        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.InitialExpertPage();
        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // On the second tab, arrow keys and Enter are reported as handled, so the form's
            // controls never receive them.
            if (this.xtpQuestions.SelectedTabPageIndex == 1)
            {
                if (keyData.Equals(Keys.Left) ||
                    keyData.Equals(Keys.Up) ||
                    keyData.Equals(Keys.Right) ||
                    keyData.Equals(Keys.Down) ||
                    keyData.Equals(Keys.Return)
                    )
                {
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }



        private void xtpQuestions_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Controls are cast by position in userControlList, so its order must stay extraoral,
            // intraoral, model analysis, diagnosis, treatment plans, questions; a control of
            // another type makes the cast null.
            if (this.userControlList.Count() > 0 && xtpQuestions.SelectedTabPageIndex == 2)
            {
                ((this.userControlList[0]) as ExtraoralExaminationControl).SetInfos(this.imagePathList);
                ((this.userControlList[1]) as IntraoralExaminationControl).SetInfos(this.imagePathList);

                ((this.userControlList[2]) as ModelAnalysisControl).SetInfos(this.imagePathList);
                ((this.userControlList[3]) as DiagnoseControl).SetInfos();
                ((this.userControlList[4]) as TreatmentPlansControl).SetInfos();
                ((this.userControlList[5]) as QuestionsControl).SetInfos();
                // Selecting the first navigation link puts the menu back at its first entry each
                // time this tab is opened.
                this.nbcInfoMenu.SelectedLink = this.nbcInfoMenu.Groups[0].ItemLinks[0];
            }
        }

        private void xtpQuestions_Selecting(object sender, TabPageCancelEventArgs e)
        {
            // While canChangePage is false, every tab switch, whether by click or by code, is
            // cancelled.
            if (!canChangePage)
            {
                e.Cancel = true;
            }
        }

        private void buttonDelete_ItemPress(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only acts when the left button is down and a picture is selected; the picture's Tag
            // carries its file record.
            if ((Control.MouseButtons == MouseButtons.Left) && (currentPictureEdit != null))
            {
                FileInfoVO data = currentPictureEdit.Tag as FileInfoVO;
                if (data != null)
                {
                    if (XtraMessageBox.Show(I18N.I18N._("是否删除图像？"), QuanoVio.I18N.I18N._("提示"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // The image is not deleted: it becomes an OtherImage with no stage and is
                        // saved, so it drops out of this question's images. GetHashCode on the
                        // enum yields its underlying integer.
                        data.Type = ImageTypeEnum.OtherImage.GetHashCode();
                        data.StageId = string.Empty;
                        QuanoVio.CephNex.Service.FileInfoService.UpdateImage(data);
                        this.imagePathList.Remove(data);
                        currentPictureEdit.Image = null;
                        // Clearing Tag means a second press on the same picture finds no record
                        // and does nothing.
                        currentPictureEdit.Tag = null;
                    }
                }
            }
        }

        private void FrmCloudQuestion_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.DialogResult != System.Windows.Forms.DialogResult.Yes)
            {
                // The release callback runs on any close except a Yes result; if it is unset, the
                // null-conditional call skips it.
                ReleaseAskQuestionAction?.Invoke();
            }
        }

        private void tghIsShare_Toggled(object sender, EventArgs e)
        {
            if (this.tghIsShare.IsOn)
            {
                // Turning sharing on needs the protocol dialog to return Yes; any other result
                // switches it back off.
                using (FrmQuestionProtocol fr = new FrmQuestionProtocol())
                {
                    DialogResult r = fr.ShowDialog();
                    if (r != System.Windows.Forms.DialogResult.Yes)
                    {
                        this.tghIsShare.IsOn = false;
                        // This early return skips the label update below.
                        return;
                    };
                }
            }
            this.labelIsShare.Text = tghIsShare.IsOn ? QuanoVio.I18N.I18N._("公开问题") : QuanoVio.I18N.I18N._("不公开");
        }

        protected override void Dispose(bool disposing)
        {
            // components is the designer container; it is only disposed on explicit disposal, not
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
