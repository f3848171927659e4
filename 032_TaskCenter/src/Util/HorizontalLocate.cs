/*
 * Horizontal anchors that Locate maps to start, middle or end placement.
 */
namespace TaskCenter.Util
{
    public enum HorizontalLocate
    {
        LEFT, CENTER, RIGHT
    }
}
