/*
 * A clickable file-type tile that shows a picture above a caption. The constructor adjusts the
 * caption font and the bottom spacer row for a few primary-screen widths, then stores the type and
 * caption. SetChoiseTypeImage applies the caption and picks a selected or normal picture from
 * SmartVType and WhetherFocus. A click on the panel, the picture or the label first passes
 * SmartVType to MouseClickHandle, then redraws this tile.
 */
using DevExpress.XtraEditors;
using QuanoVio.CephNex.Common.Enumeration;
using System;
using System.Windows.Forms;

namespace QuanoVio.CephPro.PatientDataControl {
	public partial class CtlSmartVFileType : XtraUserControl {
		#region Private Members

		/// <summary>
		/// Caption kept by the constructor; it only reaches the label when SetChoiseTypeImage runs.
		/// </summary>
		string text;

		#endregion Private Members

		#region Internal Properties

		/// <summary>
		// 获取或设置 是否具有焦点
		/// </summary>
		public bool WhetherFocus { get; set; } = false;

		/// <summary>
		/// Matched against the GetHashCode() values of SmartVFileGroupType members to choose the
		/// picture.
		/// </summary>
		public int SmartVType { get; set; }

		#endregion Internal Properties

		#region Public Function

		/// <summary>
		/// 类型按钮构造函数
		/// </summary>
		/// <param name="smartVType">影像文件类型</param>
		/// <param name="text">显示类型名称</param>
		public CtlSmartVFileType(int smartVType, string text) {
			InitializeComponent();
			// Only these exact widths change the layout; any other width keeps the designer's
			// 16-pixel last row and bold Tahoma 10. Rows[4] is the fifth and last row, below the
			// caption. The new fonts have regular weight.
			if(LvPrimaryScreen.WorkingArea.Width == 1366) {
				tabBackgroud.Rows[4].Height = 35f;
				tabBackgroud.Rows[4].Style = DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute;
				lblFileType.Font = new System.Drawing.Font("微软雅黑", 9F);
			} else if(LvPrimaryScreen.WorkingArea.Width == 1440) {
				tabBackgroud.Rows[4].Height = 35f;
				lblFileType.Font = new System.Drawing.Font("微软雅黑", 10F);
			} else if(LvPrimaryScreen.WorkingArea.Width == 2560) {
				tabBackgroud.Rows[4].Height = 6f;
				lblFileType.Font = new System.Drawing.Font("微软雅黑", 11F);
			}
			// Until SetChoiseTypeImage is called, the label still shows the designer's default
			// caption and picture.
			SmartVType = smartVType;
			this.text = text;
			lblFileType.ForeColor = System.Drawing.Color.Black;
		}

		/// <summary>
		/// 设置图片
		/// </summary>
		public void SetChoiseTypeImage() {
			lblFileType.Text = text;
			// A type that matches no branch keeps whatever picture is already shown.
			if(SmartVType == SmartVFileGroupType.AllFileType.GetHashCode()) {
				if(WhetherFocus == true) {
					pePhase.Image = Properties.Resources.quanbu_selected;
				} else {
					pePhase.Image = Properties.Resources.quanbu_normal;
				}
			} else if(SmartVType == SmartVFileGroupType.PhotoPicture.GetHashCode()) {
				if(this.WhetherFocus == true) {
					this.pePhase.Image = Properties.Resources.zhaopian_selected;
				} else {
					this.pePhase.Image = Properties.Resources.zhaopian_normal;
				}
			} else if(SmartVType == SmartVFileGroupType.CT.GetHashCode()) {
				if(this.WhetherFocus == true) {
					this.pePhase.Image = Properties.Resources.CT;
				} else {
					this.pePhase.Image = Properties.Resources.CT_normal;
				}
			} else if(SmartVType == SmartVFileGroupType.PanaromicFilm.GetHashCode()) {
				if(this.WhetherFocus == true) {
					this.pePhase.Image = Properties.Resources.quanjing_selected;
				} else {
					this.pePhase.Image = Properties.Resources.quanjing_normal;
				}
			} else if(SmartVType == SmartVFileGroupType.Projection.GetHashCode()) {
				if(this.WhetherFocus == true) {
					this.pePhase.Image = Properties.Resources.touce_selected;
				} else {
					this.pePhase.Image = Properties.Resources.touce_normal;
				}
			} else if(SmartVType == SmartVFileGroupType.Model.GetHashCode()) {
				if(this.WhetherFocus == true) {
					this.pePhase.Image = Properties.Resources.moxing_selected;
				} else {
					this.pePhase.Image = Properties.Resources.moxing_normal;
				}
			} else if(SmartVType == SmartVFileGroupType.VideoFile.GetHashCode()) {
				if(this.WhetherFocus == true) {
					this.pePhase.Image = Properties.Resources.yapian_selected;
				} else {
					this.pePhase.Image = Properties.Resources.yapian_normal;
				}
			}
		}

		#endregion Public Function

		#region Event Hanlder

		private void tpBackgroud_MouseClick(object sender, MouseEventArgs e) {
			// The callback runs before the redraw, so a handler can set WhetherFocus on this tile
			// in time for the picture choice. Other tiles are not redrawn here.
			MouseClickHandle?.Invoke(SmartVType);
			this.SetChoiseTypeImage();
		}

		private void lblFileType_MouseClick(object sender, MouseEventArgs e) {
			MouseClickHandle?.Invoke(SmartVType);
			this.SetChoiseTypeImage();
		}

		private void pePhase_MouseClick(object sender, MouseEventArgs e) {
			MouseClickHandle?.Invoke(SmartVType);
			this.SetChoiseTypeImage();
		}

		#endregion Event Hanlder

		#region Event

		/// <summary>
		/// MouseClikced事件,当单击
		/// </summary>
		public Action<int> MouseClickHandle = null;

		#endregion Event
	}
}
