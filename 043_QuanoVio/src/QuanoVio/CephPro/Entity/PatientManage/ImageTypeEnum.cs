/*
 * Image categories for patient files. Values 1 to 103 form a core set, each with a Chinese display
 * name in a Description attribute that GetImageTypeDescription reads; GetImageTypeName repeats the
 * names for 1 to 102 by raw int. Many later members are aliases that reuse a core value, and the
 * new codes from 202 upward have no Description. Because aliases share values, ToString on such a
 * value may return any one of its names, so compare values rather than names.
 */
using System.ComponentModel;

namespace QuanoVio.CephPro.Entity.PatientManage
{
    /// <summary>
    /// Values are not contiguous and no member is 0. Codes such as 0, 7, 20 and 22 to 25 have no
    /// name, so an int cast to this type may hold an unnamed value whose ToString is just its
    /// digits.
    /// </summary>
    public enum ImageTypeEnum
    {
        [Description("前牙覆合覆盖像")]
        CoverTooth = 1,
        [Description("上颌合面像")]
        TopTooth = 2,
        [Description("下颌合面像")]
        BottomTooth = 3,
        [Description("右侧咬合像")]
        RightOcclusal = 4,
        [Description("左侧咬合像")]
        LeftOcclusal = 5,
        [Description("正面咬合像")]
        FrontTooth = 6,
        [Description("正面像")]
        Face = 8,
        [Description("正面微笑像")]
        FaceSmile = 9,
        [Description("右侧45°像")]
        FaceRight45 = 10,
        [Description("左侧45°像")]
        FaceLeft45 = 11,
        [Description("右侧面像")]
        FaceRight = 12,
        [Description("左侧面像")]
        FaceLeft = 13,
        [Description("全景(曲断片)")]
        Panoramic = 14,
        [Description("CBCT")]
        CBCT = 15,
        [Description("正位X线")]
        FrontHead = 16,
        [Description("右侧微笑像")]
        RightSmile = 17,
        /// <summary>
        /// LateralHead (18) has more alias names than any other member, from LATERAL_XRAY to
        /// 记录_ips, and they all repeat its Description.
        /// </summary>
        [Description("侧位X线")]
        LateralHead = 18,
        [Description("左侧微笑像")]
        LeftSmile = 19,
        [Description("右侧45°微笑像")]
        Right45Smile = 26,
        [Description("左侧45°微笑像")]
        Left45Smile = 27,
        [Description("下颌STL")]
        DownStl = 51,
        [Description("咬合STL")]
        Occlusion = 52,
        [Description("上颌STL")]
        UpStl = 53,
        [Description("数字印模DCM")]
        DigitalDCM  = 59,
        [Description("手腕片")]
        WristFilm = 64,
        [Description("待分类")]
        Uncategorized = 80,
        [Description("待分类STL")]
        UncategorizedStl = 81,
        /// <summary>
        /// Other (91) shows the same text as Uncategorized (80), so two distinct codes share one
        /// display name. A lookup from text back to a value cannot tell them apart.
        /// </summary>
        [Description("待分类")]
        Other = 91,
        [Description("未识别")]
        HandOther = 92,
        [Description("STL文件")]
        OtherStl = 93,
        /// <summary>
        /// Tooth is declared out of numeric order. Its value 21 falls between LeftSmile (19) and
        /// Right45Smile (26), and declaration order does not affect values.
        /// </summary>
        [Description("牙片")]
        Tooth = 21,
        /// <summary>
        /// Codes 100 to 103 are output kinds. GetImageTypeName has cases only up to 102, so
        /// SummaryReport (103) gives an empty string there, while GetImageTypeDescription returns
        /// its description.
        /// </summary>
        [Description("截图")]
        Screenshot = 100,
        [Description("报告")]
        Report = 101,
        [Description("测量结果图")]
        MeasurementImage = 102,

        [Description("病例总结")]
        SummaryReport = 103,
        /// <summary>
        /// From here on, names are aliases that reuse core values. Most repeat their target's
        /// Description, so the text is the same whichever name ToString returns for that value.
        /// </summary>
        [Description("侧位X线")]
        LATERAL_XRAY = LateralHead,
        [Description("侧位X线")]
        CEPHALOMETRIC = LateralHead,
        [Description("侧位X线")]
        CephImage = LateralHead,
        [Description("侧位X线")]
        CEPH = LateralHead,
        [Description("侧位X线")]
        Ceph = LateralHead,
        [Description("侧位X线")]
        CephalicMeasurement = LateralHead,
        [Description("侧位X线")]
        IMAGE_TYPE_XRAY_LATERAL = LateralHead,
        [Description("正位X线")]
        IMAGE_TYPE_XRAY_FRONT = FrontHead,
        [Description("正位X线")]
        XrayFront = FrontHead,
        [Description("全景(曲断片)")]
        Panorama = Panoramic,
        [Description("全景(曲断片)")]
        OPG = Panoramic,
        [Description("全景(曲断片)")]
        NormalPano = Panoramic,
        [Description("CBCT")]
        Cbct = CBCT,
        [Description("正面像")]
        Front = Face,
        [Description("正面像")]
        正貌照 = Face,
        [Description("正面微笑像")]
        Smile = FaceSmile,
        [Description("左侧面像")]
        Leftside = FaceLeft,
        [Description("右侧面像")]
        Rightside = FaceRight,
        [Description("右侧45°像")]
        ThreeQuartersRight = FaceRight45,
        [Description("左侧咬合像")]
        Leftocclusion = LeftOcclusal,
        [Description("右侧咬合像")]
        TeethClenchRight = RightOcclusal,
        [Description("正面咬合像")]
        Teethfront = FrontTooth,
        [Description("上颌合面像")]
        Teethtop = TopTooth,
        [Description("下颌合面像")]
        ToothBottom = BottomTooth,
        [Description("前牙覆合覆盖像")]
        ToothCover = CoverTooth,
        /// <summary>
        /// These four aliases have no Description. If ToString returns one of them for 1, 2, 5 or
        /// 6, GetImageTypeDescription returns that bare name instead of the display text.
        /// </summary>
        CoverToothImages = CoverTooth,
        ToothUp = TopTooth,
        LeftOcclusion = LeftOcclusal,
        FrontOcclusion = FrontTooth,
        [Description("截图")]
        IMAGE_TYPE_SCREENSHOT = Screenshot,
        [Description("报告")]
        IMAGE_TYPE_REPORT = Report,
        [Description("报告")]
        报告文件 = Report,
        [Description("待分类")]
        Unclassified = Uncategorized,
        [Description("待分类")]
        UncategorizedImages = Uncategorized,
        [Description("待分类")]
        Others = Other,
        [Description("待分类")]
        OtherImage = Other,
        [Description("STL文件")]
        STL = OtherStl,
        [Description("STL文件")]
        Stl = OtherStl,
        [Description("待分类STL")]
        AI_STL = UncategorizedStl,
        [Description("待分类")]
        AI_Unclassified = Uncategorized,
        /// <summary>
        /// From 202 upward the new codes have no Description, apart from the aliases mixed in that
        /// reuse a core value. GetImageTypeName returns empty for these codes, and
        /// GetImageTypeDescription returns the member name.
        /// </summary>
        AUTOLINE = 202,
        AnalyseMeasureImages = 203,
        ArchReconstruction = 204,
        Artifact = 205,
        BaiDu = 206,
        Body = 207,
        BodySide = 208,
        CEPHAFTER = 209,
        CEPHALOMETRIC_CAPTURE = 210,
        /// <summary>
        /// Cephalometric takes the value of CEPHALOMETRIC_CAPTURE (210) rather than a new code.
        /// </summary>
        Cephalometric = CEPHALOMETRIC_CAPTURE,
        CEPHBEFORE = 211,
        CEPH_AIRWAY = 212,
        CEPH_BACK = 213,
        CEPH_LEFT = 214,
        CEPH_MULTI = 215,
        CEPH_OLD = 216,
        CEPH_OLD_BACK = 217,
        CEPH_OLD_RIGHT = 218,
        CEPH_RIGHT = 219,
        CEPH_RIGHT_78 = 220,
        CT = 221,
        CTGenerateLateralImage = 222,
        CTGenerateMainImage = 223,
        CTPhoto = 224,
        CephDentalPhoto = 225,
        ClinicalImage = 226,
        CommonPicture = 227,
        CouldModelStl = 228,
        Custom = 229,
        CustomFile = 230,
        /// <summary>
        /// DICOM (231) and Dicom (234) are different values whose names differ only by case, so
        /// matching by name here must be case-sensitive.
        /// </summary>
        DICOM = 231,
        DiagnosticReport = 232,
        DicoDir = 233,
        Dicom = 234,
        Dicom_Mosaic = 235,
        Document = 236,
        EFP = 237,
        EFWF = 238,
        ENCEPHALOSCOPE = 239,
        /// <summary>
        /// CephalometricMeasurement aliases ENCEPHALOSCOPE (239), and 照片 further down takes the
        /// same value.
        /// </summary>
        CephalometricMeasurement = ENCEPHALOSCOPE,
        ExchangeDelete = 240,
        ExtraOralPhoto = 241,
        FASTCT = 242,
        FASTORAL = 243,
        FASTPARTCT = 244,
        FaceDecompress = 245,
        FaceFlash = 246,
        FaceFrontAnalysis = 247,
        FaceFull = 248,
        FaceFullScreen = 249,
        FaceNearby = 250,
        FacePlane = 251,
        FacePlaneDynamic = 252,
        FaceScan = 253,
        FaceSide = 254,
        FileDamaged = 255,
        Fmx = 256,
        FrontToothStlFile = 257,
        GifImage = 258,
        IMAGE_CTAA = 259,
        IMAGE_TMVIEW = 260,
        IMAGE_TYPE_AFTER_TREATMENT = 261,
        IMAGE_TYPE_CASE_DOCUMENT = 262,
        IMAGE_TYPE_EXTERNAL = 263,
        IMAGE_TYPE_FACE = 264,
        IMAGE_TYPE_HISTORICAL_CASE = 265,
        IMAGE_TYPE_HISTORICAL_STRUGGLING = 266,
        IMAGE_TYPE_INTRAORAL = 267,
        IMAGE_TYPE_PROCESS = 268,
        IMAGE_TYPE_STAGE = 269,
        IMAGE_TYPE_XRAY_PARTIAL = 270,
        INTELLIGENTORAL = 271,
        IOS = 272,
        IntraOralPho = 273,
        IntraoralLeft = 274,
        IntraoralLower = 275,
        IntraoralRight = 276,
        IntraoralUpper = 277,
        Introduction = 278,
        IpsStlFile = 279,
        IpsStlTwoInOne = 280,
        KeyPoints = 281,
        LLMH = 282,
        LatIpsImage = 283,
        Lateral = 284,
        LateralHeadSkiaPicture = 285,
        MANUALRCST = 286,
        MAP = 287,
        MARKERORAL = 288,
        MASKORAL = 289,
        MakerImages = 290,
        MethodScreenshot = 291,
        Miarxray = 292,
        Model = 293,
        Mosaic = 294,
        N0Front = 295,
        N90Left = 296,
        N90Right = 297,
        OpreatNote = 298,
        P0Back = 299,
        P90Left = 300,
        P90Right = 301,
        PLATESOFTAUTOMATIONFEATUREPOINTS = 302,
        Pan1 = 303,
        Pan2 = 304,
        Pan3 = 305,
        Pan4 = 306,
        PanWithTemporalMandible = 307,
        PanoramicPhoto = 308,
        Paper = 309,
        PaperAnalysisIcon = 310,
        PatientCase = 311,
        PhoneLateralFace = 312,
        Photo = 313,
        Photo_Smile = 314,
        PhotographsOfHead = 315,
        PhotographsOfOral = 316,
        PhotographsOfPanorama = 317,
        PlasterMandible = 318,
        PlasterMaxilla = 319,
        PlasterOcclusal = 320,
        PlasterOriginal = 321,
        /// <summary>
        /// PlasterRightOcclusal and PlasterLeftOcclusal use 381 and 382, placed out of numeric
        /// order among the 320s.
        /// </summary>
        PlasterRightOcclusal = 381,
        PlasterLeftOcclusal = 382,
        Porr = 322,
        Prescription = 323,
        Profile = 324,
        Question = 325,
        RULER_1 = 326,
        RULER_2 = 327,
        Raw = 328,
        RawData = 329,
        Raw_Mosaic = 330,
        ReportContent = 331,
        Reserved1 = 332,
        Reserved2 = 333,
        Reserved3 = 334,
        STLDicom = 335,
        SmartVElements = 336,
        SmartVExplainImage = 337,
        SmartVOriginalImage = 338,
        SmartVThreeDModel = 339,
        Standard_Smile = 340,
        Standard_Structure = 341,
        Stl_Mosaic = 342,
        Surroundview = 343,
        TB4 = 344,
        ThreeD = 345,
        TooIuchOneCent = 346,
        ToothDecompress = 347,
        ToothFlash = 348,
        ToothModelImage = 349,
        ToothModelImageEx = 350,
        ToothPlane = 351,
        ToothSide = 352,
        UNKNOWN_RIGHT = 353,
        Unknown = 354,
        UnknownImage = 355,
        VCRS = 356,
        Video = 357,
        /// <summary>
        /// WordDOCX reuses Report (101) together with its Description, which leaves code 358
        /// without a name.
        /// </summary>
        [Description("报告")]
        WordDOCX = Report,
        X = 359,
        /// <summary>
        /// XrayAnalysis reuses LateralHead (18), leaving 360 unnamed.
        /// </summary>
        [Description("侧位X线")]
        XrayAnalysis = LateralHead,
        XrayLeft = 361,
        XrayRight = 362,
        X线片 = 363,
        pingdingPaper = 364,
        三维模型 = 365,
        三维签约计划 = 366,
        协同诊断临床手术 = 367,
        协同诊断临床术前 = 368,
        协同诊断临床术后 = 369,
        协同诊断患者管理 = 370,
        口内照 = 371,
        /// <summary>
        /// This alias reuses Uncategorized (80), leaving 372 unnamed.
        /// </summary>
        [Description("待分类")]
        可智能整理大图 = Uncategorized,
        文档 = 373,
        比例面型 = 374,
        /// <summary>
        /// 汇文头像 and 照片 reuse 210 and 239, so 375 and 376 are unnamed.
        /// </summary>
        汇文头像 = CEPHALOMETRIC_CAPTURE,
        照片 = ENCEPHALOSCOPE,
        缩略图 = 377,
        角度面形 = 378,
        记录_3Dmodel = 379,
        /// <summary>
        /// 记录_ips reuses LateralHead (18) with its Description.
        /// </summary>
        [Description("侧位X线")]
        记录_ips = LateralHead,


    }
}
