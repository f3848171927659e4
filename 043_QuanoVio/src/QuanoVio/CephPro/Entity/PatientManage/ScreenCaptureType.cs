/*
 * Kinds of screen capture, numbered 0 (Unknow) to 39. The 2D captures 1 to 10 carry no
 * Description, the 3D reslice, volume and original-image kinds 11 to 34 do, and 35 to 39 carry
 * none.
 */
namespace QuanoVio.CephPro.Entity.PatientManage
{
    using System.ComponentModel;

    public enum ScreenCaptureType
    {
        /// <summary>
        /// Unknow is 0, so an unset value of this type reads as Unknow.
        /// </summary>
        Unknow = 0,
        CephLineGraph = 1,
        CephScreenShoot = 2,
        PanoScreenShoot = 3,
        OverlayLineGraphAll = 4,
        OverlayLineGraphUpper = 5,
        OverlayLineGraphLower = 6,
        OverlayLineGraphSNFH = 7,
        OverlayScreenShoot = 8,
        VTOScreenShoot = 9,
        FaceAnalyseShoot = 10,
        [Description("IPSLite类型")]
        ResliceLite = 11,
        [Description("三维横断面")]
        ResliceAxial = 12,
        [Description("三维冠状面")]
        ResliceCoronal = 13,
        [Description("三维矢状面")]
        ResliceSagittal = 14,
        [Description("全景图")]
        ReslicePano = 15,
        [Description("全景页面横断面")]
        ReslicePanoAxial = 16,
        [Description("种植切片截图")]
        ReslicePanoCross = 17,
        [Description("投影图")]
        ResliceProjection = 18,
        [Description("TMJ横断面")]
        ResliceCrossMain = 19,
        [Description("CrossX截图")]
        ResliceCrossX = 20,
        [Description("CrossY截图")]
        ResliceCrossY = 21,
        /// <summary>
        /// ResliceNone (22) is described as a page screenshot, not as a slice.
        /// </summary>
        [Description("页面截图")]
        ResliceNone = 22,
        [Description("三维视图")]
        VolumeRender3D = 23,
        [Description("任意角度切片")]
        ResliceArbitrary = 24,
        [Description("全景横断面切片")]
        ReslicePanoOthoAxial = 25,
        [Description("全景冠状面切片")]
        ReslicePanoOthoCoronal = 26,
        [Description("全景矢状面切片")]
        ReslicePanoOthoSagittal = 27,
        [Description("正位片")]
        ResliceCephOtho = 28,
        [Description("侧位片")]
        ResliceCephLateral = 29,
        [Description("牙片")]
        ResliceDentalFilm = 30,
        [Description("截图")]
        ResliceScreenshot = 31,
        [Description("CrossX原图")]
        OriginalCrossX = 32,
        [Description("CrossY原图")]
        OriginalCrossY = 33,
        [Description("种植切片原图")]
        OriginalResliceCross = 34,
        /// <summary>
        /// Ceph reuses CephScreenShoot (2). The three Cutting names reuse the axial, coronal and
        /// sagittal reslice values with the same Descriptions, so no new code is added until 35.
        /// </summary>
        Ceph = CephScreenShoot,
        [Description("三维横断面")]
        CuttingTransverse = ResliceAxial,
        [Description("三维冠状面")]
        CuttingCoronal = ResliceCoronal,
        [Description("三维矢状面")]
        CuttingSagittal = ResliceSagittal,
        /// <summary>
        /// From 35 onward the members are new codes without a Description.
        /// </summary>
        RoutineImage = 35,
        HugeDense = 36,
        IPS_4_YG = 37,
        IPS_TEETH_COMPARE_YG = 38,
        IPS_FACE_COMPARE_YG = 39,
    }
}
