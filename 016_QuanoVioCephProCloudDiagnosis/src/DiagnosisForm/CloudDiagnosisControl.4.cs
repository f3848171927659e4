using System.Net.Security;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;


using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.CloudStore;
using QuanoVio.CephPro.CloudUtility.CloudDataModel;
using QuanoVio.CephPro.CloudUtility;
using QuanoVio.CephPro.CloudUtility.ViewModel;
using QuanoVio.CephPro.CloudUsercontrol.UserCenter;
using QuanoVio.CephPro.Utility.Gdi;
using TelteRel.Notification;
using QuanoVio.CephPro.Utility;
using QuanoVio.CephPro.CloudDiagnosis.BLL;
using QuanoVio.CephPro.CloudDiagnosis.Utility;
using QuanoVio.CephPro.CloudDiagnosis.WebApi;
using QuanoVio.CephPro.CloudDiagnosis.UserCtrl;


namespace QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm
{
    public partial class CloudDiagnosisControl: DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Static, so every instance of this control shares one configuration object, fetched once
        /// when the type is first initialized.
        /// </summary>
        private static readonly QuanoVio.CephPro.Config.GlobalConfig config = QuanoVio.CephPro.Config.GlobalConfig.GetInstance(false);

    }
}
