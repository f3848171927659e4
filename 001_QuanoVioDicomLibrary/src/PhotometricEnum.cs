/*
 * Supported DICOM photometric interpretations: two monochrome kinds, palette color and RGB.
 */
namespace QuanoVio.DicomLibrary
{
    public enum PhotometricEnum
    {
        MONOCHROME1,
        MONOCHROME2,
        PaletteColor, 
        RGB
    }
}
