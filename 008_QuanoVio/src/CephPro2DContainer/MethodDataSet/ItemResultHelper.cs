using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Entity.MeasurementMethods;
using QuanoVio.CephPro.Entity.PatientManage;

namespace CephPro2DContainer.MethodDataSet
{
    /// <summary>
    /// Measurement results of one tracing. ReadHistory loads the landmarks of a tracing history
    /// file, &lt;History SpacingX="mm per pixel" SpacingY="..."&gt; holding one
    /// &lt;Point Name="S" X="pixel x" Y="pixel y"/&gt; per traced landmark; GetMethodResult then
    /// computes each item of a method from its points, in degrees, millimetres or as a ratio.
    /// </summary>
    public class ItemResultHelper
    {
        private readonly Dictionary<string, PointF> points = new Dictionary<string, PointF>();
        private string recordName = string.Empty;
        private int dentalAge;
        private int gender;

        /// <summary>
        /// Key: the item's NameStr.
        /// </summary>
        public Dictionary<string, ItemVO> ItemDict { get; private set; }

        public Dictionary<string, float> ItemResultDict { get; private set; }

        /// <summary>
        /// Results given as text rather than a number (none of the item types computed here).
        /// </summary>
        public Dictionary<string, string> ItemResultDictStr { get; private set; }

        /// <summary>
        /// A missing or unreadable file leaves no landmarks, so no item can be computed.
        /// </summary>
        public void ReadHistory(string historyPath, string recordName)
        {
            this.recordName = recordName ?? string.Empty;
            points.Clear();
            if (string.IsNullOrEmpty(historyPath) || !File.Exists(historyPath))
            {
                return;
            }
            XElement root = XDocument.Load(historyPath).Root;
            float spacingX = ReadFloat(root, "SpacingX", 1f);
            float spacingY = ReadFloat(root, "SpacingY", 1f);
            foreach (XElement point in root.Elements("Point"))
            {
                // Millimetres from here on.
                points[(string)point.Attribute("Name")] = new PointF(ReadFloat(point, "X", 0) * spacingX, ReadFloat(point, "Y", 0) * spacingY);
            }
        }

        /// <summary>
        /// Computes every item of the method whose points are all traced. False when none is.
        /// </summary>
        /// <param name="dentalAge">0 deciduous, 1 mixed, 2 permanent dentition</param>
        /// <param name="gender">0 unknown, 1 male, 2 female</param>
        public bool GetMethodResult(MethodVO method, int dentalAge, int gender)
        {
            this.dentalAge = dentalAge;
            this.gender = gender;
            ItemDict = new Dictionary<string, ItemVO>();
            ItemResultDict = new Dictionary<string, float>();
            ItemResultDictStr = new Dictionary<string, string>();
            foreach (ItemVO item in method.Items)
            {
                var itemPoints = new List<PointF>();
                foreach (PointVO p in item.Points)
                {
                    if (!points.TryGetValue(p.Name, out PointF traced))
                    {
                        break;
                    }
                    itemPoints.Add(traced);
                }
                if (itemPoints.Count < item.Points.Count)
                {
                    continue;
                }
                float? value = Compute((CephItemType)item.ItemType, itemPoints);
                if (value.HasValue)
                {
                    ItemDict[item.NameStr] = item;
                    ItemResultDict[item.NameStr] = value.Value;
                }
            }
            return ItemResultDict.Count > 0;
        }

        /// <summary>
        /// The value of one item, or null for an item type not computed here or too few points.
        /// </summary>
        private static float? Compute(CephItemType type, List<PointF> p)
        {
            switch (type)
            {
                case CephItemType.Angle3P when p.Count >= 3:
                    // At p2, between the rays to p1 and p3.
                    return Angle(Sub(p[0], p[1]), Sub(p[2], p[1]));
                case CephItemType.Angle4P when p.Count >= 4:
                    // Between line p1->p2 and line p3->p4.
                    return Angle(Sub(p[1], p[0]), Sub(p[3], p[2]));
                case CephItemType.PointToPointDistance when p.Count >= 2:
                    return Length(Sub(p[1], p[0]));
                case CephItemType.PointToLineDistance when p.Count >= 3:
                    // From p1 to the line p2-p3.
                    return Math.Abs(Cross(Sub(p[2], p[1]), Sub(p[0], p[1]))) / Length(Sub(p[2], p[1]));
                case CephItemType.FootDistance when p.Count >= 4:
                    // Between the feet of p1 and p2 on the line p3-p4.
                    PointF line = Sub(p[3], p[2]);
                    return Math.Abs(Dot(Sub(p[1], p[0]), line)) / Length(line);
                case CephItemType.Ratio4P when p.Count >= 4:
                    // Length p1-p2 over length p3-p4.
                    return Length(Sub(p[1], p[0])) / Length(Sub(p[3], p[2]));
                default:
                    return null;
            }
        }

        private static PointF Sub(PointF a, PointF b) => new PointF(a.X - b.X, a.Y - b.Y);
        private static float Dot(PointF a, PointF b) => a.X * b.X + a.Y * b.Y;
        private static float Cross(PointF a, PointF b) => a.X * b.Y - a.Y * b.X;
        private static float Length(PointF a) => (float)Math.Sqrt(Dot(a, a));

        private static float Angle(PointF a, PointF b) =>
            (float)(Math.Atan2(Math.Abs(Cross(a, b)), Dot(a, b)) * 180 / Math.PI);

        /// <summary>
        /// The item's norm for this patient: the mixed-dentition (T) values for dental age 1, and
        /// the male or female values for gender 1 or 2. Empty strings when the item has none.
        /// </summary>
        private void GetNorm(ItemVO item, out string mean, out string sd)
        {
            bool mixed = dentalAge == 1;
            switch (gender)
            {
                case (int)PatientGender.Male:
                    mean = mixed ? item.MeanTMale : item.MeanMale;
                    sd = mixed ? item.SdTMale : item.SdMale;
                    break;
                case (int)PatientGender.Female:
                    mean = mixed ? item.MeanTFemale : item.MeanFemale;
                    sd = mixed ? item.SdTFemale : item.SdFemale;
                    break;
                default:
                    mean = mixed ? item.MeanT : item.Mean;
                    sd = mixed ? item.SdT : item.Sd;
                    break;
            }
            mean = mean ?? string.Empty;
            sd = sd ?? string.Empty;
        }

        /// <summary>
        /// One row per computed item, ordered by clinical-feature type and name, values as text.
        /// </summary>
        public List<ItemResultString> GetItemResultToExcel(List<CephClinicalFeature> features, int gender)
        {
            this.gender = gender;
            var rows = new List<ItemResultString>();
            foreach (ItemVO item in OrderedItems(features))
            {
                GetNorm(item, out string mean, out string sd);
                rows.Add(new ItemResultString(item.NameStr, mean, sd, item.Reference ?? string.Empty,
                    ItemResultDict[item.NameStr].ToString("0.00", CultureInfo.InvariantCulture)));
            }
            return rows;
        }

        private IEnumerable<ItemVO> OrderedItems(List<CephClinicalFeature> features)
        {
            return ItemDict.Values
                .OrderBy(i => features?.FirstOrDefault(f => f.Name == i.NameStr)?.Type ?? 0)
                .ThenBy(i => i.NameStr);
        }

        /// <summary>
        /// The result table as a picture: item, norm, value and what the value means clinically;
        /// with needGraphic, the traced landmarks beside it.
        /// </summary>
        public Image DrawResult(List<CephClinicalFeature> features, bool needGraphic)
        {
            const int rowHeight = 24, graphicWidth = 300;
            int[] columns = { 200, 90, 70, 90, 260 };
            var items = OrderedItems(features).ToList();
            int tableWidth = columns.Sum();
            var image = new Bitmap(tableWidth + (needGraphic ? graphicWidth : 0), Math.Max(rowHeight * (items.Count + 2), needGraphic ? graphicWidth : 0));
            using (Graphics g = Graphics.FromImage(image))
            using (var font = new Font(FontFamily.GenericSansSerif, 9f))
            using (var bold = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold))
            {
                g.Clear(Color.White);
                g.DrawString(recordName, bold, Brushes.Black, 4, 4);
                DrawRow(g, bold, Brushes.Black, rowHeight, columns, QuanoVio.I18N.I18N._("项目名"), QuanoVio.I18N.I18N._("均值"),
                    QuanoVio.I18N.I18N._("标准差"), QuanoVio.I18N.I18N._("测量值"), QuanoVio.I18N.I18N._("临床意义"));
                for (int i = 0; i < items.Count; i++)
                {
                    ItemVO item = items[i];
                    GetNorm(item, out string mean, out string sd);
                    float value = ItemResultDict[item.NameStr];
                    string meaning = string.Empty;
                    Brush brush = Brushes.Black;
                    if (float.TryParse(mean, NumberStyles.Float, CultureInfo.InvariantCulture, out float m)
                        && float.TryParse(sd, NumberStyles.Float, CultureInfo.InvariantCulture, out float s))
                    {
                        // Normal within mean ± SD, both ends included; above in red, below in blue.
                        CephClinicalFeature feature = features?.FirstOrDefault(f => f.Name == item.NameStr);
                        if (value > m + s)
                        {
                            brush = Brushes.Red;
                            meaning = feature?.AboveDescription;
                        }
                        else if (value < m - s)
                        {
                            brush = Brushes.Blue;
                            meaning = feature?.BelowDescription;
                        }
                        else
                        {
                            meaning = feature?.NormalDescription;
                        }
                    }
                    DrawRow(g, font, brush, rowHeight * (i + 2), columns, item.NameStr, mean, sd,
                        value.ToString("0.00", CultureInfo.InvariantCulture), meaning ?? string.Empty);
                }
                if (needGraphic)
                {
                    DrawLandmarks(g, new Rectangle(tableWidth, 0, graphicWidth, graphicWidth));
                }
            }
            return image;
        }

        private static void DrawRow(Graphics g, Font font, Brush brush, int top, int[] columns, params string[] cells)
        {
            int left = 0;
            for (int i = 0; i < cells.Length; i++)
            {
                g.DrawString(cells[i], font, brush, new RectangleF(left + 4, top + 4, columns[i] - 8, 20));
                left += columns[i];
            }
            g.DrawLine(Pens.LightGray, 0, top + 23, left, top + 23);
        }

        // The landmarks scaled into the box, y down as in the image.
        private void DrawLandmarks(Graphics g, Rectangle box)
        {
            if (points.Count == 0)
            {
                return;
            }
            float minX = points.Values.Min(p => p.X), minY = points.Values.Min(p => p.Y);
            float extent = Math.Max(points.Values.Max(p => p.X) - minX, points.Values.Max(p => p.Y) - minY);
            float scale = extent > 0 ? (box.Width - 40) / extent : 1;
            foreach (var point in points)
            {
                float x = box.Left + 20 + (point.Value.X - minX) * scale, y = box.Top + 20 + (point.Value.Y - minY) * scale;
                g.FillEllipse(Brushes.Red, x - 2, y - 2, 4, 4);
                g.DrawString(point.Key, SystemFonts.DefaultFont, Brushes.Black, x + 3, y - 6);
            }
        }

        private static float ReadFloat(XElement element, string name, float fallback)
        {
            XAttribute attribute = element.Attribute(name);
            return attribute != null ? float.Parse(attribute.Value, CultureInfo.InvariantCulture) : fallback;
        }
    }
}
