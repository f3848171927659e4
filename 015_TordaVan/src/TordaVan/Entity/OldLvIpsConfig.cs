using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// 通用属性
    /// </summary>
    [SugarTable("LvIpsConfig")]
    public class OldLvIpsConfig
    {
        /// <summary>
        /// ID
        /// </summary>
        [SugarColumn(ColumnName = "ID", IsPrimaryKey = true)]
        public int? Id { get; set; }

        /// <summary>
        /// 儿童侧位像自动调整：0-否 1-是
        /// </summary>
        [SugarColumn(ColumnName = "CephAutoRotate")]
        public bool CephAutoRotate { get; set; }

        /// <summary>
        /// 3D渲染质量
        /// </summary>
        [SugarColumn(ColumnName = "ThreeDRenderQuality")]
        public int ThreeDRenderQuality { get; set; }

        /// <summary>
        /// 厚度：0-最薄 1-较薄 2-中等 3-较厚 4-最厚
        /// </summary>
        [SugarColumn(ColumnName = "Thickness")]
        public int Thickness { get; set; }

        /// <summary>
        /// 展示3D影像：0-否 1-是
        /// </summary>
        [SugarColumn(ColumnName = "Show3D")]
        public bool Show3D { get; set; }

        /// <summary>
        /// 2D预处理：0-否 1-是
        /// </summary>
        [SugarColumn(ColumnName = "IsPreProcess2D")]
        public bool IsPreProcess2D { get; set; }

        /// <summary>
        /// 对比度默认锐化：0-不进行调整 1-自动检测加强
        /// </summary>
        [SugarColumn(ColumnName = "Contrast2D")]
        public int Contrast2D { get; set; }

        /// <summary>
        /// 亮度默认补偿：0-不进行调整 1-自动调整
        /// </summary>
        [SugarColumn(ColumnName = "Brightness2D")]
        public int Brightness2D { get; set; }

        /// <summary>
        /// 种植指示标记：0-否 1-是
        /// </summary>
        [SugarColumn(ColumnName = "PlantingIndication")]
        public bool PlantingIndication { get; set; }

        /// <summary>
        /// 横截面间距
        /// </summary>
        [SugarColumn(ColumnName = "CrosssectionSpacing")]
        public decimal CrosssectionSpacing { get; set; }

        /// <summary>
        /// 横截面宽度
        /// </summary>
        [SugarColumn(ColumnName = "CrosssectionWidth")]
        public decimal CrosssectionWidth { get; set; }

        /// <summary>
        /// 全景图厚度
        /// </summary>
        [SugarColumn(ColumnName = "PanoramaThickness")]
        public decimal PanoramaThickness { get; set; }

        /// <summary>
        /// 距离
        /// </summary>
        [SugarColumn(ColumnName = "ColorDistanceStr")]
        public string ColorDistanceStr { get; set; }

        /// <summary>
        /// 角度
        /// </summary>
        [SugarColumn(ColumnName = "ColorAngleStr")]
        public string ColorAngleStr { get; set; }

        /// <summary>
        /// 曲线
        /// </summary>
        [SugarColumn(ColumnName = "ColorCurveStr")]
        public string ColorCurveStr { get; set; }

        /// <summary>
        /// 矩形框
        /// </summary>
        [SugarColumn(ColumnName = "ColorRectangleStr")]
        public string ColorRectangleStr { get; set; }

        /// <summary>
        /// 点
        /// </summary>
        [SugarColumn(ColumnName = "ColorPointStr")]
        public string ColorPointStr { get; set; }

        /// <summary>
        /// 点选中
        /// </summary>
        [SugarColumn(ColumnName = "ColorPointSelectStr")]
        public string ColorPointSelectStr { get; set; }

        /// <summary>
        /// 线
        /// </summary>
        [SugarColumn(ColumnName = "ColorLineStr")]
        public string ColorLineStr { get; set; }

        /// <summary>
        /// 线选中
        /// </summary>
        [SugarColumn(ColumnName = "ColorLineSelectStr")]
        public string ColorLineSelectStr { get; set; }

        /// <summary>
        /// 文字
        /// </summary>
        [SugarColumn(ColumnName = "ColorTextStr")]
        public string ColorTextStr { get; set; }

        /// <summary>
        /// 文字选中
        /// </summary>
        [SugarColumn(ColumnName = "colorTextSelectStr")]
        public string ColorTextSelectStr { get; set; }

        /// <summary>
        /// 写神经管线
        /// </summary>
        [SugarColumn(ColumnName = "ColorSoftLineStr")]
        public string ColorSoftLineStr { get; set; }

        /// <summary>
        /// 自动化划线
        /// </summary>
        [SugarColumn(ColumnName = "ColorSpinToolStr")]
        public string ColorSpinToolStr { get; set; }

        /// <summary>
        /// 切面
        /// </summary>
        [SugarColumn(ColumnName = "ColorWebTraceStr")]
        public string ColorWebTraceStr { get; set; }

        /// <summary>
        /// 牙齿
        /// </summary>
        [SugarColumn(ColumnName = "ColorToothStr")]
        public string ColorToothStr { get; set; }

        /// <summary>
        /// Stored as a string like the other Color*Str columns. Its format is not parsed in this
        /// class.
        /// </summary>
        [SugarColumn(ColumnName = "ColorZoneGraphStr")]
        public string ColorZoneGraphStr { get; set; }

        /// <summary>
        /// 标签文字大小
        /// </summary>
        [SugarColumn(ColumnName = "TagFontSize")]
        public decimal TagFontSize { get; set; }

        /// <summary>
        /// 标签选中点大小
        /// </summary>
        [SugarColumn(ColumnName = "TagPointSize")]
        public decimal TagPointSize { get; set; }

        /// <summary>
        /// 标签线粗细
        /// </summary>
        [SugarColumn(ColumnName = "TagLineWidth")]
        public decimal TagLineWidth { get; set; }

        /// <summary>
        /// 测量
        /// </summary>
        [SugarColumn(ColumnName = "MeasuringColorList")]
        public string MeasuringColorList { get; set; }

        /// <summary>
        /// 标签
        /// </summary>
        [SugarColumn(ColumnName = "ColorTagStr")]
        public string ColorTagStr { get; set; }

        /// <summary>
        /// 标签
        /// </summary>
        [SugarColumn(ColumnName = "TagColorList")]
        public string TagColorList { get; set; }

        /// <summary>
        /// 显示安全区
        /// </summary>
        [SugarColumn(ColumnName = "ShowSecurityZone")]
        public bool ShowSecurityZone { get; set; }

        /// <summary>
        /// 颌骨与种植体最小间距 mm
        /// </summary>
        [SugarColumn(ColumnName = "MinDistance")]
        public int MinDistance { get; set; }

        /// <summary>
        /// 牙颈线与种植体最小间距 mm
        /// </summary>
        [SugarColumn(ColumnName = "MinOcclusionDistance")]
        public int MinOcclusionDistance { get; set; }

        /// <summary>
        /// 牙尖与种植体最小间距 mm
        /// </summary>
        [SugarColumn(ColumnName = "MinTipDistance")]
        public int MinTipDistance { get; set; }

        /// <summary>
        /// 最小牙冠高度 mm
        /// </summary>
        [SugarColumn(ColumnName = "MinCrownHeight")]
        public int MinCrownHeight { get; set; }

        /// <summary>
        /// 骨密度色标
        /// </summary>
        [SugarColumn(ColumnName = "BoneDensityColorList")]
        public string BoneDensityColorList { get; set; }

        /// <summary>
        /// 描绘神经管色
        /// </summary>
        [SugarColumn(ColumnName = "ColorNeuralTubeStr")]
        public string ColorNeuralTubeStr { get; set; }

        /// <summary>
        /// 神经管直径（mm）
        /// </summary>
        [SugarColumn(ColumnName = "NeuralTubeDiameter")]
        public decimal NeuralTubeDiameter { get; set; }

        /// <summary>
        /// 填充神经管
        /// </summary>
        [SugarColumn(ColumnName = "FillNeuralTube")]
        public bool FillNeuralTube { get; set; }

        /// <summary>
        /// 牙髓腔直径
        /// </summary>
        [SugarColumn(ColumnName = "PulpCanalDiameter")]
        public decimal PulpCanalDiameter { get; set; }

        /// <summary>
        /// 自动确定Y轴最优采样
        /// </summary>
        [SugarColumn(ColumnName = "DownSampling")]
        public bool DownSampling { get; set; }

        /// <summary>
        /// 自动划线
        /// </summary>
        [SugarColumn(ColumnName = "AutoSoftLine")]
        public bool AutoSoftLine { get; set; }

        /// <summary>
        /// Module ID stored in the settings row. Image has its own LastMethodID column, and the two
        /// are not linked by this class.
        /// </summary>
        [SugarColumn(ColumnName = "LastMethodID")]
        public string LastMethodID { get; set; }

        /// <summary>
        /// Read as an int from CephVisibleSets. Its range and meaning are not checked here.
        /// </summary>
        [SugarColumn(ColumnName = "CephVisibleSets")]
        public int CephVisibleSets { get; set; }

        /// <summary>
        /// Maps ZoomFormVisible as a plain bool, so a missing value reads as false.
        /// </summary>
        [SugarColumn(ColumnName = "ZoomFormVisible")]
        public bool ZoomFormVisible { get; set; }

        /// <summary>
        /// Maps ControlPanelPosition as an int. No set of allowed positions is enforced in this
        /// class.
        /// </summary>
        [SugarColumn(ColumnName = "ControlPanelPosition")]
        public int ControlPanelPosition { get; set; }

        /// <summary>
        /// 横截面间隔
        /// </summary>
        [SugarColumn(ColumnName = "CrosssectionInterval")]
        public decimal CrosssectionInterval { get; set; }

        /// <summary>
        /// 自动计算神经管
        /// </summary>
        [SugarColumn(ColumnName = "AutoCalculateNeuralTube")]
        public bool AutoCalculateNeuralTube { get; set; }

        /// <summary>
        /// 预处理：0-2D预览 1-侧位像快速定位 2-数据集量化 3-生成全景图 
        /// </summary>
        [SugarColumn(ColumnName = "ImagePreProcessMethod")]
        public int ImagePreProcessMethod { get; set; }

        /// <summary>
        /// 全景图锐度：0-弱 1-中 2-强
        /// </summary>
        [SugarColumn(ColumnName = "PanoramaSharp")]
        public int PanoramaSharp { get; set; }

        /// <summary>
        /// 3D影像锐度：0-弱 1-中 2-强
        /// </summary>
        [SugarColumn(ColumnName = "Sharp3D")]
        public int Sharp3D { get; set; }

        /// <summary>
        /// 颞颌关节厚度
        /// </summary>
        [SugarColumn(ColumnName = "TMJWidth")]
        public decimal TMJWidth { get; set; }

        /// <summary>
        /// 颞颌关节切面行数
        /// </summary>
        [SugarColumn(ColumnName = "TMJLayoutRow")]
        public int TMJLayoutRow { get; set; }

        /// <summary>
        /// 颞颌关节切面列数
        /// </summary>
        [SugarColumn(ColumnName = "TMJLayoutColumn")]
        public int TMJLayoutColumn { get; set; }

        /// <summary>
        /// 种植切面行数
        /// </summary>
        [SugarColumn(ColumnName = "ImplantLayoutRow")]
        public int ImplantLayoutRow { get; set; }

        /// <summary>
        /// 种植切面列数
        /// </summary>
        [SugarColumn(ColumnName = "ImplantLayoutColumn")]
        public int ImplantLayoutColumn { get; set; }

        /// <summary>
        /// 曲线模板信息
        /// </summary>
        [SugarColumn(ColumnName = "CurveTemplates")]
        public string CurveTemplates { get; set; }

        /// <summary>
        /// 种植体之间安全距离
        /// </summary>
        [SugarColumn(ColumnName = "DistanceBetweenImplants")]
        public int DistanceBetweenImplants { get; set; }

        /// <summary>
        /// 种植体距离神经的安全距离
        /// </summary>
        [SugarColumn(ColumnName = "DistanceImplantToNerve")]
        public int DistanceImplantToNerve { get; set; }

        /// <summary>
        /// Custom colour list kept as one string. Like MeasuringColorList and TagColorList, it is
        /// read as stored, and any parsing is up to the caller.
        /// </summary>
        [SugarColumn(ColumnName = "CustomColors")]
        public string CustomColors { get; set; }
    }
}
