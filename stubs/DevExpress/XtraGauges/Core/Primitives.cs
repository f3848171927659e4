// Stands in for the DevExpress Gauges library (XtraGauges), which no registry serves: the model
// values the gauge designer writes (points, brushes, text formats, tick shapes, easing).
using System;
using System.Drawing;

namespace DevExpress.XtraGauges.Base
{
    public interface IGauge
    {
        string Name { get; set; }
        Rectangle Bounds { get; set; }
    }
}

namespace DevExpress.XtraGauges.Core.Base
{
    [Flags]
    public enum TargetElement { None = 0, RangeBar = 1, Label = 2, Needle = 4, SpindleCap = 8, Marker = 16, ImageIndicator = 32 }

    public struct PointF2D
    {
        public PointF2D(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    public struct Thickness
    {
        public Thickness(int all) { Left = Top = Right = Bottom = all; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraGauges.Core.Drawing
{
    public abstract class BrushObject
    {
        public abstract Color Color { get; }
    }

    /// <summary>A solid colour, given as a Color or as the designer's "Color:White" / "Color:#RRGGBB" text.</summary>
    public class SolidBrushObject : BrushObject
    {
        private readonly Color color;

        public SolidBrushObject(Color color) { this.color = color; }

        public SolidBrushObject(string text)
        {
            var value = (text ?? "").Replace("Color:", "").Trim();
            color = value.StartsWith("#") ? ColorTranslator.FromHtml(value) : Color.FromName(value);
        }

        public override Color Color => color;
    }

    public class StringFormatObject
    {
        public StringFormatObject(StringAlignment alignment, StringAlignment lineAlignment, StringTrimming trimming, StringFormatFlags flags)
        {
            Format = new StringFormat(flags) { Alignment = alignment, LineAlignment = lineAlignment, Trimming = trimming };
        }

        internal StringFormat Format { get; }
    }
}

namespace DevExpress.XtraGauges.Core.Model
{
    public enum TickmarkShapeType { Default, Circular_Style28_1, Circular_Style28_2 }

    public enum LabelOrientation { Default, LeftToRight, BottomToTop, TopToBottom, Radial, Tangent }

    public enum EasingMode { EaseIn, EaseOut, EaseInOut }

    public interface IEasingFunction
    {
        double Ease(double t);
    }

    public class CubicEase : IEasingFunction
    {
        public double Ease(double t) => t * t * t;
    }
}
