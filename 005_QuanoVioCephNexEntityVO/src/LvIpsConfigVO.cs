using QuanoVio.Interface.DataType.Database;
using System.Drawing;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 配置信息表
    /// </summary>
    public class LvIpsConfigVO : ILvIpsConfig
    {
        /// <summary>
        /// Fields without initialisers start at the enum's zero value or false. The other backing
        /// fields get their defaults in the block at the end of the class.
        /// </summary>
        private RenderQualityEnum threeDRenderQuality;
        private bool fillNeuralTube;
        private bool downSampling;
        private PanelPositionEnum controlPanelPosition;
        private bool experimentFeature;

        /// <summary>
        /// Id - varchar(36)
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Ceph 旋转 - bit
        /// </summary>
        public bool CephAutoRotate { get { return cephAutoRotate; } set { cephAutoRotate = value; } }
        /// <summary>
        /// 三维高清、标清、极速 - int
        /// </summary>
        public RenderQualityEnum ThreeDRenderQuality { get { return threeDRenderQuality; } set { threeDRenderQuality = value; } }
        /// <summary>
        /// 影像厚度 - int
        /// </summary>
        public int Thickness { get { return thickness; } set { thickness = value; } }
        /// <summary>
        /// 是否显示3D效果 - bit
        /// </summary>
        public bool Show3D { get { return show3D; } set { show3D = value; } }
        /// <summary>
        /// 是否预处理 开启 - bit
        /// </summary>
        public bool IsPreProcess2D { get { return isPreProcess2D; } set { isPreProcess2D = value; } }
        /// <summary>
        /// Ceph对比度 - int
        /// </summary>
        public int Contrast2D { get { return contrast2D; } set { contrast2D = value; } }
        /// <summary>
        /// Ceph亮度 - int
        /// </summary>
        public int Brightness2D { get { return brightness2D; } set { brightness2D = value; } }
        /// <summary>
        /// 是否开启种植显示指示 - bit
        /// </summary>
        public bool PlantingIndication { get { return plantingIndication; } set { plantingIndication = value; } }
        /// <summary>
        /// 横断面间隔 - float
        /// </summary>
        public float CrosssectionSpacing { get { return crosssectionSpacing; } set { crosssectionSpacing = value; } }
        /// <summary>
        /// 横断面厚度 - float
        /// </summary>
        public float CrosssectionWidth { get { return crosssectionWidth; } set { crosssectionWidth = value; } }
        /// <summary>
        /// 全景厚度 - float
        /// </summary>
        public float PanoramaThickness { get { return panoramaThickness; } set { panoramaThickness = value; } }
        /// <summary>
        /// 元素颜色（距离）- int
        /// </summary>
        public Color ColorDistance { get { return ColorTranslator.FromHtml(colorDistance); } set { colorDistance = ColorTranslator.ToHtml(value); } }
        /// <summary>
        /// 自定义颜色列表 - text
        /// </summary>
        public string CustomColors { get { return customColors; } set { customColors = value; } }
        /// <summary>
        /// 元素颜色（距离#4#Ruler）- varchar(10)
        /// </summary>
        public string ColorDistanceStr { get { return colorDistance; } set { colorDistance = value; } }
        /// <summary>
        /// 元素颜色（角度#3#Angle）- int
        /// </summary>
        public Color ColorAngle { get { return ColorTranslator.FromHtml(colorAngle); } set { colorAngle = ColorTranslator.ToHtml(value); } }
        /// <summary>
        /// 元素颜色（角度）- varchar(10)
        /// </summary>
        public string ColorAngleStr { get { return colorAngle; } set { colorAngle = value; } }
        /// <summary>
        /// 元素颜色（曲线）- int
        /// </summary>
        public Color ColorCurve { get { return ColorTranslator.FromHtml(colorCurve); } set { colorCurve = ColorTranslator.ToHtml(value); } }
        /// <summary>
        /// 元素颜色（曲线#7#Curve）- varchar(10)
        /// </summary>
        public string ColorCurveStr { get { return colorCurve; } set { colorCurve = value; } }
        /// <summary>
        /// 元素颜色（矩形）- int
        /// </summary>
        public Color ColorRectangle { get { return ColorTranslator.FromHtml(colorRectangle); } set { colorRectangle = ColorTranslator.ToHtml(value); } }
        /// <summary>
        /// 元素颜色（矩形#2#Rectangle）- varchar(10)
        /// </summary>
        public string ColorRectangleStr { get { return colorRectangle; } set { colorRectangle = value; } }
        /// <summary>
        /// 元素颜色（点）- int
        /// </summary>
        public Color ColorPoint { get { return ColorTranslator.FromHtml(colorPoint); } set { colorPoint = ColorTranslator.ToHtml(value); } }
        /// <summary>
        /// 元素颜色（点#1#Point）- varchar(10)
        /// </summary>
        public string ColorPointStr { get { return colorPoint; } set { colorPoint = value; } }
        /// <summary>
        /// 元素颜色（点选中）- int
        /// </summary>
        public Color ColorPointSelect { get { return ColorTranslator.FromHtml(colorPointSelect); } set { colorPointSelect = ColorTranslator.ToHtml(value); } }
        /// <summary>
        /// 元素颜色（点选中）- varchar(10)
        /// </summary>
        public string ColorPointSelectStr { get { return colorPointSelect; } set { colorPointSelect = value; } }
        /// <summary>
        /// 元素颜色（线）- int
        /// </summary>
        public Color ColorLine { get { return ColorTranslator.FromHtml(colorLine); } set { colorLine = ColorTranslator.ToHtml(value); } }
        /// <summary>
        /// 元素颜色（线#11#Line）- varchar(10)
        /// </summary>
        public string ColorLineStr { get { return colorLine; } set { colorLine = value; } }
        /// <summary>
        /// 元素颜色（线选中）- int
        /// </summary>
        public Color ColorLineSelect { get { return ColorTranslator.FromHtml(colorLineSelect); } set { colorLineSelect = ColorTranslator.ToHtml(value); } }
        /// <summary>
        /// 元素颜色（线选中）- varchar(10)
        /// </summary>
        public string ColorLineSelectStr { get { return colorLineSelect; } set { colorLineSelect = value; } }
        /// <summary>
        /// 元素颜色（文字标记）- varchar(10)
        /// </summary>
        public Color ColorText { get { return ColorTranslator.FromHtml(colorText); } set { colorText = ColorTranslator.ToHtml(value); } }
        /// <summary>
        /// 元素颜色（文字标记#5#Label）- varchar(10)
        /// </summary>
        public string ColorTextStr { get { return colorText; } set { colorText = value; } }
        /// <summary>
        /// 元素颜色（文字选中）- varchar(10)
        /// </summary>
        public Color ColorTextSelect { get { return ColorTranslator.FromHtml(colorTextSelect); } set { colorTextSelect = ColorTranslator.ToHtml(value); } }
        /// <summary>
        /// 元素颜色（文字选中#6#Select）- varchar(10)
        /// </summary>
        public string ColorTextSelectStr { get { return colorTextSelect; } set { colorTextSelect = value; } }
        /// <summary>
        /// 元素颜色（软线）- varchar(10)
        /// </summary>
        public Color ColorSoftLine { get { return ColorTranslator.FromHtml(colorSoftLine); } set { colorSoftLine = ColorTranslator.ToHtml(value); } }
        /// <summary>
        /// 元素颜色（软线#8#SoftLine）- varchar(10)
        /// </summary>
        public string ColorSoftLineStr { get { return colorSoftLine; } set { colorSoftLine = value; } }
        /// <summary>
        /// 元素颜色（旋转工具）- varchar(10)
        /// </summary>
        public Color ColorSpinTool { get { return ColorTranslator.FromHtml(colorSpinTool); } set { colorSpinTool = ColorTranslator.ToHtml(value); } }
        /// <summary>
        /// 元素颜色（旋转工具#9#SpinTool）- varchar(10)
        /// </summary>
        public string ColorSpinToolStr { get { return colorSpinTool; } set { colorSpinTool = value; } }
        /// <summary>
        /// 元素颜色（智能曲线）- varchar(10)
        /// </summary>
        public Color ColorWebTrace { get { return ColorTranslator.FromHtml(colorWebTrace); } set { colorWebTrace = ColorTranslator.ToHtml(value); } }
        /// <summary>
        /// 元素颜色（智能曲线#10#WebTrace）- varchar(10)
        /// </summary>
        public string ColorWebTraceStr { get { return colorWebTrace; } set { colorWebTrace = value; } }
        /// <summary>
        /// 元素颜色（牙）- varchar(10)
        /// </summary>
        public Color ColorTooth { get { return ColorTranslator.FromHtml(colorTooth); } set { colorTooth = ColorTranslator.ToHtml(value); } }
        /// <summary>
        /// 元素颜色（牙#12#Tooth）- varchar(10)
        /// </summary>
        public string ColorToothStr { get { return colorTooth; } set { colorTooth = value; } }
        /// <summary>
        /// 元素颜色（图表）- varchar(10)
        /// </summary>
        public Color ColorZoneGraph { get { return ColorTranslator.FromHtml(colorZoneGraph); } set { colorZoneGraph = ColorTranslator.ToHtml(value); } }
        /// <summary>
        /// 元素颜色（图表#13#ZoneGraph）- varchar(10)
        /// </summary>
        public string ColorZoneGraphStr { get { return colorZoneGraph; } set { colorZoneGraph = value; } }
        /// <summary>
        /// 文字标记大小 - float
        /// </summary>
        public float TagFontSize { get { return tagFontSize; } set { tagFontSize = value; } }
        /// <summary>
        /// 测量点大小 - float
        /// </summary>
        public float TagPointSize { get { return tagPointSize; } set { tagPointSize = value; } }
        /// <summary>
        /// 线粗细 - float
        /// </summary>
        public float TagLineWidth { get { return tagLineWidth; } set { tagLineWidth = value; } }
        /// <summary>
        /// 测量颜色列表 - varchar(1000)
        /// </summary>
        public string MeasuringColorList { get { return measuringColorList; } set { measuringColorList = value; } }
        /// <summary>
        /// 元素颜色（文字标记#5#Label）- varchar(10)
        /// </summary>
        public Color ColorTag { get { return ColorTranslator.FromHtml(colorTag); } set { colorTag = ColorTranslator.ToHtml(value); } }
        /// <summary>
        /// 元素颜色（文字标记#5#Label）- varchar(10)
        /// </summary>
        public string ColorTagStr { get { return colorTag; } set { colorTag = value; } }
        /// <summary>
        /// 文字颜色列表#001# - varchar(500)
        /// </summary>
        public string TagColorList { get { return tagColorList; } set { tagColorList = value; } }
        /// <summary>
        /// Ceph安全提示 - bit
        /// </summary>
        public bool ShowSecurityZone { get { return showSecurityZone; } set { showSecurityZone = value; } }
        /// <summary>
        /// 神经管、牙髓腔、种植试戴距离最小值 - int
        /// </summary>
        public int MinDistance { get { return minDistance; } set { minDistance = value; } }
        /// <summary>
        /// 种植试戴、种植试戴咬合距离最小值 - int
        /// </summary>
        public int MinOcclusionDistance { get { return minOcclusionDistance; } set { minOcclusionDistance = value; } }
        /// <summary>
        /// 种植试戴牙尖距离最小值 - int
        /// </summary>
        public int MinTipDistance { get { return minTipDistance; } set { minTipDistance = value; } }
        /// <summary>
        /// 种植冠高度最小值 - int
        /// </summary>
        public int MinCrownHeight { get { return minCrownHeight; } set { minCrownHeight = value; } }
        /// <summary>
        /// 骨密度色阶表 - text
        /// </summary>
        public string BoneDensityColorList { get { return boneDensityColorList; } set { boneDensityColorList = value; } }
        /// <summary>
        /// 颜色 - int
        /// </summary>
        public Color ColorNeuralTube { get { return ColorTranslator.FromHtml(colorNeuralTube); } set { colorNeuralTube = ColorTranslator.ToHtml(value); } }
        /// <summary>
        /// 颜色 - varchar(10)
        /// </summary>
        public string ColorNeuralTubeStr { get { return colorNeuralTube; } set { colorNeuralTube = value; } }
        /// <summary>
        /// 直径#与意念不一致，现有先保留，不做修改#001# - float
        /// </summary>
        public float NeuralTubeDiameter { get { return neuralTubeDiameter; } set { neuralTubeDiameter = value; } }
        /// <summary>
        /// 是否填充 - bit
        /// </summary>
        public bool FillNeuralTube { get { return fillNeuralTube; } set { fillNeuralTube = value; } }
        /// <summary>
        /// 颜色 - varchar(10)
        /// </summary>
        public Color ColorPulpCanal { get { return ColorTranslator.FromHtml(colorPulpCanal); } set { colorPulpCanal = ColorTranslator.ToHtml(value); } }
        /// <summary>
        /// 直径 - float
        /// </summary>
        public float PulpCanalDiameter { get { return pulpCanalDiameter; } set { pulpCanalDiameter = value; } }
        /// <summary>
        /// 标清下采样 - bit
        /// </summary>
        public bool DownSampling { get { return downSampling; } set { downSampling = value; } }
        /// <summary>
        /// 上次分析方法编码 - varchar(36)
        /// </summary>
        public string LastMethodID { get { return lastMethodID; } set { lastMethodID = value; } }
        /// <summary>
        /// 可见的组ID，如果为多个，就以逗号拼接 - varchar(36)
        /// </summary>
        public int CephVisibleSets { get { return cephVisibleSets; } set { cephVisibleSets = value; } }
        /// <summary>
        /// 可见的repeater - bit
        /// </summary>
        public bool ZoomFormVisible { get { return zoomFormVisible; } set { zoomFormVisible = value; } }
        /// <summary>
        /// 左侧=0 右侧=1 - int
        /// </summary>
        public PanelPositionEnum ControlPanelPosition { get { return controlPanelPosition; } set { controlPanelPosition = value; } }
        /// <summary>
        /// 移动间隔 - float
        /// </summary>
        public float CrosssectionInterval { get { return crosssectionInterval; } set { crosssectionInterval = value; } }
        /// <summary>
        /// 0是否自动识别 - bit
        /// </summary>
        public bool AutoCalculateNeuralTube { get { return autoCalculateNeuralTube; } set { autoCalculateNeuralTube = value; } }
        /// <summary>
        /// automatic brightness correction color-enhanced histogram contrast gray-adjust-transform - int
        /// </summary>
        public PreProcessMethodEnum ImagePreProcessMethod { get { return imagePreProcessMethod; } set { imagePreProcessMethod = value; } }
        /// <summary>
        /// 全景低清 标清 高清 - int
        /// </summary>
        public SharpEnum PanoramaSharp { get { return panoramaSharp; } set { panoramaSharp = value; } }
        /// <summary>
        /// 三维低清 标清 高清 - int
        /// </summary>
        public SharpEnum Sharp3D { get { return sharp3D; } set { sharp3D = value; } }
        /// <summary>
        /// 1=全局1 2=项目规则 3=术前分析方法 - int
        /// </summary>
        public ConditionalEnum ConditionalType { get { return ConditionalEnum.Global; } }
        /// <summary>
        /// 实验性功能 - bit
        /// </summary>
        public bool ExperimentFeature { get { return experimentFeature; } set { experimentFeature = value; } }
        /// <summary>
        /// 创建时间
        /// </summary>
        public System.DateTime CreateTime { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public System.DateTime UpdateTime { get; set; }
        /// <summary>
        /// 创建者ID
        /// </summary>
        public string CreateUserId { get; set; }
        /// <summary>
        /// 修改者ID
        /// </summary>
        public string UpdateUserId { get; set; }
        /// <summary>
        /// IsDelete - int
        /// </summary>
        public int? IsDelete { get; set; }
        /// <summary>
        /// 软线自动生成#新增字段#目前只有种植#用于做单层底&双层的方法 - bit
        /// </summary>
        public bool AutoSoftLine { get; set; } = true;
        /// <summary>
        /// 做底部横断面的间隔#和translation相关#
        /// </summary>
        public float TMJWidth { get; set; } = 50;

        /// <summary>
        /// CT列表（正面像） 行#按程序显示的列表，所以现在显示方式是固定的#
        /// </summary>
        public int TMJLayoutRow { get; set; } = 1;
        /// <summary>
        /// CT列表（正面像） 列
        /// </summary>
        public int TMJLayoutColumn { get; set; } = 2;
        /// <summary>
        /// 种植窗体版式 行
        /// </summary>
        public int ImplantLayoutRow { get; set; } = 1;
        /// <summary>
        /// 种植窗体版式 列
        /// </summary>
        public int ImplantLayoutColumn { get; set; } = 5;
        /// <summary>
        /// 种植方案弧线#弧线#(方案设计及模板设计 曲线排列的模板#模板设计所用，也要保留) - varchar(100)
        /// </summary>
        public string CurveTemplates { get; set; } = "0,1,2,3,4,5,6,7,8";
        /// <summary>
        /// 植入物间距(mm)#植入物间距#默认2
        /// </summary>
        public int DistanceBetweenImplants { get; set; } = 2;
        /// <summary>
        /// 植入物到神经管间距(mm)#植入物到神经管间距#默认2
        /// </summary>
        public int DistanceImplantToNerve { get; set; } = 2;

        /// <summary>
        /// Default values for a new configuration. Each property reads and writes these fields
        /// directly, so a freshly constructed object already holds a complete usable configuration
        /// before anything is loaded.
        /// </summary>
        private bool cephAutoRotate = true;
        private int thickness = 3;
        private bool show3D = true;
        private bool isPreProcess2D = true;
        /// <summary>
        /// Contrast and brightness both default to 2047, the same midpoint value. Changing one
        /// default without the other shifts the initial image look.
        /// </summary>
        private int contrast2D = 2047;
        private int brightness2D = 2047;
        private bool plantingIndication = true;
        private float crosssectionSpacing = 1f;
        private float crosssectionWidth = 30f;
        private float panoramaThickness = 30f;
        /// <summary>
        /// Colours are held as HTML strings so the *Str properties can be stored as varchar(10).
        /// The Color properties convert on every access. ToHtml(Color.Yellow) yields the name
        /// "Yellow", not a hex code, so stored values can be either form.
        /// </summary>
        private string colorDistance = ColorTranslator.ToHtml(Color.Yellow);
        private string customColors = string.Empty;
        private string colorAngle = ColorTranslator.ToHtml(Color.Yellow);
        private string colorCurve = ColorTranslator.ToHtml(Color.Yellow);
        private string colorRectangle = ColorTranslator.ToHtml(Color.Yellow);
        /// <summary>
        /// Hex defaults like this one are used where no named colour exists. The point colour and
        /// its selected variant are different shades, so a selected point stands out from
        /// unselected points.
        /// </summary>
        private string colorPoint = "#E72345";
        private string colorPointSelect = "#FF6681";
        private string colorLine = ColorTranslator.ToHtml(Color.Yellow);
        private string colorLineSelect = ColorTranslator.ToHtml(Color.White);
        private string colorText = ColorTranslator.ToHtml(Color.Yellow);
        private string colorTextSelect = ColorTranslator.ToHtml(Color.White);
        private string colorSoftLine = "#0099FF";
        private string colorSpinTool = ColorTranslator.ToHtml(Color.Yellow);
        private string colorWebTrace = "#BB0ECA";
        private string colorTooth = "#05B312";
        private string colorZoneGraph = "#EA6447";
        /// <summary>
        /// Default sizes for text tags, point markers and line width: font 18, point 9, line 2. The
        /// units are whatever the drawing code applies.
        /// </summary>
        private float tagFontSize = 18f;
        private float tagPointSize = 9f;
        private float tagLineWidth = 2f;
        private string measuringColorList = string.Empty;
        private string colorTag = ColorTranslator.ToHtml(Color.Yellow);
        private string tagColorList = string.Empty;
        private bool showSecurityZone = true;
        /// <summary>
        /// Default minimum distances used by the implant checks: general 2, occlusion 3, tip 3,
        /// crown height 8.
        /// </summary>
        private int minDistance = 2;
        private int minOcclusionDistance = 3;
        private int minTipDistance = 3;
        private int minCrownHeight = 8;
        private string boneDensityColorList = string.Empty;
        private string colorNeuralTube = ColorTranslator.ToHtml(Color.Red);
        private float neuralTubeDiameter = 1f;
        /// <summary>
        /// The pulp canal colour has only a Color property and no *Str counterpart, so it is not
        /// exposed as a raw string like the other colours.
        /// </summary>
        private string colorPulpCanal = "#FFC800";
        private float pulpCanalDiameter = 0.5f;
        /// <summary>
        /// Preselected analysis method used when no previous choice has been stored.
        /// </summary>
        private string lastMethodID = "386c8d66-a590-4152-93ba-0158f7fbe179";
        /// <summary>
        /// CephVisibleSets is an int, although its summary speaks of comma-joined IDs. 511 has the
        /// low nine bits set, so if the value is read as a bit mask, all of the first nine sets
        /// start visible.
        /// </summary>
        private int cephVisibleSets = 511;
        private bool zoomFormVisible = true;
        private float crosssectionInterval = 1f;
        private bool autoCalculateNeuralTube = true;
        /// <summary>
        /// Preprocessing is on by default (isPreProcess2D true) and uses this method. Panorama and
        /// 3D sharpness both start at High.
        /// </summary>
        private PreProcessMethodEnum imagePreProcessMethod = PreProcessMethodEnum.AutomaticBrightnessCorrection;
        private SharpEnum panoramaSharp = SharpEnum.High;
        private SharpEnum sharp3D = SharpEnum.High;
    }
}
