/*
 * Report categories; Dental and Skeletal are extra names for Dentin and Bony.
 */
namespace QuanoVio.CephPro.Entity.MeasurementMethods
{
    public enum ReportCategoryEnum
    {
        Bony = 0,
        Dentin =1,
        SoftTissue =2,
        Dental = Dentin,
        Skeletal = Bony,
    }
}
