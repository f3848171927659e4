using System.ComponentModel;

namespace QuanoVio.CephPro.Entity.PatientManage
{
    /// <summary>
    /// Unknown is -1, so a default 0 value reads as PICTURE, not Unknown.
    /// </summary>
    public enum FileGroup
    {
        [Description("未知类型")]
        Unknown = -1,
        None = Unknown,
        /// <summary>
        /// 图片
        /// </summary>
        [Description("图片")]
        PICTURE = 0,
        /// <summary>
        /// 下颌STL模型
        /// </summary>
        [Description("下颌stl模型")]
        XHSTL = 1,
        /// <summary>
        ///   下颌分割结果
        /// </summary>
        [Description("下颌分割结果")]
        XHFGSTL = 2,
        /// <summary>
        /// 上颌STL模型
        /// </summary>
        [Description("上颌stl模型")]
        SHSTL = 3,
        /// <summary>
        /// 上颌分割结果
        /// </summary>
        [Description("上颌分割结果")]
        SHFGSTL = 4,
        /// <summary>
        /// 咬合STL
        /// </summary>
        [Description("咬合STL")]
        YHSTL = 6,
        /// <summary>
        /// 项目文件
        /// </summary>
        [Description("项目文件")]
        PROHECTFILE = 5,
        
        /// <summary>
        /// Dicom文件
        /// </summary>
        [Description("dicom文件组")]
        DICOMFILE = 9,
        /// <summary>
        /// raw文件
        /// </summary>
        [Description("raw数据")]
        RAWFILE = 11,
        /// <summary>
        /// Report文件
        /// </summary>
        [Description("Report文件")]
        REPORTFILE = 12,
        /// <summary>
        /// STL未知
        /// </summary>
        [Description("STL未知")]
        STLOTHER = 21,
        
        /// <summary>
        /// 病例总结
        /// </summary>
        [Description("病例总结")]
        SummaryReport = 13,
        [Description("图片")]
        Image = PICTURE,
        [Description("图片")]
        Photo = PICTURE,
        [Description("图片")]
        Jpg = PICTURE,
        [Description("图片")]
        ImagesFile = PICTURE,
        [Description("dicom文件组")]
        DICOM = DICOMFILE,
        [Description("dicom文件组")]
        DCM = DICOMFILE,
        [Description("dicom文件组")]
        DicomImage = DICOMFILE,
        [Description("raw数据")]
        RAW = RAWFILE,
        [Description("raw数据")]
        Raw = RAWFILE,
        [Description("raw数据")]
        RawImage = RAWFILE,
        [Description("Report文件")]
        ReporterWord = REPORTFILE,
        [Description("病例总结")]
        Summary = SummaryReport,
        Artifact = 100,
        BackUpPack = 101,
        CBCT = 102,
        CameraShoot = 103,
        Case = 104,
        Cbct = DicomImage3D,
        CephLateral = 106,
        Cephalometry = 107,
        CommonFile = 108,
        Data = 109,
        /// <summary>
        /// A DICOM series, as the imports file it.
        /// </summary>
        DcmSeries = DCM,
        DcmSeriesDirect = DCM,
        DicomForm = 112,
        /// <summary>
        /// A volume kept as single.raw: raw data.
        /// </summary>
        DicomImage3D = RawImage,
        DicomThree = DicomImage,
        Doc = 115,
        EDS = 116,
        Empty = 117,
        /// <summary>
        /// DICOM data whose modality says what it is (CT: 3D data, OT: a picture), as the loader files it.
        /// </summary>
        External = DCM,
        FACEIPS = 119,
        Face = 120,
        Files = 121,
        Folder = 122,
        Image2DAndDcmFile = 123,
        Image2DAndRawFile = 124,
        /// <summary>
        /// A picture imported into a stage, which the stage dialog saves as Unknown.
        /// </summary>
        [Description("未知类型")]
        Imported = Unknown,
        Ips = 126,
        Lateral = 127,
        LateralSubsection = 128,
        Measurement = 129,
        Model3D = 130,
        MosaicImage = 131,
        New = 132,
        Origin = 133,
        Panoramic = 134,
        Prescription = 135,
        Process = 136,
        /// <summary>
        /// A raw data set (header.xml and its .raw files), as the imports file it.
        /// </summary>
        SCS = Raw,
        STIPS = 138,
        ServiceFile = 139,
        Teeth = 140,
        Thumbnail = 141,
        TireLateral = 142,
        七天白名单文件 = 143,
        共享文件 = 144,
        文件夹 = 145,
        术后分析 = 146,
        筋膜生信 = 147,
        诊所文件 = 148,
    }
}
