/*
 * Extends StageVO with one string property and four image properties, all plain auto-properties
 * with no logic of their own.
 */
using DevExpress.Data;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Entity;
using TelteRel;
using Newtonsoft.Json.Linq;
using QuanoVio.CephNex.Service;
using NLog;
using System.Drawing;
using QuanoVio.ImageUtility;

namespace QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm
{
    public class LocalRecord : StageVO
    {
        public string LocalPhase { get; set; }

        /// <summary>
        /// Each image is null until a caller assigns it, and this class neither loads nor disposes
        /// them.
        /// </summary>
        public Image Thumbnail { get; set; }
        public Image ExportIcon { get; set; }
        public Image CheckInfoIcon { get; set; }
        public Image DeleteIcon { get; set; }
    }
}
