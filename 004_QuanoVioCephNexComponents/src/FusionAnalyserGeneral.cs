/*
 * Opens an external analysis program on the current image, or offers a download link when that
 * program is not found. When it is installed, the method loads candidate images: the files of the
 * current image's stage, or the patient's uncategorized images if there is no stage. It then pairs
 * the current image with the image of the opposite kind (before or after) at the same list
 * position. The one or two paths are serialized as JSON, and the UTF-8 bytes are Base64-encoded
 * into the program's only command-line argument. Service and launch failures are shown in message
 * boxes and end the method.
 */
using System.Collections.Generic;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Entity.PatientManage;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using System.Windows.Forms;
using QuanoVio.I18N;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using DevExpress.XtraEditors;
using System.Linq;

namespace QuanoVio.CephNex.Components
{
    public class FusionAnalyserGeneral
    {
        public static void CallFusionAnalyser(FileInfoVO currentImage)
        {
            string fullName = string.Empty;
            // fullName receives the executable path found by the check; it is needed later both
            // for the existence test and as the program to start.
            bool res = CheckSoftware.CheckHasInstalledSoftWare("FusionAnalyser", out fullName);
            if (!res)
            {
                // Whether or not the user answers Yes, the method returns below without launching
                // anything, so the analyser is never started in the same call that offers the
                // install.
                if (DevExpress.XtraEditors.XtraMessageBox.Show(I18N.I18N._("未安装FusionAnalyser，是否立即安装?"), I18N.I18N._("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                {
                    string url = AppConfigHelper.FusionAnalyserDownLoad;
                    if (string.IsNullOrEmpty(url)) return;
                    try
                    {
                        System.Diagnostics.Process.Start(url);
                    }
                    catch (Win32Exception ex)
                    {
                        // Only this one error code shows the exception text; any other
                        // Win32Exception is caught and the method ends with no message.
                        if (ex.ErrorCode == -2147467259)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                return;
            }

            // An install whose reported path is empty or no longer exists on disk ends the method
            // without any message.
            if (!string.IsNullOrEmpty(fullName) && File.Exists(fullName))
            {
                if (string.IsNullOrEmpty(currentImage.Path)) return;
                List<FileInfoVO> allImages = new List<FileInfoVO>();
                // The stage id chooses where candidates come from: with a stage, all files of that
                // record; without one, the patient's uncategorized images.
                if (!string.IsNullOrEmpty(currentImage.StageId))
                {
                    var resFiles = FileInfoService.GetFilesByRecordIdWithNoOthers(currentImage.StageId);
                    if (!resFiles.Success)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(I18N.I18N._(resFiles.Error.message), I18N.I18N._("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return;
                    }
                    allImages = resFiles.ResultInfo;
                }
                else
                {
                    var res1 = FileInfoService.GetUncategorizedImages(currentImage.PatientId);
                    if (!res1.Success)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(I18N.I18N._(res1.Error.message), I18N.I18N._("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return;
                    }
                    allImages = res1.ResultInfo;
                }
                // Both lists keep the order returned by the service, and the pairing below relies
                // on that order matching across the two kinds.
                var befores = allImages.FindAll(p => p.Type == ImageTypeEnum.CEPHBEFORE.GetHashCode());
                var afters = allImages.FindAll(p => p.Type == ImageTypeEnum.CEPHAFTER.GetHashCode());
                FileInfoVO item = null;
                
                string beforePath = string.Empty;
                string afterPath = string.Empty;
                if (currentImage.Type == ImageTypeEnum.CEPHBEFORE.GetHashCode())
                {
                    // Example: if the current image is the second before-image (index 1) and there
                    // are three afters, afters[1] is used; with only one after, afters[0] is used;
                    // with none, item is null and afterPath stays null.
                    var index = befores.FindIndex(P => P.Id == currentImage.Id);
                    if (index >= 0 && afters.Count > index)
                    {
                        item = afters[index];
                    }
                    else
                    {
                        item = afters.FirstOrDefault();
                    }
                    //索引匹配对应治疗后头影图片
                    afterPath = item?.Path;
                    beforePath = currentImage?.Path;
                }
                else if (currentImage.Type == ImageTypeEnum.CEPHAFTER.GetHashCode())
                {
                    var index = afters.FindIndex(P => P.Id == currentImage.Id);
                    if (index >= 0 && befores.Count > index)
                    {
                        item = befores[index];
                    }
                    else
                    {
                        item = befores.FirstOrDefault();
                    }
                    beforePath = item?.Path;
                    afterPath = currentImage?.Path;
                }

                else
                {
                    // Any image that is neither kind is sent alone, as the after image.
                    afterPath = currentImage?.Path;
                    beforePath = string.Empty;
                }

                try
                {
                    string paraString = string.Empty;
                    // The payload shape depends on which paths are present: only after uses
                    // single, only before uses single1, and both present (or both empty) uses the
                    // two-field object.
                    if (string.IsNullOrEmpty(beforePath) && !string.IsNullOrEmpty(afterPath))
                    {
                        paraString = JsonConvert.SerializeObject(new single<string>(afterPath));
                    }
                    else if (!string.IsNullOrEmpty(beforePath) && string.IsNullOrEmpty(afterPath))
                    {
                        paraString = JsonConvert.SerializeObject(new single1<string>(beforePath));
                    }
                    else
                    {
                        paraString = JsonConvert.SerializeObject(new FusionAnalyserPara<string, string>(beforePath, afterPath));
                    }
                    // Disposing the Process releases only the local handle; the started program
                    // keeps running independently.
                    using (Process p = new Process())
                    {
                        // Base64 of the UTF-8 JSON means spaces, quotes and non-ASCII characters
                        // in paths cannot be split or altered by command-line parsing.
                        var paraBytes = System.Text.Encoding.UTF8.GetBytes(paraString);
                        ProcessStartInfo startInfo = new ProcessStartInfo(fullName, Convert.ToBase64String(paraBytes));
                        p.StartInfo = startInfo;
                        p.Start();
                    }
                }
                catch (Exception exception)
                {
                    // Any failure while serializing or starting the program is reported here, with
                    // the exception message passed through translation.
                    DevExpress.XtraEditors.XtraMessageBox.Show(I18N.I18N._(exception.Message), I18N.I18N._("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                }
            }
        }
    }
}
