using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using QuanoVio.CephPro.MethodDataSet;
using Xunit;

namespace QuanoVio.Tests
{
    // The old XML method data set (024): Points.XML, Items.XML and Methods.XML in the folder that
    // MethodBasicInfo.ParentPath names under the program's folder; each test has its own.
    public class MethodDataSetTests : IDisposable
    {
        readonly string parentPath = MethodBasicInfo.ParentPath;
        readonly string folder = "XMLFile-" + Guid.NewGuid().ToString("N");

        public MethodDataSetTests()
        {
            MethodBasicInfo.ParentPath = folder;
            Directory.CreateDirectory(MethodBasicInfo.XMLFileParentFullPath);
            File.WriteAllText(MethodBasicInfo.PointXMLFullPath, "<Points>" +
                Point("A", 100, 100, 60, 60) + Point("B", 300, 300, 320, 320) + Point("C", 100, 300, 40, 330) +
                Point("D", 300, 100, 320, 60) + Point("E", 100, 500, 60, 540) + Point("F", 400, 500, 420, 540) + "</Points>");
            File.WriteAllText(MethodBasicInfo.ItemXMLFullPath, "<Items>" +
                Item("ANGLE", "Item_Angle_4P", "90", "A", "B", "C", "D") + Item("DIST", "Item_PointToPoint_Dis", "300", "E", "F") + "</Items>");
            File.WriteAllText(MethodBasicInfo.MethodXMLFullPath,
                "<Methods><Method Name=\"Test\" IsBuildIn=\"0\" Desc=\"test method\" HasParent=\"0\"><Item Name=\"ANGLE\" /><Item Name=\"DIST\" /></Method>" +
                "<Method Name=\"Steiner\" IsBuildIn=\"1\" Desc=\"built in\" HasParent=\"0\"><Item Name=\"DIST\" /></Method></Methods>");
        }

        public void Dispose()
        {
            MethodBasicInfo.ParentPath = parentPath;
            Directory.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder), true);
        }

        static string Point(string name, int x, int y, int textX, int textY) =>
            $"<Point Name=\"{name}\" IsBuildIn=\"0\" HasImage=\"0\" IsCompute=\"0\"><Describe>{name}</Describe><X>{x}</X><Y>{y}</Y>" +
            $"<TextX>{textX}</TextX><TextY>{textY}</TextY><PointTextLoc>0</PointTextLoc><FullName>Point {name}</FullName></Point>";

        static string Item(string name, string type, string mean, params string[] points) =>
            $"<Item Name=\"{name}\" Type=\"{type}\" IsBuildIn=\"0\" Mean_T=\"\" SD_T=\"\" Mean=\"{mean}\" SD=\"2\" Reference=\"\" Desc=\"{name}\">" +
            string.Concat(points.Select((p, i) => $"<Point{i + 1} Name=\"{p}\" />")) + "</Item>";

        // The order the data set loads in: points, items linked to their points, methods to their items.
        static void Load()
        {
            Assert.Equal(0, PointXMLHelper.LoadPointList());
            Assert.Equal(0, ItemXMLHelper.LoadItemList(null));
            Assert.Equal(0, ItemXMLHelper.AssociateWithPoints());
            Assert.Equal(0, MethodXMLHelper2.LoadMethodList());
            Assert.Equal(0, MethodXMLHelper2.AssociateWithItems());
        }

        [Fact]
        public void MethodLoadsWithItsItemsAndPointsAndIsSavedBack()
        {
            Load();
            var method = MethodXMLHelper2.QueryByName("Test");
            Assert.Equal(new[] { "ANGLE", "DIST" }, method.GetItemList().Select(i => i.Attribute_Name));
            var angle = ItemXMLHelper.QueryByName("ANGLE");
            Assert.Equal(new[] { 100, 300, 100, 300 }, angle.GetPointsList().Select(p => p.X));
            Assert.Equal("90", angle.Attribute_Mean);
            Assert.Equal(2, ItemXMLHelper.QueryByName("DIST").MethodCount());

            Assert.Equal(0, PointXMLHelper.Update("A", "X", "120"));
            Assert.Equal(0, ItemXMLHelper.UpdateInfo("DIST", "distance", "305", "310", "3", "4", ""));
            Assert.Equal(0, MethodXMLHelper2.UpdateMethodInfo("Test", "Renamed", "renamed method"));
            Load();

            method = MethodXMLHelper2.QueryByName("Renamed");
            Assert.Equal("renamed method", method.Attribute_Desc);
            Assert.Equal(new[] { "ANGLE", "DIST" }, method.GetItemList().Select(i => i.Attribute_Name));
            Assert.Equal(120, PointXMLHelper.QueryByName("A").X);
            var dist = ItemXMLHelper.QueryByName("DIST");
            Assert.Equal(new[] { "310", "4", "distance" }, new[] { dist.Attribute_Mean, dist.Attribute_SD, dist.Desc });
            Assert.Equal(new[] { "E", "F" }, dist.GetPointNameList());
        }

        [Fact]
        public void AngleAndDistanceItemsAreDrawnOnTheNavigationPicture()
        {
            Load();
            Bitmap angle = null, distance = null;
            ItemXMLHelper.GetItemImage(ItemXMLHelper.QueryByName("ANGLE"), ref angle);
            ItemXMLHelper.GetItemImage(ItemXMLHelper.QueryByName("DIST"), ref distance);

            // AB and CD cross at (200, 200): the angle's blue arc of radius 20 is drawn there.
            var arc = Pixels(angle, 170, 230).Where(p => IsBlue(angle.GetPixel(p.X, p.Y))).ToList();
            Assert.NotEmpty(arc);
            Assert.All(arc, p => Assert.InRange(Math.Sqrt((p.X - 200) * (p.X - 200) + (p.Y - 200) * (p.Y - 200)), 16, 24));
            Assert.DoesNotContain(Pixels(distance, 170, 230), p => IsBlue(distance.GetPixel(p.X, p.Y)));
            // The distance is a red line from E (100, 500) to F (400, 500).
            Assert.Contains(new[] { 499, 500 }, y => IsRed(distance.GetPixel(250, y)));
            Assert.False(IsRed(angle.GetPixel(250, 500)));
        }

        static IEnumerable<Point> Pixels(Bitmap bitmap, int first, int last) =>
            from x in Enumerable.Range(first, last - first) from y in Enumerable.Range(first, last - first) select new Point(x, y);

        static bool IsBlue(Color c) => c.B > 150 && c.R < 120 && c.G < 120;

        static bool IsRed(Color c) => c.R > 150 && c.G < 120 && c.B < 120;

        [Fact]
        public void BuiltInMethodAndTakenNameAreNotRenamed()
        {
            Load();
            var saved = File.ReadAllText(MethodBasicInfo.MethodXMLFullPath);

            Assert.Equal(2, MethodXMLHelper2.UpdateMethodInfo("Steiner", "Other", "changed"));
            Assert.Equal(3, MethodXMLHelper2.UpdateMethodInfo("Test", "Steiner", "changed"));
            Assert.Equal(1, MethodXMLHelper2.UpdateMethodInfo("Missing", "Other", "changed"));
            Assert.Equal(saved, File.ReadAllText(MethodBasicInfo.MethodXMLFullPath));
            Assert.Equal("test method", MethodXMLHelper2.QueryByName("Test").Attribute_Desc);
        }

        [Fact]
        public void ADerivedPointSavedWithoutParentsDoesNotStopTheLoad()
        {
            // A derived point whose first parent is empty is written with no parent elements.
            File.WriteAllText(MethodBasicInfo.PointXMLFullPath, File.ReadAllText(MethodBasicInfo.PointXMLFullPath).Replace("<Points>",
                "<Points><Point Name=\"G\" IsBuildIn=\"0\" HasImage=\"0\" IsCompute=\"1\"><Describe>G</Describe><FullName>Point G</FullName></Point>"));

            Load();

            Assert.Equal(1, PointXMLHelper.QueryByName("G").Attribute_IsCompute);
            Assert.Equal(new[] { 100, 300, 100, 300 }, ItemXMLHelper.QueryByName("ANGLE").GetPointsList().Select(p => p.X));
        }

        [Fact]
        public void SettingTheImageFlagToItsOwnValueKeepsThePoint()
        {
            File.WriteAllText(MethodBasicInfo.PointXMLFullPath, File.ReadAllText(MethodBasicInfo.PointXMLFullPath).Replace("<Points>",
                "<Points><Point Name=\"H\" IsBuildIn=\"0\" HasImage=\"1\" IsCompute=\"0\"><Describe>H</Describe><ImagePath>H.jpg</ImagePath><FullName>Point H</FullName></Point>"));
            Load();

            Assert.Equal(0, PointXMLHelper.Update("H", "Attribute_HasImage", "1"));
            Load();

            Assert.Equal(("H.jpg", 1), (PointXMLHelper.QueryByName("H").ImagePath, PointXMLHelper.QueryByName("H").Attribute_HasImage));
        }

        [Fact]
        public void APointTurnedFromItsImageToCoordinatesKeepsTheGivenPlaceAndLabel()
        {
            File.WriteAllText(MethodBasicInfo.PointXMLFullPath, File.ReadAllText(MethodBasicInfo.PointXMLFullPath).Replace("<Points>",
                "<Points><Point Name=\"H\" IsBuildIn=\"0\" HasImage=\"1\" IsCompute=\"0\"><Describe>H</Describe><ImagePath>H.jpg</ImagePath><FullName>Point H</FullName></Point>"));
            Load();

            Assert.Equal(0, PointXMLHelper.UpdateToNoImage("H", 150, 250, 170, 230, QuanoVio.CephNex.Common.Enumeration.TextLocation.Top));
            Load();

            var point = PointXMLHelper.QueryByName("H");
            Assert.Equal(0, point.Attribute_HasImage);
            Assert.Equal(new[] { 150, 250, 170, 230 }, new[] { point.X, point.Y, point.TextX, point.TextY });
            Assert.Equal(QuanoVio.CephNex.Common.Enumeration.TextLocation.Top, point.PointTextLoc);
        }

        [Fact]
        public void DerivedPointsWithTwoParentsAreCheckedAgainstTheChosenPoints()
        {
            // XmlFilesHelper reads XMLFile's points file, the English one outside Chinese.
            var culture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLFile", "Points_En.XML");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "<Points><Point Name=\"M\" Desc=\"M\" Type=\"\" CaluMethod=\"Rectangular\" Flag=\"New\"><CaluPoint Name=\"A\" /><CaluPoint Name=\"B\" /></Point>" +
                "<Point Name=\"N\" Desc=\"N\" Type=\"\" CaluMethod=\"Rectangular\" Flag=\"New\"><CaluPoint Name=\"C\" /><CaluPoint Name=\"D\" /></Point></Points>");
            try
            {
                var helper = new XmlFilesHelper();
                Assert.True(helper.SetCaluPointInfo(new List<string> { "M", "N", "E" }, ""));
                Assert.False(helper.SetCaluPointInfo(new List<string> { "M", "N", "D" }, ""));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
                File.Delete(path);
            }
        }

        static visPoint P(float x, float y) => new visPoint { CoordX = x, CoordY = y };

        [Fact]
        public void RectangularCenterAveragesWithoutAFacialLineAndFollowsOne()
        {
            // Top, left, bottom and right points of the occlusion.
            var points = new List<visPoint> { P(50, 40), P(10, 60), P(60, 90), P(100, 70) };
            var calu = new CaluMethod();

            var averaged = calu.GetCaluMethod(CaluType.Rectangular, "OC", points);
            Assert.Equal(("OC", 55f, 65f), (averaged.PointName, averaged.CoordX, averaged.CoordY));
            Assert.Equal("", calu.GetCaluMethod(CaluType.Rectangular, "OC", points.Take(3).ToList()).PointName);

            // With a tilted facial line the centre is that of the rectangle along it: halfway
            // between left and right along the line, and between top and bottom across it.
            var fh = new List<visPoint> { P(0, 0), P(100, 10) };
            var center = calu.RectangularCenter("OC", points, fh);
            var along = new PointF(100 / (float)Math.Sqrt(10100), 10 / (float)Math.Sqrt(10100));
            var across = new PointF(-along.Y, along.X);
            float Dot(visPoint p, PointF d) => p.CoordX * d.X + p.CoordY * d.Y;
            var u = (Dot(points[1], along) + Dot(points[3], along)) / 2;
            var n = (Dot(points[0], across) + Dot(points[2], across)) / 2;
            Assert.InRange(Math.Abs(u * along.X + n * across.X - center.CoordX), 0, 0.01);
            Assert.InRange(Math.Abs(u * along.Y + n * across.Y - center.CoordY), 0, 0.01);
        }
    }
}
