/*
 * Handles the export dialog's option controls and refreshes the summary preview when an option
 * changes. The `subscribe`, `checkedItems`, `checkedCount`, `isLoad` and `currentWatermark` fields
 * are shared between handlers. The stage picker allows at most three checked stages, and at least
 * one of the three content boxes must stay checked. The three watermark inputs re-render only when
 * the trimmed text differs from `currentWatermark`. Content and stage handlers are wired, and
 * `isLoad` is set, only in the `Shown` handler after `BindingData`, so binding does not trigger
 * previews.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Components;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity;
using QuanoVio.Interface;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class SummaryExportForm : XtraForm
    {
        /// <summary>
        /// Builds a key from the options: "111", then "0", or "1" plus the trimmed watermark, then
        /// the selected stage ids sorted by type and name, then the format. The MD5 of that key is
        /// Base64-encoded, giving 24 characters for 16 bytes. With no watermark, stages 5 and 7 and
        /// format 2, the key is "1110572". The stage sort keeps the key the same whatever order
        /// stages were checked in. '/' is replaced because Base64 can produce it and it separates
        /// paths.
        /// </summary>
        private string GetFullFileName(int formatType, bool hasWatermark)
        {
            // 使用“MD5”计算各项组合如“病例附图1003”的MD5值
            string str = "111" + (hasWatermark ? "1" + txtWatermark.Text.Trim() : "0");
            // If nothing is selected, or the edit value is not a list, only the flags and format
            // go into the key.
            var list = ccbStage.EditValue as List<object>;
            if (list != null)
            {
                foreach (var stage in list.Cast<StageVO>().OrderBy(r => r.StageType).ThenBy(r => r.Name).ToList())
                {
                    str += stage.Id;
                }
            }
            str += formatType.ToString();
            var md5 = System.Security.Cryptography.MD5.Create();
            var bytes = Encoding.UTF8.GetBytes(str);
            var result = md5.ComputeHash(bytes);
            md5.Dispose();
            return Convert.ToBase64String(result).Replace('/', '&');
        }

        /// <summary>
        /// 当『步骤』下拉菜单弹出时，查找里面包含的CheckedListBox
        /// </summary>
        private void CcbStage_Popup(object sender, EventArgs e)
        {
            // `subscribe` makes the handler attach and the seeding of `checkedItems` happen on the
            // first popup only, so a later popup cannot add the handler twice or add duplicate
            // items.
            if (subscribe)
            {
                var control = sender as IPopupControl;
                var ppc = control.PopupWindow.Controls.OfType<PopupContainerControl>().First();
                var items = ppc.Controls.OfType<CheckedListBoxControl>().First(); // 控件中仅有一个CheckedListBoxControl组件而且我们要订阅它的ItemCheck事件
                items.ItemCheck += List_ItemCheck;
                // Seeds the tracked set with items already checked, so the three-item limit counts
                // them.
                checkedItems.AddRange(items.Items.Where(t => t.CheckState == CheckState.Checked));
                subscribe = false;
            }
        }

        private void List_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            var list = sender as CheckedListBoxControl;
            if (e.State == CheckState.Checked)
            {
                checkedItems.Add(list.Items[e.Index]);
                // Once three are checked, every unchecked item is disabled so no fourth can be
                // picked. Items in the set are re-marked as checked.
                if (checkedItems.Count >= 3)
                {
                    foreach (CheckedListBoxItem item in list.Items)
                    {
                        if (checkedItems.Contains(item))
                        {
                            item.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            item.Enabled = false;
                        }
                    }
                }
            }
            else
            {
                // Unchecking drops below the limit, so all items are enabled again.
                checkedItems.Remove(list.Items[e.Index]);
                foreach (CheckedListBoxItem item in list.Items)
                {
                    item.Enabled = true;
                }
            }
        }

        private void ChkWatermark_CheckedChanged(object sender, EventArgs e)
        {
            // Row 7 holds the watermark editor; it and the button show only while the box is
            // checked.
            txtWatermark.Visible = tablePanel9.Rows[7].Visible = chkWatermark.Checked;
            btnWatermark.Visible = txtWatermark.Visible;
            var watermark = txtWatermark.Text.Trim();
            if (chkWatermark.Checked)
            {
                currentWatermark = watermark;
            }
            else
            {
                currentWatermark = string.Empty;
            }
            // With empty text the watermark makes no difference, so the preview is not redrawn.
            if (!string.IsNullOrEmpty(watermark))
            {
                Preview(false);
            }
        }

        private void TxtWatermark_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Matches the Apply button and Enter key handlers: redraw only when the trimmed text
            // really changed.
            if (txtWatermark.Text.Trim() != currentWatermark)
            {
                currentWatermark = txtWatermark.Text.Trim();
                Preview(false);
            }
        }

        private void CcbStage_EditValueChanged(object sender, EventArgs e)
        {
            // Ignores value changes made while the form is loading, before the `Shown` handler
            // sets `isLoad`.
            if (isLoad)
            {
                Preview(true);
            }
        }

        /// <summary>
        /// 【资料】【对比】【测量】三个选项的内容变化改变即刷新预览文件
        /// </summary>
        private void CheckedChanged(object sender, EventArgs e)
        {
            Preview(false);
        }

        private void CheckEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // `checkedCount` follows how many content boxes are checked.
            if ((bool)e.NewValue)
            {
                checkedCount++;
            }
            else
            {
                checkedCount--;
                // Unchecking the last box is refused: the count is put back and the change
                // cancelled, so one box always stays checked.
                if (checkedCount == 0)
                {
                    XtraMessageBox.Show(I18N.I18N._("请选择至少一项显示内容"), I18N.I18N._("提示"), MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    checkedCount++;
                    e.Cancel = true;
                }
            }
        }

        private void btnWatermark_Click(object sender, EventArgs e)
        {
            if (txtWatermark.Text.Trim() != currentWatermark)
            {
                currentWatermark = txtWatermark.Text.Trim();
                Preview(false);
            }
        }

        private void txtWatermark_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && txtWatermark.Text.Trim() != currentWatermark)
            {
                currentWatermark = txtWatermark.Text.Trim();
                Preview(false);
            }
        }

        private void SummaryExportForm_Shown(object sender, EventArgs e)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            // Data is bound before the handlers are attached, so binding neither fires them nor
            // changes `checkedCount`.
            BindingData();

            //  订阅资料、对比和测量的内容改变更新预览的事件
            chkInformation.EditValueChanging += CheckEdit_EditValueChanging;
            chkCompare.EditValueChanging += CheckEdit_EditValueChanging;
            chkMeasuring.EditValueChanging += CheckEdit_EditValueChanging;
            chkInformation.CheckedChanged += CheckedChanged;
            chkCompare.CheckedChanged += CheckedChanged;
            chkMeasuring.CheckedChanged += CheckedChanged;
            isLoad = true;

            // The watermark row (7) and the mosaic row (9) start hidden; the checkbox handlers
            // show them.
            txtWatermark.Visible = tablePanel9.Rows[7].Visible = false;
            btnWatermark.Visible = txtWatermark.Visible;
            tablePanel9.Rows[9].Visible = false;
            Preview(true);

            stopwatch.Stop();
            Console.WriteLine($"病例预览耗时：{stopwatch.ElapsedMilliseconds}");
        }

        private void chkMosaic_CheckedChanged(object sender, EventArgs e)
        {
            // The assignment inside the condition shows or hides row 9 to match the checkbox; both
            // branches then redraw the preview.
            if (tablePanel9.Rows[9].Visible = chkMosaic.Checked)
            {
                Preview(false);
            }
            else
            {
                Preview(false);
            }
        }

        private void rdgMosaic_SelectedIndexChanged(object sender, EventArgs e)
        {
            Preview(false);
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer container's components before base disposal.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
