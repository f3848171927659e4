/*
 * Scale steps one to ten; the PDF helpers render at 56 times this value.
 */
namespace QuanoVio.CephPro.ReporterLib.Printer
{
    public enum Definition
    {
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        Five = 5,
        Six = 6,
        Seven = 7,
        Eight = 8,
        Nine = 9,
        Ten = 10
    }
}
