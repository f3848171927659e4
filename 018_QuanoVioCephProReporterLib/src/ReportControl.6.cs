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
using QuanoVio.CephPro.ReporterLib.Documents;
using QuanoVio.CephPro.ReporterLib.ExcelCells;
using QuanoVio.CephPro.ReporterLib.ExcelCells.CustomFeaturesExtraction;
using QuanoVio.CephPro.ReporterLib.ExcelCells.TextDescription;
using QuanoVio.CephPro.ReporterLib.Model;
using QuanoVio.CephPro.ReporterLib.Service;
using QuanoVio.CephPro.ReporterLib.Utility;
using QuanoVio.CephPro.Service;
using QuanoVio.CephPro.Utility;
using QuanoVio.Interface;
using TelteRel.Utility;
using Newtonsoft.Json;
using NLog;
using O2S.Components.PDFRender4NET;
using System.Collections.Generic;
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
		/// Fetched once, when the type is first used, and shared by every ReportControl; because
		/// the field is static readonly, every instance keeps the object from that first call for
		/// the life of the process.
		/// </summary>
		private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);

		// NLog
		private static readonly Logger logger = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// 图片生成之后的处理
		/// </summary>
		/// <param name="isFaceAnalyse"> 是否是标准侧面像 </param>
		public delegate Dictionary<string, string> GetMeasurementDelegate(bool isFaceAnalyse);

		/// <summary>
		/// 获取当前测量方法组合图片
		/// </summary>
		/// <param name="recordName">测量记录</param>
		/// <param name="methodName">测量方法</param>
		/// <param name="historyPath">历史记录</param>
		/// <param name="dentalAge">年龄</param>
		/// <param name="gender">性别</param>
		public delegate Image GetMeasurementImageDelegate(string recordName, string methodName, string historyPath, int dentalAge, int gender, bool needGraphic = true);
	}
}
