/*
 * Holds the summary export form's shared static settings and two plain data types. The static
 * fields set the file locations: a config XML and the cache and report folders under the
 * application folder, plus a temp folder. They also load the position XML once, when the type is
 * first used. SummaryInfo groups integer lists under a key, and ItemMesureResult carries one
 * measurement row as text plus a display color.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Menu;
using TordaVan.Entity;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.CloudDiagnosis;
using QuanoVio.CephPro.CloudStore;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.MeasurementMethods;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.Utility;
using QuanoVio.DicomLibrary;
using QuanoVio.ImageUtility;
using MessageCenter;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class SummaryExportForm : XtraForm
    {
        /// <summary>
        /// Callers supply this to produce a measurement image for a record; needGraphic is true
        /// when omitted.
        /// </summary>
        public delegate Image GetMeasurementImageDelegate(string recordName, string methodID, string historyPath, int dentalAge, int gender, bool needGraphic = true);
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);
        private static readonly string settingXML = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SummaryConfig_v2.xml");
        /// <summary>
        /// Static initializers run in textual order, so settingXML is already set here. A missing
        /// or malformed file makes XDocument.Load throw during type initialization, which leaves
        /// the form type unusable.
        /// </summary>
        private static readonly System.Xml.Linq.XDocument positionDocument = System.Xml.Linq.XDocument.Load(settingXML);
        private static readonly string tempSavePath = Path.Combine(Path.GetTempPath(), "CephSummary");
        private static readonly string CacheMosaicImagePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuanoVioCephDatas", "mosaicCache");
        private static readonly string SummaryReportPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SummaryReports");
        /// <summary>
        /// White with alpha 150 of 255, about 59% opaque.
        /// </summary>
        private static readonly System.Drawing.Color watermarkColor = System.Drawing.Color.FromArgb(150, 255, 255, 255);
    }
    public class SummaryInfo
    {
        public string Key { get; set; }
        public Dictionary<string, List<int>> ValuePairs { get; set; }
        /// <summary>
        /// Seeds the three section keys with empty lists so callers can index them directly;
        /// calling Add again with one of these keys would throw ArgumentException.
        /// </summary>
        public SummaryInfo()
        {
            ValuePairs = new Dictionary<string, List<int>>();
            ValuePairs.Add("Information", new List<int>());
            ValuePairs.Add("Compare", new List<int>());
            ValuePairs.Add("Measuring", new List<int>());
        }
    }
    public class ItemMesureResult
    {
        public string ItemClass { get; set; }
        public string ItemName { get; set; }
        public string MesureValue { get; set; }
        public string ReferenceValue { get; set; }
        public string ShowFlag { get; set; }
        public string ClinicalSignificance { get; set; }
        public Color TextColor { get; set; }
    }
}
