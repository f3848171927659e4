using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CephPro2DContainer.MethodDataSet;
using OpenTK;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNEX.IPRS2D.CommonLib.Base;
using QuanoVio.CephNEX.IPRS2D.GeometryExtLib.Geometry;
using QuanoVio.CephPro.MethodDataSet;
using Xunit;

namespace QuanoVio.Tests
{
    // The 2D overlay actors (007, 011) compute their outlines from the traced landmarks, in world
    // units, through the stand-in imaging engine (nothing is drawn: Render needs a GL context).
    public class ImagingTests : LocalDatabaseTest
    {
        static visCephPoint Landmark(string name, float x, float y) =>
            new visCephPoint(name) { CoordX = x, CoordY = y, IsChoosed = true };

        // The soft-tissue profile, G at the top down to Cv, bulging forward at the nose and lips.
        static List<visCephPoint> Profile()
        {
            var names = KeyCephPointString.AllProfileKeyPoint;
            return names.Select((n, i) => Landmark(n, 0.5f + 0.1f * (float)Math.Sin(i * 0.8), 1.8f - 0.25f * i)).ToList();
        }

        [Fact]
        public void ProfileActorLaysHelpersAlongEachProfileBetweenItsLandmarks()
        {
            var actor = new visProfileActor();
            actor.SetCephPointList(Profile());

            Assert.True(actor.FinishState);
            var upper = actor.UpperDrawPoints;
            // Key points in table order, each span's helpers (unnamed) between its two key points.
            Assert.Equal(KeyCephPointString.UpperProfileKeyPoint, upper.Where(p => p.PointName != "").Select(p => p.PointName));
            Assert.Equal("G", upper.First().PointName);
            Assert.Equal("Stoms", upper.Last().PointName);
            Assert.NotEmpty(actor.UpperControlProfilePoints);
            Assert.Equal(actor.UpperControlProfilePoints.Count, upper.Count(p => p.PointName == ""));
            Assert.Equal(KeyCephPointString.LowerProfileKeyPoint, actor.LowerDrawPoints.Where(p => p.PointName != "").Select(p => p.PointName));
            Assert.NotEmpty(actor.LowerControlProfilePoints);
            // Helpers stay on the curve near their span: within the landmarks' band.
            foreach (var h in actor.UpperControlProfilePoints)
            {
                Assert.InRange(h.CoordY, 1.8f - 0.25f * 7, 1.8f);
                Assert.InRange(h.CoordX, 0.35f, 0.65f);
            }
        }

        [Fact]
        public void ProfileIsNotBridgedAcrossAnUntracedLandmark()
        {
            var points = Profile();
            points.Single(p => p.PointName == "Cm").IsChoosed = false;
            var actor = new visProfileActor();
            actor.SetCephPointList(points);

            var upper = actor.UpperDrawPoints;
            // G..Prn_ and Sn..Stoms are fitted apart: no helper joins Prn_ to Sn.
            int prn = upper.FindIndex(p => p.PointName == "Prn_");
            Assert.Equal("Sn", upper[prn + 1].PointName);
            Assert.DoesNotContain(upper, p => p.PointName == "Cm");
        }

        [Fact]
        public void PointPickingReachesAsFarAsTheCallersSensitivity()
        {
            // Viewport pixels equal world units here; the landmark lies 4 pixels from the mouse.
            var points = new List<visCephPoint> { Landmark("G", 4, 0) };
            Assert.Equal(0, UtilityOperationClass.DetectWhichPointIsSelected(0, 0, points, 4, (float x, float y, ref int px, ref int py) => { px = (int)x; py = (int)y; }));
            Assert.Equal(0, QuanoVio.IPRS.CephPro2DContainer.Base.UtilityOperationClass.DetectWhichPointIsSelected(0, 0, points, 4, (float x, float y, ref int px, ref int py) => { px = (int)x; py = (int)y; }));
        }

        // Exposes the outline the tooth actor fits onto its key points.
        class UpperCanine : visUpperCanineActor
        {
            public List<Vector2> Outline => m_finaldrawLine;
        }

        [Fact]
        public void ToothZoneActorFitsItsTemplateOntoTheIncisorLandmarks()
        {
            var actor = new UpperCanine();
            actor.ComputeBoundingBox();
            actor.InitAllPoints();
            var ui = new Vector2(0.3f, -0.2f);
            var uia = new Vector2(0.1f, 0.15f);
            actor.SetKeyPoint(new List<visCephPoint> { Landmark("UI", ui.X, ui.Y), Landmark("UIA", uia.X, uia.Y) });

            var outline = actor.Outline;
            Assert.NotEmpty(outline);
            // The template's apex lands on UIA and its tip on UI: the tooth is scaled and turned
            // onto the traced axis.
            Assert.True(outline.Min(p => (p - uia).Length) < 0.01f);
            Assert.True(outline.Min(p => (p - ui).Length) < 0.02f);
            float length = (uia - ui).Length;
            Assert.True(outline.Max(p => (p - ui).Length) < length * 1.1f);
            // The control points sit on the axis, a third and two thirds of the way from UIA.
            var controls = actor.AddControlPoint();
            Assert.Equal(uia.X + (ui.X - uia.X) / 3f, controls[0].CoordX, 4);
            Assert.Equal(uia.Y + (ui.Y - uia.Y) * 2 / 3f, controls[1].CoordY, 4);
        }

        [Fact]
        public void ToothZoneActorInitialisedAgainFitsOneOutline()
        {
            var once = new UpperCanine();
            once.ComputeBoundingBox();
            once.InitAllPoints();
            var actor = new UpperCanine();
            actor.ComputeBoundingBox();
            actor.InitAllPoints();
            actor.InitAllPoints();
            var landmarks = new List<visCephPoint> { Landmark("UI", 0.3f, -0.2f), Landmark("UIA", 0.1f, 0.15f) };
            once.SetKeyPoint(landmarks);

            actor.SetKeyPoint(landmarks);

            Assert.Equal(once.Outline, actor.Outline);
        }

        [Fact]
        public void LowerBackToothActorHandsBackTheHandlesItMakesOnItsFirstCall()
        {
            var actor = new visLowerBackToothActor();
            actor.ComputeBoundingBox();
            actor.InitAllPoints();

            Assert.Equal(new[] { "rotate", "translation" }, actor.AddControlPoint().Select(p => p?.PointName));
        }

        static List<visCephPoint> LowerJaw() => new List<visCephPoint>
        {
            Landmark("R1", -0.30f, 0.10f), Landmark("R3", -0.32f, 0.30f), Landmark("Co", -0.35f, 0.55f),
            Landmark("Co_1", -0.40f, 0.50f), Landmark("Ar", -0.42f, 0.40f), Landmark("Go", -0.40f, -0.10f),
            Landmark("Go_1", -0.30f, -0.20f), Landmark("Me", 0.20f, -0.35f),
        };

        [Fact]
        public void LowerJawActorPlacesItsHelpersFromTheLandmarks()
        {
            var actor = new LvLowerJawActor();
            actor.SetCephPointList(LowerJaw());

            Assert.False(actor.IsCreating);
            actor.Serializer(out List<Vector2> helpers);
            Assert.Equal(11, helpers.Count);
            // Helper 1 is R1 moved by |R1R3|, turned 3 degrees from +Y toward +X.
            float d = (new Vector2(-0.30f, 0.10f) - new Vector2(-0.32f, 0.30f)).Length;
            double a = MathHelper.DegreesToRadians(3.0);
            Assert.Equal(-0.30f + Math.Sin(a) * d, helpers[1].X, 4);
            Assert.Equal(0.10f + Math.Cos(a) * d, helpers[1].Y, 4);
            // The other helpers are sampled on the curve through the landmarks, near them.
            foreach (var h in helpers)
            {
                Assert.InRange(h.X, -0.6f, 0.3f);
                Assert.InRange(h.Y, -0.5f, 0.7f);
            }
        }

        [Fact]
        public void MovingMentonCarriesItsHelpersAboutGonion()
        {
            var actor = new LvLowerJawActor();
            actor.SetCephPointList(LowerJaw());
            actor.Serializer(out List<Vector2> before);
            var go1 = new Vector2(-0.30f, -0.20f);
            var me = new Vector2(0.20f, -0.35f);
            var moved = go1 + (me - go1) * 1.2f;

            actor.SynZoneKeyPointsFunc("Me", moved.X, moved.Y, me.X, me.Y);

            actor.Serializer(out List<Vector2> after);
            // Helpers 9 and 10 (between Go_1 and Me) scale by 1.2 about Go_1; the others stay.
            foreach (int i in new[] { 9, 10 })
            {
                Assert.Equal(((before[i] - go1).Length) * 1.2f, (after[i] - go1).Length, 4);
            }
            for (int i = 0; i < 9; i++)
            {
                Assert.Equal(before[i], after[i]);
            }
        }

        // ItemResultHelper: the items of a method from a tracing history (pixels, 0.1 mm each).
        static ItemVO Item(string name, CephItemType type, params string[] points) => new ItemVO
        {
            NameStr = name, ItemType = (int)type, Mean = "82", Sd = "3.5", MeanTMale = "80", SdTMale = "3",
            Points = points.Select(p => new PointVO { Name = p }).ToList(),
        };

        static string History(params (string name, float x, float y)[] points)
        {
            string path = Path.Combine(Path.GetTempPath(), "history-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, "<History SpacingX=\"0.1\" SpacingY=\"0.1\">" +
                string.Concat(points.Select(p => $"<Point Name=\"{p.name}\" X=\"{p.x}\" Y=\"{p.y}\" />")) + "</History>");
            return path;
        }

        static readonly (string, float, float)[] Traced =
        {
            ("S", 0, 0), ("N", 700, 0), ("A", 700, 700), ("Go", 0, 400), ("Me", 700, 1000),
        };

        [Fact]
        public void ItemResultHelperComputesAnAngleADistanceAndARatioFromTheHistory()
        {
            string path = History(Traced);
            try
            {
                var helper = new ItemResultHelper();
                helper.ReadHistory(path, "Pre(2024-01-01)");
                var method = new MethodVO { Items = {
                    Item("SNA", CephItemType.Angle3P, "S", "N", "A"),
                    Item("S-N", CephItemType.PointToPointDistance, "S", "N"),
                    Item("S-Go/N-Me", CephItemType.Ratio4P, "S", "Go", "N", "Me"),
                } };

                Assert.True(helper.GetMethodResult(method, 2, 0));
                Assert.Equal(90f, helper.ItemResultDict["SNA"], 3);
                Assert.Equal(70f, helper.ItemResultDict["S-N"], 3);
                Assert.Equal(0.4f, helper.ItemResultDict["S-Go/N-Me"], 3);
                Assert.Same(method.Items[0], helper.ItemDict["SNA"]);
                Assert.NotNull(helper.DrawResult(null, true));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ItemsWithAnUntracedPointAreLeftOutAndNoneTracedIsAFailure()
        {
            string path = History(Traced);
            try
            {
                var helper = new ItemResultHelper();
                helper.ReadHistory(path, "Pre");
                var method = new MethodVO { Items = { Item("SNB", CephItemType.Angle3P, "S", "N", "B"), Item("S-N", CephItemType.PointToPointDistance, "S", "N") } };
                Assert.True(helper.GetMethodResult(method, 2, 0));
                Assert.Equal(new[] { "S-N" }, helper.ItemResultDict.Keys);

                helper.ReadHistory(Path.Combine(Path.GetTempPath(), "no-such-history.xml"), "Pre");
                Assert.False(helper.GetMethodResult(method, 2, 0));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ExcelRowsCarryTheNormOfThePatientsDentitionAndGender()
        {
            string path = History(Traced);
            try
            {
                var helper = new ItemResultHelper();
                helper.ReadHistory(path, "Pre");
                var method = new MethodVO { Items = { Item("SNA", CephItemType.Angle3P, "S", "N", "A") } };
                helper.GetMethodResult(method, 1, 1);

                var row = helper.GetItemResultToExcel(null, 1).Single();
                // Mixed dentition, male: the T and Male norm.
                Assert.Equal("80", row.ItemMean);
                Assert.Equal("3", row.ItemSD);
                Assert.Equal("90.00", row.ItemResult);
                // Gender unknown: the item has no general mixed-dentition norm.
                Assert.Equal("", helper.GetItemResultToExcel(null, 0).Single().ItemMean);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
