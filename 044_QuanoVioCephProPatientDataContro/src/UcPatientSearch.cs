/*
 * Runs a global keyword search against two sources, PatientService.GlobalSearch and an HTTP query
 * through HttpHelper, then merges the patient and tag results by Id. The merged lists are shown in
 * two UcGridControlDisplay grids stacked in the flow panel. GetSearchDatas is the entry point, and
 * callers set SearchText and ParentSize before calling it. The first call builds the grids, and
 * RetrievingData later finds each grid by its WhetherPatient flag to bind data or hide it.
 * Selecting a row in either grid stores it in ChoisePatient or ChoiseTag, and moving the pointer
 * out of the control invokes MouseLeaveHandler.
 */
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.PatientDataControl.UI;
using QuanoVio.CephPro.UserCenter.WebApi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QuanoVio.CephNex.EntityVO.UserDefine;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class UcPatientSearch : XtraUserControl
    {
        /// <summary>
        /// Set by SetControlStyle; once true, later searches keep the same two grids instead of
        /// rebuilding them.
        /// </summary>
        private bool whetherInitControl { get; set; }

        /// <summary>
        /// Keyword sent to both search sources; RetrievingData shows nothing when it is null or
        /// empty, and GetTextStartIndex matches it case-sensitively with ordinal comparison.
        /// </summary>
        public string SearchText { get; set; }

        /// <summary>
        /// Only its Width is read, and only when the grids are first built, so changing it after
        /// the first search does not resize them.
        /// </summary>
        public Size ParentSize { get; set; }

        /// <summary>
        /// Invoked by flowLayoutPanel1_MouseLeave, and only when the pointer is outside this
        /// control's screen rectangle.
        /// </summary>
        public Action MouseLeaveHandler { get; set; }

        /// <summary>
        /// Last row reported by the patient grid's ChoiseFocusData event.
        /// </summary>
        public CephNEXSeachItemVO ChoisePatient { get; set; }

        /// <summary>
        /// Last row reported by the tag grid's ChoiseFocusData event.
        /// </summary>
        public CephNEXSeachItemVO ChoiseTag { get; set; }

        public Action<bool> RefreshDataHandler { get; set; }

        /// <summary>
        /// Merged patient results from both sources, replaced on each successful search and bound
        /// as the patient grid's DataSource.
        /// </summary>
        private List<CephNEXSeachItemVO> patientList = new List<CephNEXSeachItemVO>();

        private List<CephNEXSeachItemVO> tagList = new List<CephNEXSeachItemVO>();

        public UcPatientSearch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取全局检索数据
        /// </summary>
        public void GetSearchDatas()
        {
            patientList?.Clear();
            patientList?.Clear();
            // The grids must exist before RetrievingData looks them up in the panel, so they are
            // built on the first search using ParentSize at that moment.
            if (!whetherInitControl)
                SetControlStyle();
            // If this first source fails, its error is shown in an information box and the method
            // returns without querying the second source or rebinding the grids.
            var queryData = PatientService.GlobalSearch(SearchText);
            if (!queryData.Success)
            {
                XtraMessageBox.Show(queryData.Error.message, I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Null lists from the service become empty lists, so the merge loops and Any() checks
            // below never meet null.
            patientList = queryData.ResultInfo.PatientList ?? new List<CephNEXSeachItemVO>();
            tagList = queryData.ResultInfo.TagList ?? new List<CephNEXSeachItemVO>();

            var wx_patient = new List<CephNEXSeachItemVO>();
            var wx_tag = new List<CephNEXSeachItemVO>();
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("keyWord", SearchText);
            // Second source: an HTTP GET with the keyword as keyWord. Its lists are read only when
            // the response's success field is true; otherwise wx_patient and wx_tag stay empty.
            var json = JObject.Parse(HttpHelper.Instance.Get(HttpHelper.QueryPatientAndTagName, parameters));
            if ((bool)json["success"])
            {
                // Each list is deserialized only when both resultInfo and that list node render as
                // non-empty text.
                if(!string.IsNullOrEmpty(json["resultInfo"].ToString()) && !string.IsNullOrEmpty(json["resultInfo"]["patientList"].ToString()))
                {
                    wx_patient = JsonConvert.DeserializeObject<List<CephNEXSeachItemVO>>(json["resultInfo"]["patientList"].ToString());
                }
                if (!string.IsNullOrEmpty(json["resultInfo"].ToString()) && !string.IsNullOrEmpty(json["resultInfo"]["tagList"].ToString()))
                {
                    wx_tag = JsonConvert.DeserializeObject<List<CephNEXSeachItemVO>>(json["resultInfo"]["tagList"].ToString());
                }
            }
            // First-source entries are kept, and second-source items are appended only if their Id
            // is not already present; for example, Ids {1,2} plus {2,3} give {1,2,3}.
            foreach (var item in wx_patient)
            {
                if (!patientList.Any(p => p.Id == item.Id))
                {
                    patientList.Add(item);
                }
            }
            foreach (var item in wx_tag)
            {
                if (!tagList.Any(p => p.Id == item.Id))
                {
                    tagList.Add(item);
                }
            }
            RetrievingData();
        }

        /// <summary>
        /// 设置控件格式
        /// </summary>
        private void SetControlStyle()
        {
            // Clear removes earlier children, so the panel holds exactly two grids: patient first,
            // then tag.
            whetherInitControl = true;
            flowLayoutPanel.Controls.Clear();

            // WhetherPatient is the key SetControlVisible and RetrievingData use to find this
            // grid; its width is 6 less than ParentSize.Width.
            var patientControl = new UcGridControlDisplay();
            patientControl.WhetherPatient = true;
            patientControl.ChoiseFocusData += PatientControlChoiseFocusData;
            patientControl.lblTextInfo.Text = "患者信息";
            patientControl.Width = ParentSize.Width - 6;
            flowLayoutPanel.Controls.Add(patientControl);

            var tagControl = new UcGridControlDisplay();
            tagControl.WhetherPatient = false;
            tagControl.lblTextInfo.Text = "标签";
            tagControl.ChoiseFocusData += TagControlChoiseFocusData;
            tagControl.Width = ParentSize.Width - 6;
            flowLayoutPanel.Controls.Add(tagControl);
        }
        private void TagControlChoiseFocusData(CephNEXSeachItemVO item)
        {
            ChoiseTag = item;
        }
        private void PatientControlChoiseFocusData(CephNEXSeachItemVO item)
        {
            ChoisePatient = item;
        }
        /// <summary>
        /// Casts every panel child to UcGridControlDisplay, so the panel must hold only those
        /// grids, as SetControlStyle arranges. Stops at the first grid whose WhetherPatient equals
        /// choiseControl.
        /// </summary>
        private void SetControlVisible(bool choiseControl, bool show)
        {
            foreach (Control item in flowLayoutPanel.Controls)
            {
                var control = item as UcGridControlDisplay;
                if (control.WhetherPatient == choiseControl)
                {
                    control.WhetherVisible(show);
                    break;
                }
            }
        }
        /// <summary>
        /// 检索数据
        /// </summary>
        private void RetrievingData()
        {
            // With no keyword the grids keep their previous visibility and data.
            if (string.IsNullOrEmpty(SearchText))
            {
                return;
            }
            // A non-empty list shows its grid and becomes its DataSource; an empty list hides the
            // grid. Patients are handled before tags.
            if (patientList.Any())
            {
                SetControlVisible(true, true);
                foreach (Control item in flowLayoutPanel.Controls)
                {
                    var control = item as UcGridControlDisplay;
                    if (control.WhetherPatient)
                    {
                        control.gridControl.DataSource = patientList;
                        break;
                    }
                }
            }
            else
            {
                SetControlVisible(true, false);
            }
            if (tagList.Any())
            {
                SetControlVisible(false, true);
                foreach (Control item in flowLayoutPanel.Controls)
                {
                    var control = item as UcGridControlDisplay;
                    if (!control.WhetherPatient)
                    {
                        control.gridControl.DataSource = tagList;
                        break;
                    }
                }
            }
            else
            {
                SetControlVisible(false, false);
            }
        }
        /// <summary>
        /// 鼠标移除控件区域事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flowLayoutPanel1_MouseLeave(object sender, EventArgs e)
        {
            // MouseLeave on the panel also fires when the pointer moves onto a child grid; this
            // screen-rectangle test lets the handler run only when the cursor leaves the whole
            // control.
            if (!RectangleToScreen(ClientRectangle).Contains(MousePosition))
            {
                MouseLeaveHandler?.Invoke();
            }
        }

        /// <summary>
        /// Paints text onto a label's Graphics at its padding origin, with the matched keyword in
        /// red and the rest in black. Each piece is offset by the MeasureString widths of the
        /// pieces before it, using GenericTypographic so the pieces butt together.
        /// </summary>
        private void GetTextStartIndex(LabelControl control, string text, Font font, PaintEventArgs e)
        {
            if (string.IsNullOrEmpty(SearchText) || string.IsNullOrEmpty(text))
            {
                return;
            }
            string receiveText = text;
            // The first occurrence of the whole keyword; the branches below draw SearchText.Length
            // characters from that index as the match.
            int index = text.IndexOf(SearchText, StringComparison.Ordinal);

            // No match: the whole text is drawn in black.
            if (index < 0)
            {
                var sf = StringFormat.GenericTypographic.Clone() as StringFormat;
                var point = new Point(control.Padding.Left, control.Padding.Top);
                e.Graphics.DrawString(receiveText, font, new SolidBrush(Color.Black), point.X, point.Y, sf);
            }
            else if (index == 0)
            {
                // Match at the start: with text "Zhang" and keyword "Zh", "Zh" is drawn red and
                // "ang" black, offset by the width of "Zh". If the text equals the keyword, this
                // branch runs and bottom is empty.
                string top = receiveText.Substring(0, SearchText.Length);
                string bottom = receiveText.Substring(SearchText.Length, receiveText.Length - top.Length);

                var sf = StringFormat.GenericTypographic.Clone() as StringFormat;
                var sizeF = e.Graphics.MeasureString(top, font, new PointF(0, 0), sf);
                var point = new Point(control.Padding.Left, control.Padding.Top);
                e.Graphics.DrawString(top, font, new SolidBrush(Color.Red), point.X, point.Y, sf);
                e.Graphics.DrawString(bottom, font, new SolidBrush(Color.Black), point.X + sizeF.Width, point.Y, sf);
            }
            else if (index == receiveText.Length - SearchText.Length)
            {
                // Match at the end: with "LiMing" and keyword "Ming", index 2 = 6 - 4, so "Li" is
                // drawn black and "Ming" red.
                string top = receiveText.Substring(0, index);
                string bottom = receiveText.Substring(index, SearchText.Length);

                var sf = StringFormat.GenericTypographic.Clone() as StringFormat;
                var sizeF = e.Graphics.MeasureString(top, font, new PointF(0, 0), sf);
                var point = new Point(control.Padding.Left, control.Padding.Top);
                e.Graphics.DrawString(top, font, new SolidBrush(Color.Black), point.X, point.Y, sf);
                e.Graphics.DrawString(bottom, font, new SolidBrush(Color.Red), point.X + sizeF.Width, point.Y, sf);
            }
            else
            {
                // Match inside: with "AbcDef" and keyword "cD", index is 2, giving top "Ab",
                // middle "cD" and bottom starting at 4 with length 6 - 2 - 2 = 2, which is "ef".
                string top = receiveText.Substring(0, index);
                string middle = receiveText.Substring(index, SearchText.Length);
                string bottom = receiveText.Substring(SearchText.Length + index, receiveText.Length - middle.Length - top.Length);

                var sf = StringFormat.GenericTypographic.Clone() as StringFormat;
                var point = new Point(control.Padding.Left, control.Padding.Top);
                var sizeF = e.Graphics.MeasureString(top, font, new PointF(0, 0), sf);
                var middleSize = e.Graphics.MeasureString(middle, font, new PointF(0, 0), sf);

                e.Graphics.DrawString(top, font, new SolidBrush(Color.Black), point.X, point.Y, sf);
                e.Graphics.DrawString(middle, font, new SolidBrush(Color.Red), point.X + sizeF.Width, point.Y, sf);
                e.Graphics.DrawString(bottom, font, new SolidBrush(Color.Black), point.X + sizeF.Width + middleSize.Width, point.Y, sf);
            }
        }
    }
}
