/*
 * Declares the shared state of the report editing control: a static config and logger,
 * host-supplied callbacks for measurement methods, images, Excel export and measurement data, and
 * per-instance fields for the current patient, image, records and report images. The other parts
 * of this partial class work on these fields. The callback fields stay null until the host assigns
 * them.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.MeasurementMethods;
using QuanoVio.CephPro.ReporterLib.Model;
using QuanoVio.CephPro.Utility;
using QuanoVio.Interface;
using Newtonsoft.Json;
using NLog;
using O2S.Components.PDFRender4NET;
using System;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;
using System.Drawing;
using System.Windows.Forms;

namespace QuanoVio.CephPro.ReporterLib
{
	/// <summary>
	/// 报告编辑页面容器
	/// </summary>
	public partial class ReportControl : XtraUserControl
	{
		/// <summary>
		/// Static, so every instance shares the one config object fetched when the class is first
		/// used.
		/// </summary>
		private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);

		// NLog
		private static readonly Logger logger = LogManager.GetCurrentClassLogger();

		public ReportControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 宿主提供：测量方法字典（key：方法名，value：方法id）
		/// </summary>
		public GetMeasurementDelegate GetMeasurementEvenHandler;

		/// <summary>
		/// 宿主提供：测量结果图
		/// </summary>
		public GetMeasurementImageDelegate GetMeasurementImageEvenHandler;

		/// <summary>
		/// 宿主提供：导出测量结果Excel（患者名、记录名、方法id、历史记录、牙龄、Excel路径、性别、显示临床意义）
		/// </summary>
		public Func<string, string, string, string, int, string, int, bool, bool> ExportMeasurementEvenHandler;

		/// <summary>
		/// 宿主提供：测量数据（记录名、方法id、历史记录、牙龄、性别）
		/// </summary>
		public Func<string, string, string, int, int, MeasurementData> GetMeasurementItemData;

		private QuanoVio.CephNex.EntityVO.PatientVO currentPatient;
		private FileInfoVO currentImage;
		private bool contentChange;
		private bool autoReport;
		private bool whetherLoadMeasurement;
		private bool undoClear;
		private bool isFaceAnalyse;
		/// <summary>
		/// Starts as an empty list, while reportList and bindingList start null until assigned.
		/// </summary>
		private List<RecordDisplay> recordList = new List<RecordDisplay>();
		private List<ReportImage> reportList;
		private List<ReportImage> bindingList;
		private TileViewHitInfo downHitInfo_Image;

		/// <summary>
		/// 当前选中的治疗阶段
		/// </summary>
		private string CurrentRecordID => (lueRecord.EditValue as RecordDisplay)?.Key;
	}
}
