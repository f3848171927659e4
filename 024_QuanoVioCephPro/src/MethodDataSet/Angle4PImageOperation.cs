using System;
using System.Collections.Generic;
using System.Drawing;

namespace QuanoVio.CephPro.MethodDataSet {
    /// <summary>
    /// Holds no state of its own; every size, bound and geometry helper it uses comes from
    /// ItemImageOperation.
    /// </summary>
    class Angle4PImageOperation : ItemImageOperation {
        /// <summary>
        /// Reads pointParents[0..3] as A, B (first line) and C, D (second line), so a list with
        /// fewer than four entries makes the List indexer throw ArgumentOutOfRangeException, and
        /// entries past the fourth are ignored.
        /// </summary>
        public override void DrawItem(ref Graphics g, List<CephPoint> pointParents) {
            CephPoint pointA = pointParents[0];
            CephPoint pointB = pointParents[1];
            CephPoint pointC = pointParents[2];
            CephPoint pointD = pointParents[3];

            // All later geometry and drawing use these PointF values from GetPointXY, not the
            // CephPoint objects, so every coordinate is in the same space as img_width, img_height
            // and the Graphics surface.
            PointF startPonitAB = GetPointXY(pointA);
            PointF endPonitAB = GetPointXY(pointB);
            PointF startPonitCD = GetPointXY(pointC);
            PointF endPonitCD = GetPointXY(pointD);

            // Matching names mean both lines start at the same landmark, so the angle is drawn at
            // A. In this case B and D set the arc, and C is only used to draw CD.
            if (pointA.Attribute_Name == pointC.Attribute_Name) {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.DrawLine(Pens.Red, new PointF(startPonitAB.X, startPonitAB.Y), new PointF(endPonitAB.X, endPonitAB.Y));
                g.DrawLine(Pens.Red, new PointF(startPonitCD.X, startPonitCD.Y), new PointF(endPonitCD.X, endPonitCD.Y));
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                // These tests compare A with the end points B and D only to pick the sign of
                // GetAngle's start angle. Example: A=(100,50), B=(40,80), D=(60,120) has A right
                // of and above both ends (smaller Y), so the start is negated.
                if (startPonitAB.X >= endPonitAB.X && startPonitAB.X >= endPonitCD.X) {
                    if (startPonitAB.Y <= endPonitAB.Y && startPonitAB.Y <= endPonitCD.Y) {
                        float[] arcAngle = GetAngle(startPonitAB, endPonitAB, endPonitCD);
                        SolidBrush sb = new SolidBrush(Color.White);
                        Pen p = new Pen(Color.Blue, 2);
                        // A 40×40 box at A−20 in both axes makes a circle of radius 20 centred on
                        // A; DrawArc reads the start and sweep in degrees, clockwise from the
                        // positive x-axis.
                        g.DrawArc(p, startPonitAB.X - 20, startPonitAB.Y - 20, 40, 40, -arcAngle[0], arcAngle[1]);
                    } else {
                        float[] arcAngle = GetAngle(startPonitAB, endPonitAB, endPonitCD);
                        SolidBrush sb = new SolidBrush(Color.White);
                        Pen p = new Pen(Color.Blue, 2);
                        g.DrawArc(p, startPonitAB.X - 20, startPonitAB.Y - 20, 40, 40, arcAngle[0], arcAngle[1]);
                    }
                } else if (startPonitAB.X < endPonitAB.X && startPonitAB.X > endPonitCD.X) {
                    float[] arcAngle = GetAngle(startPonitAB, endPonitAB, endPonitCD);
                    SolidBrush sb = new SolidBrush(Color.White);
                    Pen p = new Pen(Color.Blue, 2);
                    g.DrawArc(p, startPonitAB.X - 20, startPonitAB.Y - 20, 40, 40, -arcAngle[0], arcAngle[1]);
                } else {
                    float[] arcAngle = GetAngle(startPonitAB, endPonitAB, endPonitCD);
                    SolidBrush sb = new SolidBrush(Color.White);
                    Pen p = new Pen(Color.Blue, 2);
                    g.DrawArc(p, startPonitAB.X - 20, startPonitAB.Y - 20, 40, 40, arcAngle[0], arcAngle[1]);
                }
            } else {
                // The crossing is used as a point on the full, unbounded lines: the next checks
                // test whether it also lies on either segment or inside the image.
                PointF crossPoint = GetCrossPoint(startPonitAB, endPonitAB, startPonitCD, endPonitCD);

                bool isCrossOnABLine = IsCrossOnLine(startPonitAB, endPonitAB, crossPoint);
                bool isCrossOnCDLine = IsCrossOnLine(startPonitCD, endPonitCD, crossPoint);
                bool isCrossInner = IsCrossInner(crossPoint, img_width, img_height);


                // Both flags are already computed, so the non-short-circuit | only tests whether
                // the crossing falls on at least one segment.
                if (isCrossOnABLine | isCrossOnCDLine) {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g.DrawLine(Pens.Red, new PointF(startPonitAB.X, startPonitAB.Y), new PointF(endPonitAB.X, endPonitAB.Y));
                    g.DrawLine(Pens.Red, new PointF(startPonitCD.X, startPonitCD.Y), new PointF(endPonitCD.X, endPonitCD.Y));
                    // These two lines join the crossing to A and to C, so each drawn arm reaches
                    // the vertex even when the crossing lies beyond a segment's start.
                    g.DrawLine(Pens.Red, new PointF(crossPoint.X, crossPoint.Y), new PointF(startPonitAB.X, startPonitAB.Y));
                    g.DrawLine(Pens.Red, new PointF(crossPoint.X, crossPoint.Y), new PointF(startPonitCD.X, startPonitCD.Y));
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                    // AB and AC are the vectors from A to B and from A to the crossing; their
                    // lengths decide whether B already lies beyond the crossing or an extra ray is
                    // needed.
                    PointF AB = new PointF(endPonitAB.X - startPonitAB.X, endPonitAB.Y - startPonitAB.Y);
                    PointF AC = new PointF(crossPoint.X - startPonitAB.X, crossPoint.Y - startPonitAB.Y);

                    float abc = (float)Math.Sqrt(AB.X * AB.X + AB.Y * AB.Y);
                    float acc = (float)Math.Sqrt(AC.X * AC.X + AC.Y * AC.Y);
                    PointF abPoint = new PointF(endPonitAB.X, endPonitAB.Y);

                    // When the crossing is farther from A than B is, abPoint becomes crossing + (B
                    // − A), a point one AB-length past the vertex in AB's direction. Example:
                    // A=(0,0), B=(10,0), crossing=(30,0) gives 30 > 10, so abPoint=(40,0) and a
                    // ray (30,0)→(40,0) is drawn. Otherwise abPoint stays at B.
                    if (acc > abc) {
                        abPoint = new PointF(endPonitAB.X + crossPoint.X - startPonitAB.X, endPonitAB.Y + crossPoint.Y - startPonitAB.Y);
                        g.DrawLine(Pens.Red, new PointF(crossPoint.X, crossPoint.Y), new PointF(abPoint.X, abPoint.Y));
                    }

                    // Same extension for CD: if the crossing is farther from C than D is, cdPoint
                    // becomes crossing + (D − C) and a ray is drawn to it.
                    PointF CD = new PointF(endPonitCD.X - startPonitCD.X, endPonitCD.Y - startPonitCD.Y);
                    PointF CB = new PointF(crossPoint.X - startPonitCD.X, crossPoint.Y - startPonitCD.Y);

                    float cdc = (float)Math.Sqrt(CD.X * CD.X + CD.Y * CD.Y);
                    float cbc = (float)Math.Sqrt(CB.X * CB.X + CB.Y * CB.Y);
                    PointF cdPoint = new PointF(endPonitCD.X, endPonitCD.Y);
                    if (cbc > cdc) {
                        cdPoint = new PointF(endPonitCD.X + crossPoint.X - startPonitCD.X, endPonitCD.Y + crossPoint.Y - startPonitCD.Y);
                        g.DrawLine(Pens.Red, new PointF(crossPoint.X, crossPoint.Y), new PointF(cdPoint.X, cdPoint.Y));
                    }

                    // GetAngleForArc returns two angles at the crossing, not a start and a sweep.
                    // The sweep passed to DrawArc is therefore arcAngle[1] − arcAngle[0], unlike
                    // the GetAngle calls, where arcAngle[1] is passed as the sweep directly.
                    float[] arcAngle = GetAngleForArc(crossPoint, abPoint, cdPoint);
                    SolidBrush sb = new SolidBrush(Color.White);
                    Pen p = new Pen(Color.Blue, 2);
                    g.DrawArc(p, crossPoint.X - 20, crossPoint.Y - 20, 40, 40, arcAngle[0], arcAngle[1] - arcAngle[0]);

                } else {
                    // Reached when the crossing lies on neither segment but IsCrossInner accepts
                    // it against img_width and img_height. Both segments are then joined to the
                    // crossing through A and C, as in the branch above.
                    if (isCrossInner) {
                        Console.WriteLine("test3");
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        g.DrawLine(Pens.Red, new PointF(startPonitAB.X, startPonitAB.Y), new PointF(endPonitAB.X, endPonitAB.Y));
                        g.DrawLine(Pens.Red, new PointF(startPonitCD.X, startPonitCD.Y), new PointF(endPonitCD.X, endPonitCD.Y));
                        g.DrawLine(Pens.Red, new PointF(crossPoint.X, crossPoint.Y), new PointF(startPonitAB.X, startPonitAB.Y));
                        g.DrawLine(Pens.Red, new PointF(crossPoint.X, crossPoint.Y), new PointF(startPonitCD.X, startPonitCD.Y));
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                        // The second arc ray follows CD's direction: when D is left of C (negative
                        // X step), the ray runs toward D, otherwise toward C. Example:
                        // C=(200,100), D=(150,140) gives −50 < 0, so D is used.
                        if (endPonitCD.X - startPonitCD.X < 0) {
                            float[] arcAngle = GetAngleForArc(crossPoint, endPonitAB, endPonitCD);
                            SolidBrush sb = new SolidBrush(Color.White);
                            Pen p = new Pen(Color.Blue, 2);
                            g.DrawArc(p, crossPoint.X - 20, crossPoint.Y - 20, 40, 40, arcAngle[0], arcAngle[1] - arcAngle[0]);
                        } else {
                            float[] arcAngle = GetAngleForArc(crossPoint, endPonitAB, startPonitCD);
                            SolidBrush sb = new SolidBrush(Color.White);
                            Pen p = new Pen(Color.Blue, 2);
                            g.DrawArc(p, crossPoint.X - 20, crossPoint.Y - 20, 40, 40, arcAngle[0], arcAngle[1] - arcAngle[0]);
                        }
                    } else {
                        PointF A = new PointF(startPonitAB.X, startPonitAB.Y);
                        PointF B = new PointF(endPonitAB.X, endPonitAB.Y);
                        PointF C = new PointF(startPonitCD.X, startPonitCD.Y);
                        PointF D = new PointF(endPonitCD.X, endPonitCD.Y);
                        PointF E = new PointF(crossPoint.X, crossPoint.Y);
                        PointF L1 = new PointF();
                        PointF L2 = new PointF();
                        PointF L3 = new PointF();
                        PointF L4 = new PointF();
                        PointF L5 = new PointF();
                        // The crossing is left of the image while its Y is within 0..img_height.
                        // The vertex is placed where AB meets the left edge x=0.
                        if (E.X < 0 && 0 <= E.Y && E.Y <= img_height) {

                            // GetKB's result is used as y = X·x + Y, so its X acts as the slope
                            // and its Y as the intercept of the line through the two points.
                            PointF AB_KB = GetKB(A, B);
                            PointF CD_KB = GetKB(C, D);

                            // Both direction vectors run from start to end point (A−B and C−D).
                            // The arccos of their normalised dot product is therefore the angle
                            // between the lines in 0..π radians.
                            PointF ALine = new PointF(A.X - B.X, A.Y - B.Y);
                            PointF BLine = new PointF(C.X - D.X, C.Y - D.Y);


                            float lenA = (float)Math.Sqrt(ALine.X * ALine.X + ALine.Y * ALine.Y);
                            float lenB = (float)Math.Sqrt(BLine.X * BLine.X + BLine.Y * BLine.Y);

                            // Only an angle under 0.2618 rad (about 15 degrees) with matching
                            // directions takes this branch; nearly opposite directions give an
                            // arccos near π and use the slope-based arm below. Math.Abs has no
                            // effect because Acos never returns a negative value.
                            if (Math.Abs((float)Math.Acos((ALine.X * BLine.X + ALine.Y * BLine.Y) / (lenA * lenB))) < 0.2618) {
                                float angle = 0.2618f;

                                // L2=(0, b) is where AB crosses x=0, and L3 is the point on AB 40
                                // pixels to the right. Example: slope 0.5, intercept 10 gives
                                // L2=(0,10), L3=(40,30).
                                L2.X = 0;
                                L2.Y = AB_KB.Y;

                                L3.X = 40;
                                L3.Y = AB_KB.X * 40 + AB_KB.Y;

                                // A 2×2 rotation by the fixed 0.2618 rad. Applied to the row
                                // vector (dx, dy), it gives (dx·cos − dy·sin, dx·sin + dy·cos);
                                // with Y pointing down on screen, this turns clockwise.
                                float[,] trans = new float[2, 2];
                                trans[0, 0] = (float)Math.Cos(angle);
                                trans[0, 1] = (float)Math.Sin(angle);
                                trans[1, 0] = -1 * (float)Math.Sin(angle);
                                trans[1, 1] = (float)Math.Cos(angle);

                                PointF L32F = new PointF(L3.X - L2.X, L3.Y - L2.Y);

                                // L4 is L3 turned about L2, so the drawn opening is always the
                                // fixed 15-degree angle rather than the lines' true angle.
                                // Example: L3−L2=(40,0) gives L4 ≈ L2+(38.64, 10.35).
                                L4.X = L32F.X * trans[0, 0] + L32F.Y * trans[1, 0] + L2.X;
                                L4.Y = L32F.X * trans[0, 1] + L32F.Y * trans[1, 1] + L2.Y;

                                // Moving all three points right by halfpointsize puts L2's marker
                                // circle, of radius halfpointsize, flush against x=0 instead of
                                // half outside the image.
                                L2.X += halfpointsize;
                                L3.X += halfpointsize;
                                L4.X += halfpointsize;
                            } else {
                                L2.X = 0;
                                L2.Y = AB_KB.Y;

                                L3.X = 40;
                                L3.Y = AB_KB.X * 40 + AB_KB.Y;

                                // L4.Y equals L2.Y + CD slope × 40, because L2.Y is AB's
                                // intercept. The second arm is therefore parallel to CD, so the
                                // angle at L2 matches the angle between the lines. Example: CD
                                // slope 2 with L2=(0,10) gives L4=(40,90).
                                L4.X = 40;
                                L4.Y = CD_KB.X * 40 + AB_KB.Y;

                                L2.X += halfpointsize;
                                L3.X += halfpointsize;
                                L4.X += halfpointsize;
                            }
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                            // Only the crossing-to-D line runs toward the off-image vertex; there
                            // is no crossing-to-A line here, and the parts beyond the surface are
                            // clipped by GDI+.
                            g.DrawLine(Pens.Red, new PointF(E.X, E.Y), new PointF(D.X, D.Y));
                            g.DrawLine(Pens.Red, new PointF(A.X, A.Y), new PointF(B.X, B.Y));
                            g.DrawLine(Pens.Red, new PointF(C.X, C.Y), new PointF(D.X, D.Y));
                            g.DrawLine(Pens.Red, new PointF(L2.X, L2.Y), new PointF(L3.X, L3.Y));
                            g.DrawLine(Pens.Red, new PointF(L2.X, L2.Y), new PointF(L4.X, L4.Y));
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                            // Each marker is a filled circle of radius halfpointsize; the int
                            // casts truncate the float centres before the Rectangle is built.
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L2.X - halfpointsize, (int)L2.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L3.X - halfpointsize, (int)L3.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L4.X - halfpointsize, (int)L4.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));

                            float[] arcAngle = GetAngle(L2, L3, L4);
                            SolidBrush sb = new SolidBrush(Color.White);
                            Pen p = new Pen(Color.Blue, 2);
                            g.DrawArc(p, L2.X - 20, L2.Y - 20, 40, 40, arcAngle[0], arcAngle[1]);
                        } else if (E.X > img_width && 0 <= E.Y && E.Y <= img_height) {
                            PointF AB_KB = GetKB(A, B);
                            PointF CD_KB = GetKB(C, D);

                            // Example: img_width=500, AB slope 0.5, intercept 10, CD slope −1
                            // gives L2=(500,260), L3=(460,240). L4.Y = 1×40 + 260 = 300, so
                            // L4=(460,300), which is 40 pixels left along CD's slope from L2.
                            L2.X = img_width;
                            L2.Y = AB_KB.X * img_width + AB_KB.Y;

                            L3.X = img_width - 40;
                            L3.Y = AB_KB.X * (img_width - 40) + AB_KB.Y;

                            L4.X = img_width - 40;
                            L4.Y = -CD_KB.X * 40 + L2.Y;

                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                            g.DrawLine(Pens.Red, new PointF(E.X, E.Y), new PointF(D.X, D.Y));
                            g.DrawLine(Pens.Red, new PointF(A.X, A.Y), new PointF(B.X, B.Y));
                            g.DrawLine(Pens.Red, new PointF(C.X, C.Y), new PointF(D.X, D.Y));
                            g.DrawLine(Pens.Red, new PointF(L2.X, L2.Y), new PointF(L3.X, L3.Y));
                            g.DrawLine(Pens.Red, new PointF(L2.X, L2.Y), new PointF(L4.X, L4.Y));
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L2.X - halfpointsize, (int)L2.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L3.X - halfpointsize, (int)L3.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L4.X - halfpointsize, (int)L4.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                            float[] arcAngle = GetAngle(L2, L3, L4);
                            SolidBrush sb = new SolidBrush(Color.White);
                            Pen p = new Pen(Color.Blue, 2);
                            g.DrawArc(p, L2.X - 20, L2.Y - 20, 40, 40, arcAngle[0], arcAngle[1]);
                        } else if (0 <= E.X && E.X <= img_width && E.Y < 0) {
                            PointF AB_KB = GetKB(A, B);
                            PointF CD_KB = GetKB(C, D);

                            // Solving 0 = k·x + b gives x = −b/k; L3 solves 40 = k·x + b for the
                            // point on AB 40 pixels lower.
                            L2.X = -AB_KB.Y / AB_KB.X;
                            L2.Y = 0;

                            L3.X = (40 - AB_KB.Y) / AB_KB.X;
                            L3.Y = 40;

                            // L4.X = L2.X + 40/CD slope, which is the point reached by moving 40
                            // pixels down along CD's slope from L2. Example: AB slope 2, intercept
                            // −100 gives L2=(50,0), L3=(70,40); CD slope −1 gives L4=(10,40).
                            L4.X = 40 / CD_KB.X - AB_KB.Y / AB_KB.X;
                            L4.Y = 40;

                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                            g.DrawLine(Pens.Red, new PointF(E.X, E.Y), new PointF(D.X, D.Y));
                            g.DrawLine(Pens.Red, new PointF(A.X, A.Y), new PointF(B.X, B.Y));
                            g.DrawLine(Pens.Red, new PointF(C.X, C.Y), new PointF(D.X, D.Y));
                            g.DrawLine(Pens.Red, new PointF(L2.X, L2.Y), new PointF(L3.X, L3.Y));
                            g.DrawLine(Pens.Red, new PointF(L2.X, L2.Y), new PointF(L4.X, L4.Y));
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L2.X - halfpointsize, (int)L2.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L3.X - halfpointsize, (int)L3.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L4.X - halfpointsize, (int)L4.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;

                            float[] arcAngle = GetAngle(L2, L3, L4);
                            SolidBrush sb = new SolidBrush(Color.White);
                            Pen p = new Pen(Color.Blue, 2);
                            g.DrawArc(p, L2.X - 20, L2.Y - 20, 40, 40, arcAngle[0], arcAngle[1]);
                        } else if (0 <= E.X && E.X <= img_width && E.Y > img_height) {
                            PointF AB_KB = GetKB(A, B);
                            PointF CD_KB = GetKB(C, D);

                            PointF ALine = new PointF(A.X - B.X, A.Y - B.Y);
                            PointF BLine = new PointF(C.X - D.X, C.Y - D.Y);


                            float lenA = (float)Math.Sqrt(ALine.X * ALine.X + ALine.Y * ALine.Y);
                            float lenB = (float)Math.Sqrt(BLine.X * BLine.X + BLine.Y * BLine.Y);

                            // The x on AB is found by solving with img_height as the y value.
                            L2.X = (img_height - AB_KB.Y) / AB_KB.X;
                            L2.Y = img_height;

                            // L3 is the point on AB 40 pixels above the bottom edge. Example:
                            // img_height=600, slope 2, intercept 0 gives L2=(300,600),
                            // L3=(280,560).
                            L3.X = (img_height - 40 - AB_KB.Y) / AB_KB.X;
                            L3.Y = img_height - 40;

                            // Same 15-degree test as on the left edge. Here the rotated vector
                            // L3−L2 is (−40/k, −40), so L4 is that upward arm turned by 0.2618 rad
                            // about L2.
                            if (Math.Abs((float)Math.Acos((ALine.X * BLine.X + ALine.Y * BLine.Y) / (lenA * lenB))) < 0.2618) {
                                float angle = 0.2618f;

                                float[,] trans = new float[2, 2];
                                trans[0, 0] = (float)Math.Cos(angle);
                                trans[0, 1] = (float)Math.Sin(angle);
                                trans[1, 0] = -1 * (float)Math.Sin(angle);
                                trans[1, 1] = (float)Math.Cos(angle);

                                PointF L32F = new PointF(L3.X - L2.X, L3.Y - L2.Y);

                                L4.X = L32F.X * trans[0, 0] + L32F.Y * trans[1, 0] + L2.X;
                                L4.Y = L32F.X * trans[0, 1] + L32F.Y * trans[1, 1] + L2.Y;
                            } else {
                                // Otherwise L4 lies 40 pixels above the bottom edge on the line
                                // through L2 with CD's slope, since moving −40 in Y changes X by
                                // −40/slope.
                                L4.X = L2.X - 40 / CD_KB.X;
                                L4.Y = img_height - 40;
                            }


                            // Raising all three points by halfpointsize puts L2's marker circle
                            // flush with the bottom edge at img_height instead of half below it.
                            L2.Y -= halfpointsize;
                            L3.Y -= halfpointsize;
                            L4.Y -= halfpointsize;

                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                            g.DrawLine(Pens.Red, new PointF(A.X, A.Y), new PointF(B.X, B.Y));
                            g.DrawLine(Pens.Red, new PointF(C.X, C.Y), new PointF(D.X, D.Y));
                            g.DrawLine(Pens.Red, new PointF(L2.X, L2.Y), new PointF(L3.X, L3.Y));
                            g.DrawLine(Pens.Red, new PointF(L2.X, L2.Y), new PointF(L4.X, L4.Y));
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L2.X - halfpointsize, (int)L2.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L3.X - halfpointsize, (int)L3.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L4.X - halfpointsize, (int)L4.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                            float[] arcAngle = GetAngle(L2, L3, L4);
                            SolidBrush sb = new SolidBrush(Color.White);
                            Pen p = new Pen(Color.Blue, 2);
                            g.DrawArc(p, L2.X - 20, L2.Y - 20, 40, 40, arcAngle[0], arcAngle[1]);
                        } else if (E.X < 0 && E.Y > img_height) {
                            PointF AB_KB = GetKB(A, B);
                            PointF CD_KB = GetKB(C, D);


                            L2.X = 0;
                            L2.Y = AB_KB.Y;

                            L3.X = 40;
                            L3.Y = AB_KB.X * 40 + AB_KB.Y;

                            L4.X = 40;
                            L4.Y = CD_KB.X * 40 + AB_KB.Y;

                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                            g.DrawLine(Pens.Red, new PointF(E.X, E.Y), new PointF(D.X, D.Y));
                            g.DrawLine(Pens.Red, new PointF(A.X, A.Y), new PointF(B.X, B.Y));
                            g.DrawLine(Pens.Red, new PointF(C.X, C.Y), new PointF(D.X, D.Y));
                            g.DrawLine(Pens.Red, new PointF(L2.X, L2.Y), new PointF(L3.X, L3.Y));
                            g.DrawLine(Pens.Red, new PointF(L2.X, L2.Y), new PointF(L4.X, L4.Y));
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L2.X - halfpointsize, (int)L2.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L3.X - halfpointsize, (int)L3.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L4.X - halfpointsize, (int)L4.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));

                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                            float[] arcAngle = GetAngle(L2, L3, L4);
                            SolidBrush sb = new SolidBrush(Color.White);
                            Pen p = new Pen(Color.Blue, 2);
                            g.DrawArc(p, L2.X - 20, L2.Y - 20, 40, 40, arcAngle[0], arcAngle[1]);
                        } else if (E.X > img_width && E.Y > img_height) {
                            PointF AB_KB = GetKB(A, B);
                            PointF CD_KB = GetKB(C, D);

                            L2.X = img_width;
                            L2.Y = AB_KB.X * img_width + AB_KB.Y;

                            L3.X = img_width - 40;
                            L3.Y = AB_KB.X * (img_width - 40) + AB_KB.Y;

                            L4.X = img_width - 40;
                            L4.Y = -CD_KB.X * 40 + L2.Y;

                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                            g.DrawLine(Pens.Red, new PointF(E.X, E.Y), new PointF(D.X, D.Y));
                            g.DrawLine(Pens.Red, new PointF(A.X, A.Y), new PointF(B.X, B.Y));
                            g.DrawLine(Pens.Red, new PointF(C.X, C.Y), new PointF(D.X, D.Y));
                            g.DrawLine(Pens.Red, new PointF(L2.X, L2.Y), new PointF(L3.X, L3.Y));
                            g.DrawLine(Pens.Red, new PointF(L2.X, L2.Y), new PointF(L4.X, L4.Y));
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L2.X - halfpointsize, (int)L2.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L3.X - halfpointsize, (int)L3.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L4.X - halfpointsize, (int)L4.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));

                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                            float[] arcAngle = GetAngle(L2, L3, L4);
                            SolidBrush sb = new SolidBrush(Color.White);
                            Pen p = new Pen(Color.Blue, 2);
                            g.DrawArc(p, L2.X - 20, L2.Y - 20, 40, 40, arcAngle[0], arcAngle[1]);
                        } else if (E.X > img_width && E.Y < 0) {
                            PointF AB_KB = GetKB(A, B);
                            PointF CD_KB = GetKB(C, D);

                            L2.X = img_width;
                            L2.Y = AB_KB.X * img_width + AB_KB.Y;

                            L3.X = img_width - 40;
                            L3.Y = AB_KB.X * (img_width - 40) + AB_KB.Y;

                            L4.X = img_width - 40;
                            L4.Y = -CD_KB.X * 40 + L2.Y;

                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                            g.DrawLine(Pens.Red, new PointF(E.X, E.Y), new PointF(D.X, D.Y));
                            g.DrawLine(Pens.Red, new PointF(A.X, A.Y), new PointF(B.X, B.Y));
                            g.DrawLine(Pens.Red, new PointF(C.X, C.Y), new PointF(D.X, D.Y));
                            g.DrawLine(Pens.Red, new PointF(L2.X, L2.Y), new PointF(L3.X, L3.Y));
                            g.DrawLine(Pens.Red, new PointF(L2.X, L2.Y), new PointF(L4.X, L4.Y));
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L2.X - halfpointsize, (int)L2.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L3.X - halfpointsize, (int)L3.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L4.X - halfpointsize, (int)L4.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));

                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                            float[] arcAngle = GetAngle(L2, L3, L4);
                            SolidBrush sb = new SolidBrush(Color.White);
                            Pen p = new Pen(Color.Blue, 2);
                            g.DrawArc(p, L2.X - 20, L2.Y - 20, 40, 40, arcAngle[0], arcAngle[1]);
                        } else if (E.X < 0 && E.Y < 0) {
                            PointF AB_KB = GetKB(A, B);
                            PointF CD_KB = GetKB(C, D);


                            L2.X = 0;
                            L2.Y = AB_KB.Y;

                            L3.X = 40;
                            L3.Y = AB_KB.X * 40 + AB_KB.Y;

                            L4.X = 40;
                            L4.Y = CD_KB.X * 40 + AB_KB.Y;

                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                            g.DrawLine(Pens.Red, new PointF(E.X, E.Y), new PointF(D.X, D.Y));
                            g.DrawLine(Pens.Red, new PointF(A.X, A.Y), new PointF(B.X, B.Y));
                            g.DrawLine(Pens.Red, new PointF(C.X, C.Y), new PointF(D.X, D.Y));
                            g.DrawLine(Pens.Red, new PointF(L2.X, L2.Y), new PointF(L3.X, L3.Y));
                            g.DrawLine(Pens.Red, new PointF(L2.X, L2.Y), new PointF(L4.X, L4.Y));
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L2.X - halfpointsize, (int)L2.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L3.X - halfpointsize, (int)L3.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                            g.FillEllipse(Brushes.Red, new Rectangle((int)L4.X - halfpointsize, (int)L4.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));

                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                            float[] arcAngle = GetAngle(L2, L3, L4);
                            SolidBrush sb = new SolidBrush(Color.White);
                            Pen p = new Pen(Color.Blue, 2);
                            g.DrawArc(p, L2.X - 20, L2.Y - 20, 40, 40, arcAngle[0], arcAngle[1]);
                        }
                    }
                }
            }
            // Every drawing path already resets SmoothingMode, but this final reset also covers
            // the paths that draw nothing, so the shared Graphics always leaves in Default mode.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        }
    }
}
