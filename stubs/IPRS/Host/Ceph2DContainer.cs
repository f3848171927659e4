// Plain stand-in for the QuanoVio.SmartVPro.IPRS imaging engine's 2D ceph container (a renderer
// with tracing, overlap and VTO pages): it shows the image of the page it opens and tells the host
// which page and image are current; it traces nothing, so it has no history to save. Compiled into
// the program, as it takes the program's types.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuanoVio.CephNEX.IPRS2D.CommonLib.Base;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Entity.MeasurementMethods;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Utility;
using QuanoVio.Interface.DataType.Database;

namespace CephPro2DContainer.MainWindow
{
    public class Ceph2DContainer : UserControl
    {
        private readonly PictureBox view = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Black };
        private CephIPSPageType currentPage = CephIPSPageType.Ceph;

        /// <summary>
        /// The host's handlers. The page and image ones are raised when a page opens; the others
        /// by the engine's tracing, calibration, screenshot and result commands.
        /// </summary>
        public Action<CephIPSPageType, string> ChangePageEventHandler;
        public Action<FileInfoVO> ResetCurrentImageEventHandler;
        public Action<string, string> SaveHistoryEventHandler;
        public Action<string, string> SaveAutoLineEventHandler;
        public Action<string, Color> SaveImageHistoryColorEventHandler;
        public Action<string, float, float> SaveSpaceInfoEventHandler;
        public Action<string, float, float> SaveOnlineSpaceInfoEventHandler;
        public Action<string, string, string, ScreenCaptureType> SendScreenshotEventHandler;
        public Action<string, ImageTypeEnum> SaveImageEventHandler;
        public Action<Bitmap, bool> SaveOnlineCaptureEventHandler;
        public Func<string, PatientVO> RequestImageListEventHandler;
        public Func<string, string, string, PatientVO> GetPatientForVTOEventHandler;
        public Func<bool> OpenVTOEventHandler;
        public EventHandler OverlappingEventHandler;
        public EventHandler BacktoOnlineConsultationEventHandler;
        public EventHandler OpenMethodManagerEventHandler;
        public Func<bool, Dictionary<string, string>> GetMeasurementEventHandler;
        public Func<List<CephClinicalFeature>> GetItemClinicalFeatureEventHandler;
        public Func<string, string, string, int, int, MeasurementData> GetItemDictEventHandler;

        public Ceph2DContainer()
        {
            Controls.Add(view);
        }

        /// <summary>
        /// The image shown, or null.
        /// </summary>
        public FileInfoVO CurrentImage { get; private set; }

        public CephIPSPageType CurrentPage()
        {
            return currentPage;
        }

        /// <summary>
        /// Opens the patient's image: the last existing image of its first record.
        /// </summary>
        public void OpenCephPage(PatientVO patient)
        {
            Open(CephIPSPageType.Ceph, patient);
        }

        public void OpenOverlayPage(PatientVO patient)
        {
            Open(CephIPSPageType.Overlap, patient);
        }

        /// <summary>
        /// The ceph image comes last in the record, after any MAP or AUTOLINE image.
        /// </summary>
        public bool OpenVTOPage(PatientVO patient)
        {
            Open(CephIPSPageType.VTO, patient);
            return CurrentImage != null;
        }

        private void Open(CephIPSPageType page, PatientVO patient)
        {
            var image = patient?.Records?.FirstOrDefault()?.Images?.LastOrDefault(i => i != null && File.Exists(i.Path));
            view.Image?.Dispose();
            view.Image = image == null ? null : ImageUtils.ReadImageFile(image.Path);
            CurrentImage = image;
            currentPage = page;
            ResetCurrentImageEventHandler?.Invoke(image);
            ChangePageEventHandler?.Invoke(page, image?.Id);
        }

        public void SaveCephCurrentHistory()
        {
        }

        public void SaveFaceAnalyseCurrentHistory()
        {
        }

        public string GetFaceAnalyseLastMethodId()
        {
            return string.Empty;
        }

        public Bitmap GetCephScreenCapture()
        {
            return view.Image == null ? null : new Bitmap(view.Image);
        }

        public Bitmap GetFaceAnalyseScreenCapture()
        {
            return GetCephScreenCapture();
        }

        public void ChangeTheVisibleState(bool visible)
        {
            Visible = visible;
        }

        public void CloseCephPage()
        {
            CloseAllPage();
        }

        public void CloseAllPage()
        {
            view.Image?.Dispose();
            view.Image = null;
            CurrentImage = null;
            currentPage = CephIPSPageType.Ceph;
        }

        public void CloseWindow()
        {
            CloseAllPage();
        }
    }
}
