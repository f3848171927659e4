/*
 * Enumerates three B-spline kinds: OPENED, CLAMPED and BEZIERS.
 */
namespace TinySpline {
public enum BSplineType {
  OPENED,
  CLAMPED,
  BEZIERS
}

}
