/*
 * File group codes, -1 meaning all; the last four names alias All, Image, Pano and Head without
 * new values.
 */
namespace QuanoVio.CephNex.Common.Enumeration
{
    public enum SmartVFileGroupType
    {
        All = -1,
        Image =1,
        CT = 2,
        Pano = 3,
        Head = 4,
        Model = 5,
        Tooth = 6,
        VideoFile = 7,
        AllFileType = All,
        PhotoPicture = Image,
        PanaromicFilm = Pano,
        Projection = Head,
    }
}
