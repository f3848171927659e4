using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;
using QuanoVio.CephPro.Entity;

namespace QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm
{
    /// <summary>
    /// An expert as a tile of the question wizard's first page: the online user with the pictures
    /// and the one-line introduction the tile shows.
    /// (A view of the user, kept out of the local store's model.)
    /// </summary>
    [NotMapped]
    public class LocalExpert : OnlineUser
    {
        /// <summary>The expert's photo, read from the downloaded UserImage.</summary>
        public Image Thumbnail { get; set; }

        /// <summary>The check mark of the chosen expert; null on the others.</summary>
        public Image IsShare { get; set; }

        /// <summary>Hospital, department and major joined with " | ".</summary>
        public string Introduction { get; set; }
    }
}
