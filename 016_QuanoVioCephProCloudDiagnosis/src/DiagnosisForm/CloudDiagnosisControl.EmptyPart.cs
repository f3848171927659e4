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
using QuanoVio.CephPro.Utility;
using QuanoVio.CephPro.CloudDiagnosis.WebApi;


namespace QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm
{
    public partial class CloudDiagnosisControl: DevExpress.XtraEditors.XtraUserControl
    {

    }
}
