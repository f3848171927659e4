// Stands in for the DevExpress Gauges library (XtraGauges), which no registry serves: a gauge
// control holding circular gauges, drawn plainly with GDI+: each range bar is a ring whose filled
// part follows its scale's value, and labels are drawn at their positions.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGauges.Base;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win.Gauges.Circular;

namespace DevExpress.XtraGauges.Win
{
    /// <summary>A collection that tells its owner when items are added.</summary>
    public class GaugeItemCollection<T> : Collection<T>
    {
        internal event Action<T> Added;

        public void AddRange(T[] items)
        {
            foreach (var item in items) Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Added?.Invoke(item);
        }
    }

    public class ColorScheme
    {
        public TargetElement TargetElements { get; set; }
        public Color Color { get; set; }
    }

    public partial class GaugeControl : Control
    {
        public GaugeControl()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            Gauges.Added += g => { if (g is CircularGauge c) c.Changed += (s, e) => Invalidate(); Invalidate(); };
        }

        public GaugeItemCollection<IGauge> Gauges { get; } = new GaugeItemCollection<IGauge>();
        public ColorScheme ColorScheme { get; } = new ColorScheme();
        public Thickness LayoutPadding { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (var g in Gauges.OfType<CircularGauge>()) g.Draw(e.Graphics, ClientRectangle);
        }
    }
}

namespace DevExpress.XtraGauges.Win.Base
{
    public class TextAppearance
    {
        public Font Font { get; set; }
        public StringFormatObject Format { get; set; }
        public BrushObject TextBrush { get; set; }
    }

    public class LabelComponent : ISupportInitialize
    {
        private string text;
        internal event EventHandler Changed;

        public TextAppearance AppearanceText { get; } = new TextAppearance();
        public string Name { get; set; }
        public PointF2D Position { get; set; }
        public SizeF Size { get; set; }
        public int ZOrder { get; set; }

        public string Text
        {
            get => text;
            set { text = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGauges.Win.Gauges.Circular
{
    using DevExpress.XtraGauges.Win.Base;

    public class TickmarkAppearance
    {
        public BrushObject BorderBrush { get; set; }
        public BrushObject ContentBrush { get; set; }
    }

    public class Tickmark
    {
        public string FormatString { get; set; }
        public float ShapeOffset { get; set; }
        public TickmarkShapeType ShapeType { get; set; }
        public LabelOrientation TextOrientation { get; set; }
        public bool ShowTick { get; set; } = true;
        public float TextOffset { get; set; }
    }

    public class ArcScaleComponent : ISupportInitialize
    {
        private float value;
        internal event EventHandler Changed;

        public TickmarkAppearance AppearanceMajorTickmark { get; } = new TickmarkAppearance();
        public TickmarkAppearance AppearanceMinorTickmark { get; } = new TickmarkAppearance();
        public TextAppearance AppearanceTickmarkText { get; } = new TextAppearance();
        public Tickmark MajorTickmark { get; } = new Tickmark();
        public Tickmark MinorTickmark { get; } = new Tickmark();
        public PointF2D Center { get; set; } = new PointF2D(125, 125);
        public float StartAngle { get; set; } = -240;
        public float EndAngle { get; set; } = 60;
        public int MajorTickCount { get; set; }
        public int MinorTickCount { get; set; }
        public float MinValue { get; set; }
        public float MaxValue { get; set; } = 100;
        public float RadiusX { get; set; } = 107;
        public float RadiusY { get; set; } = 107;
        public string Name { get; set; }
        public bool EnableAnimation { get; set; }
        public EasingMode EasingMode { get; set; }
        public IEasingFunction EasingFunction { get; set; }

        public float Value
        {
            get => value;
            set { this.value = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>The sweep from StartAngle that the value reaches, in degrees.</summary>
        internal float ValueSweep
        {
            get
            {
                float span = MaxValue - MinValue;
                float part = span <= 0 ? 0 : Math.Max(0, Math.Min(1, (value - MinValue) / span));
                return (EndAngle - StartAngle) * part;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RangeBarAppearance
    {
        public BrushObject ContentBrush { get; set; }
        public BrushObject BackgroundBrush { get; set; }
    }

    public class ArcScaleRangeBarComponent : ISupportInitialize
    {
        public ArcScaleComponent ArcScale { get; set; }
        public float StartOffset { get; set; }
        public float EndOffset { get; set; }
        public string Name { get; set; }
        public bool ShowBackground { get; set; }
        public int ZOrder { get; set; }
        public RangeBarAppearance Appearance { get; } = new RangeBarAppearance();

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CircularGauge : IGauge, ISupportInitialize
    {
        internal event EventHandler Changed;

        public CircularGauge()
        {
            Labels.Added += l => l.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
            Scales.Added += c => c.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
        }

        public string Name { get; set; }
        public Rectangle Bounds { get; set; }
        public GaugeItemCollection<LabelComponent> Labels { get; } = new GaugeItemCollection<LabelComponent>();
        public GaugeItemCollection<ArcScaleRangeBarComponent> RangeBars { get; } = new GaugeItemCollection<ArcScaleRangeBarComponent>();
        public GaugeItemCollection<ArcScaleComponent> Scales { get; } = new GaugeItemCollection<ArcScaleComponent>();

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Draws in the gauge's 250 x 250 model space, scaled into the control.</summary>
        internal void Draw(Graphics g, Rectangle client)
        {
            float k = Math.Min(client.Width, client.Height) / 250f;
            var state = g.Save();
            g.TranslateTransform(client.X + (client.Width - 250 * k) / 2, client.Y + (client.Height - 250 * k) / 2);
            g.ScaleTransform(k, k);
            foreach (var bar in RangeBars.Where(b => b.ArcScale != null))
            {
                var sc = bar.ArcScale;
                float inner = bar.StartOffset, outer = sc.RadiusX - bar.EndOffset;
                float width = Math.Max(1, outer - inner), r = (inner + outer) / 2;
                var rect = new RectangleF(sc.Center.X - r, sc.Center.Y - r, 2 * r, 2 * r);
                if (bar.ShowBackground)
                    using (var pen = new Pen(bar.Appearance.BackgroundBrush?.Color ?? Color.FromArgb(60, 128, 128, 128), width))
                        g.DrawArc(pen, rect, sc.StartAngle, sc.EndAngle - sc.StartAngle);
                if (sc.ValueSweep != 0)
                    using (var pen = new Pen(bar.Appearance.ContentBrush?.Color ?? Color.SteelBlue, width))
                        g.DrawArc(pen, rect, sc.StartAngle, sc.ValueSweep);
            }
            foreach (var label in Labels.Where(l => !string.IsNullOrEmpty(l.Text)))
            {
                var font = label.AppearanceText.Font ?? SystemFonts.DefaultFont;
                using (var brush = new SolidBrush(label.AppearanceText.TextBrush?.Color ?? Color.Black))
                    g.DrawString(label.Text, font, brush,
                        new RectangleF(label.Position.X - label.Size.Width / 2, label.Position.Y - label.Size.Height / 2, label.Size.Width, label.Size.Height),
                        label.AppearanceText.Format?.Format ?? StringFormat.GenericDefault);
            }
            g.Restore(state);
        }
    }
}
