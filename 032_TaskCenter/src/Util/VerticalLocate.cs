/*
 * Vertical anchors that Locate maps to start, middle or end placement.
 */
namespace TaskCenter.Util
{
    public enum VerticalLocate
    {
        TOP, CENTER, BOTTOM
    }
}
