/*
 * Draws a circular water-wave progress indicator. Dependency properties hold the sizes, brushes
 * and progress values. Read-only Point properties derive the circle and wave geometry from radius,
 * border thickness and spray height for the XAML to bind to. The constructor points the XAML
 * root's data context at the control and sets the default brushes and radius. OnPropertyChanged
 * recomputes WaveProgressHeight and DisPlayValue whenever Value, MaxValue or the radius changes,
 * so callers set Value and MaxValue and the fill height and percentage text follow.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace TaskCenter.ControlLibrary.Progress
{
    /// <summary>
    /// WaveProgressControl.xaml 的交互逻辑
    /// </summary>
    public partial class WaveProgressControl : UserControl
    {
        #region 依赖属性
        /// <summary>
        /// 半径
        /// </summary>
        public static readonly DependencyProperty WaveProgressRadiusProperty = DependencyProperty.Register("WaveProgressRadius", typeof(double), typeof(WaveProgressControl), new PropertyMetadata(50d));

        /// <summary>
        /// 水波背景颜色
        /// </summary>
        public static readonly DependencyProperty WaveProgressBackgroundProperty = DependencyProperty.Register("WaveProgressBackground", typeof(Brush), typeof(WaveProgressControl), new PropertyMetadata(Brushes.White));

        /// <summary>
        /// 水波边框颜色
        /// </summary>
        public static readonly DependencyProperty WaveBorderBrushProperty = DependencyProperty.Register("WaveBorderBrush", typeof(Brush), typeof(WaveProgressControl), new PropertyMetadata(Brushes.Blue));

        /// <summary>
        /// 水波光晕颜色
        /// </summary>
        public static readonly DependencyProperty HaloBrushProperty = DependencyProperty.Register("HaloBrush", typeof(Brush), typeof(WaveProgressControl), new PropertyMetadata(Brushes.Blue));
        /// <summary>
        /// 最外层边框宽度
        /// </summary>
        public static readonly DependencyProperty WaveBorderThicknessProperty = DependencyProperty.Register("WaveBorderThickness", typeof(double), typeof(WaveProgressControl), new PropertyMetadata(5d));

        /// <summary>
        /// 水波浪颜色
        /// </summary>
        public static readonly DependencyProperty SprayColorProperty = DependencyProperty.Register("SprayColor", typeof(Brush), typeof(WaveProgressControl), new PropertyMetadata(Brushes.Red));

        /// <summary>
        /// 水波进度条颜色
        /// </summary>
        public static readonly DependencyProperty WavePorgressBarColorProperty = DependencyProperty.Register("WavePorgressBarColor", typeof(Brush), typeof(WaveProgressControl), new PropertyMetadata(Brushes.Red));

        /// <summary>
        /// 文字颜色
        /// </summary>
        public static readonly DependencyProperty TextColorProperty = DependencyProperty.Register("TextColor", typeof(Brush), typeof(WaveProgressControl), new PropertyMetadata(Brushes.Black));

        /// <summary>
        /// 速度文字颜色
        /// </summary>
        public static readonly DependencyProperty SpeedTextColorProperty = DependencyProperty.Register("SpeedTextColor", typeof(Brush), typeof(WaveProgressControl), new PropertyMetadata(Brushes.White));

        /// <summary>
        /// 进度条速度值
        /// </summary>
        public static readonly DependencyProperty SpeedValueProperty = DependencyProperty.Register("SpeedValue", typeof(string), typeof(WaveProgressControl), new PropertyMetadata(""));

        /// <summary>
        /// 进度条当前值
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(WaveProgressControl), new PropertyMetadata(0.0));

        /// <summary>
        /// 进度条总值
        /// </summary>
        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(double), typeof(WaveProgressControl), new PropertyMetadata(0.0));

        /// <summary>
        /// 进度条显示文字
        /// </summary>
        public static readonly DependencyProperty DisPlayValueProperty = DependencyProperty.Register("DisPlayValue", typeof(string), typeof(WaveProgressControl), new PropertyMetadata("0"));

        /// <summary>
        /// 水波进度高
        /// </summary>
        public static readonly DependencyProperty WaveProgressHeightProperty = DependencyProperty.Register("WaveProgressHeight", typeof(double), typeof(WaveProgressControl), new PropertyMetadata(0.0d));

        /// <summary>
        /// 水波浪高
        /// </summary>
        public static readonly DependencyProperty SprayHeightProperty = DependencyProperty.Register("SprayHeight", typeof(double), typeof(WaveProgressControl), new PropertyMetadata(15.0d));


        /// <summary>
        /// 半径
        /// </summary>
        public double WaveProgressRadius
        {
            // The radius drives every derived point below and the fill height. With the default
            // 50, the diameter and the full fill height are both 100.
            get { return Convert.ToDouble(GetValue(WaveProgressRadiusProperty)); }
            set { SetValue(WaveProgressRadiusProperty, value); }
        }


        /// <summary>
        /// 圆心
        /// </summary>
        public Point WaveProgressCenter
        {
            get
            {
                // The center is (r, r) in the inner circle's own coordinates, so a radius of 50
                // puts it at (50, 50).
                return new Point(Convert.ToDouble(GetValue(WaveProgressRadiusProperty)), Convert.ToDouble(GetValue(WaveProgressRadiusProperty)));
            }
        }

        /// <summary>
        /// 水波背景颜色
        /// </summary>
        public Brush WaveProgressBackground
        {
            get { return (Brush)GetValue(WaveProgressBackgroundProperty); }
            set { SetValue(WaveProgressBackgroundProperty, value); }
        }

        /// <summary>
        /// 水波边框颜色
        /// </summary>
        public Brush WaveBorderBrush
        {
            get { return (Brush)GetValue(WaveBorderBrushProperty); }
            set { SetValue(WaveBorderBrushProperty, value); }
        }

        /// <summary>
        /// 水波光晕颜色
        /// </summary>
        public Brush HaloBrush
        {
            get { return (Brush)GetValue(HaloBrushProperty); }
            set { SetValue(HaloBrushProperty, value); }
        }

        /// <summary>
        /// 水波边框宽度
        /// </summary>
        public double WaveBorderThickness
        {
            get { return Convert.ToDouble(GetValue(WaveBorderThicknessProperty)); }
            set { SetValue(WaveBorderThicknessProperty, value); }
        }

        /// <summary>
        /// 水波外层边框中心
        /// </summary>
        public Point BorderCenter
        {
            get
            {
                // The border center offsets the radius by the thickness on both axes. The defaults
                // (radius 50, thickness 5) give (55, 55).
                return new Point(Convert.ToDouble(GetValue(WaveProgressRadiusProperty)) + Convert.ToDouble(GetValue(WaveBorderThicknessProperty)), Convert.ToDouble(GetValue(WaveProgressRadiusProperty)) + Convert.ToDouble(GetValue(WaveBorderThicknessProperty)));
            }
        }


        /// <summary>
        /// 水波颜色
        /// </summary>
        public Brush SprayColor
        {
            get { return (Brush)GetValue(SprayColorProperty); }
            set { SetValue(SprayColorProperty, value); }
        }

        /// <summary>
        /// 水波进度条颜色
        /// </summary>
        public Brush WavePorgressBarColor
        {
            get { return (Brush)GetValue(WavePorgressBarColorProperty); }
            set { SetValue(WavePorgressBarColorProperty, value); }
        }

        /// <summary>
        /// 文字颜色
        /// </summary>
        public Brush TextColor
        {
            get { return (Brush)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        /// <summary>
        /// 速度文字颜色
        /// </summary>
        public Brush SpeedTextColor
        {
            get { return (Brush)GetValue(SpeedTextColorProperty); }
            set { SetValue(SpeedTextColorProperty, value); }
        }

        /// <summary>
        /// 进度条速度
        /// </summary>
        public string SpeedValue
        {
            // The speed text is shown as given and is never recomputed here; it defaults to an
            // empty string.
            get { return (string)GetValue(SpeedValueProperty); }
            set { SetValue(SpeedValueProperty, value); }
        }

        /// <summary>
        /// 进度条当前值
        /// </summary>
        public double Value
        {
            // Setting Value triggers the recompute in OnPropertyChanged. It is stored unclamped,
            // so negative values or values above MaxValue are kept as set.
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// 进度条最大值
        /// </summary>
        public double MaxValue
        {
            // MaxValue defaults to 0. The fill stays empty until it is set above zero.
            get { return (double)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        /// <summary>
        /// 进度条显示文字
        /// </summary>
        public string DisPlayValue
        {
            // This text is overwritten on every change to Value, MaxValue or the radius, so a
            // value set directly lasts only until the next such change.
            get { return (string)GetValue(DisPlayValueProperty); }
            set { SetValue(DisPlayValueProperty, value); }
        }

        /// <summary>
        /// 水波进度高
        /// </summary>
        public double WaveProgressHeight
        {
            get
            {
                // This is computed output equal to 2·r·Value/MaxValue. A value set directly is
                // replaced on the next recompute.
                return Convert.ToDouble(GetValue(WaveProgressHeightProperty));
            }
            set
            {
                SetValue(WaveProgressHeightProperty, value);
            }
        }

        /// <summary>
        /// 水波浪高
        /// </summary>
        public double SprayHeight
        {
            get
            {
                // The spray height shifts the wave's start, end and first control point
                // vertically. It defaults to 15.
                return Convert.ToDouble(GetValue(SprayHeightProperty));
            }
            set
            {
                SetValue(SprayHeightProperty, value);
            }
        }

        /// <summary>
        /// 浪起点
        /// </summary>
        public Point SprayStartPoint
        {
            get
            {
                // The wave starts at the left edge, at (0, r + spray). With radius 50 and spray 15
                // this is (0, 65).
                return new Point(0, Convert.ToDouble(GetValue(WaveProgressRadiusProperty)) + Convert.ToDouble(GetValue(SprayHeightProperty)));
            }
        }

        /// <summary>
        /// 浪终点
        /// </summary>
        public Point SprayEndPoint
        {
            get
            {
                // The end x spans the full outer width, 2r plus the thickness on both sides, at
                // the same y as the start. The defaults give (110, 65).
                return new Point(Convert.ToDouble(GetValue(WaveProgressRadiusProperty)) * 2 + Convert.ToDouble(GetValue(WaveBorderThicknessProperty)) + Convert.ToDouble(GetValue(WaveBorderThicknessProperty)), Convert.ToDouble(GetValue(WaveProgressRadiusProperty)) + Convert.ToDouble(GetValue(SprayHeightProperty)));
            }
        }

        /// <summary>
        /// 浪终点 来源
        /// </summary>
        public Point SprayFromPoint1
        {
            get
            {
                // This is (r + spray, r − spray), so the defaults give (65, 35), the highest point
                // of the wave geometry.
                return new Point(Convert.ToDouble(GetValue(WaveProgressRadiusProperty)) + Convert.ToDouble(GetValue(SprayHeightProperty)), Convert.ToDouble(GetValue(WaveProgressRadiusProperty)) - Convert.ToDouble(GetValue(SprayHeightProperty)));
            }
        }

        /// <summary>
        /// 浪终点 目标
        /// </summary>
        public Point SprayToPoint1
        {
            get
            {
                // This is (r + t, r + t), the same point as BorderCenter and SprayToPoint2; the
                // defaults give (55, 55).
                return new Point(Convert.ToDouble(GetValue(WaveProgressRadiusProperty)) + Convert.ToDouble(GetValue(WaveBorderThicknessProperty)), Convert.ToDouble(GetValue(WaveProgressRadiusProperty)) + Convert.ToDouble(GetValue(WaveBorderThicknessProperty)));
            }
        }

        /// <summary>
        /// 浪终点 来源
        /// </summary>
        public Point SprayFromPoint2
        {
            get
            {
                // This is (r + 2t, r + 3t), so with radius 50 and thickness 5 it is (60, 65).
                return new Point(Convert.ToDouble(GetValue(WaveProgressRadiusProperty)) + Convert.ToDouble(GetValue(WaveBorderThicknessProperty)) * 2, Convert.ToDouble(GetValue(WaveProgressRadiusProperty)) + Convert.ToDouble(GetValue(WaveBorderThicknessProperty)) * 3);
            }
        }

        /// <summary>
        /// 浪终点 目标
        /// </summary>
        public Point SprayToPoint2
        {
            get
            {
                // This matches SprayToPoint1 and BorderCenter, so both wave targets meet at the
                // border center.
                return new Point(Convert.ToDouble(GetValue(WaveProgressRadiusProperty)) + Convert.ToDouble(GetValue(WaveBorderThicknessProperty)), Convert.ToDouble(GetValue(WaveProgressRadiusProperty)) + Convert.ToDouble(GetValue(WaveBorderThicknessProperty)));
            }
        }
        #endregion



        public WaveProgressControl()
        {
            // InitializeComponent has to run first, because Content only holds the XAML root after
            // it.
            InitializeComponent();
            // The XAML binds without explicit sources, so the root content element uses the
            // control as its data context; the control itself keeps the inherited context of the
            // host.
            var root = this.Content as FrameworkElement;
            if (root != null)
            {
                root.DataContext = this;
            }
            // The radius is set to 50, which matches its registered default, and it becomes a
            // local value.
            WaveProgressRadius = 50;
            // StartPoint (0,0) and EndPoint (0,1) are relative to the filled box, so the gradient
            // runs top to bottom, from the first stop's colour to the second.
            LinearGradientBrush lgb = new LinearGradientBrush();
            lgb.StartPoint = new Point(0, 0);
            lgb.EndPoint = new Point(0, 1);
            lgb.GradientStops.Add(new GradientStop(Color.FromArgb(255, 194, 233, 255), 0.0));
            lgb.GradientStops.Add(new GradientStop(Color.FromArgb(255, 194, 159, 219), 1.0));

            // The spray and border brushes reuse the top gradient colour. The halo uses the same
            // RGB at alpha 30 of 255, so it is mostly transparent.
            SprayColor = new SolidColorBrush(Color.FromArgb(255, 194, 233, 255));
            WavePorgressBarColor = lgb;
            WaveBorderBrush = new SolidColorBrush(Color.FromArgb(255, 194, 233, 255));
            SolidColorBrush haloBrush= new SolidColorBrush(Color.FromArgb(30, 194, 233, 255));
            HaloBrush = haloBrush;
            SpeedTextColor = Brushes.Gray;

        }


        /// <summary>
        /// The base call runs first, so normal dependency-property handling completes before the
        /// derived values are written.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == ValueProperty || e.Property == MaxValueProperty || e.Property == WaveProgressRadiusProperty) //指定属性
            {
                // MaxValue defaults to 0, so until a positive MaxValue is set every Value falls to
                // the reset branch. A change to Value, MaxValue or the radius recomputes height
                // and text.
                if (Value >= 0 && MaxValue > 0)
                {
                    //设置 值
                    double dbValue = Value / MaxValue;
                    // The height is proportional to the value's share of the diameter. With radius
                    // 50, Value 30 and MaxValue 120, dbValue is 0.25, the height is 25 and the
                    // text is "25". Nothing clamps this: Value 150 with MaxValue 100 gives height
                    // 150, past the diameter of 100, and text "150".
                    WaveProgressHeight = Convert.ToDouble(GetValue(WaveProgressRadiusProperty))* 2 * dbValue; //设置高度 *2 因为高度是直径
                    // InvariantCulture keeps '.' as the decimal separator whatever the UI culture.
                    // No rounding is applied, so ratios such as 1/3 produce many decimal places.
                    DisPlayValue = (dbValue * 100).ToString(System.Globalization.CultureInfo.InvariantCulture);//设置显示文字

                }
                else
                {
                    //设置默认值
                    WaveProgressHeight = 0;//设置进度条高度
                    // This branch runs for a negative Value or a MaxValue of 0 or below, which
                    // includes the default MaxValue of 0.
                    DisPlayValue = "0";//设置显示文字
                }
            }
        }

    }
}
