/*
 * Extends OnlineImage with a drawable image and a type string; NotMapped keeps this subclass out
 * of the Entity Framework model.
 */
using QuanoVio.CephPro.Entity;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm
{
    /// <summary>
    /// 服务端查询返回的图片实体
    /// </summary>
    [NotMapped]
    public class DisplayOnlineImage : OnlineImage
    {

        /// <summary>
        /// Set by callers; the class itself never loads or disposes it.
        /// </summary>
        public System.Drawing.Image DisplayImage { get; set; }

        public string Type { get; set; }
    }
}
