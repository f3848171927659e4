/*
 * Five anchors: the four screen corners and the center.
 */
namespace TaskCenter.Util
{
    public enum RelativePosition
    {
        TOP_LEFT, TOP_RIGHT, BOTTOM_LEFT, BOTTOM_RIGHT, CENTER
    }
}
