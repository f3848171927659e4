/*
 * Maps one row of the lv_ips_config table, a wide record of settings, to an object through
 * SqlSugar attributes. Each property is bound to the column named in its attribute. The settings
 * come in three kinds: bool switches, int or float numbers, and nullable nvarchar(500) strings.
 * The value-type columns carry no IsNullable flag, so SqlSugar's code-first creates them NOT NULL.
 * The string columns and the audit columns at the end are declared nullable.
 */
using SqlSugar;
using System;

namespace TordaVan.Entity
{
    [SugarTable("lv_ips_config")]
    public class LvIpsConfig
    {
        /// <summary>
        /// Id is varchar(500) here, not the char(60) used for Id in file_library and for
        /// CreateUserId and UpdateUserId below.
        /// </summary>
        [SugarColumn(ColumnName="id", ColumnDataType = " varchar(500) " , IsPrimaryKey = true)]
        public string Id { get; set; }

        /// <summary>
        /// Bool columns use the boolean mapping that SqlSugar picks for the database. An object
        /// built without setting them writes false.
        /// </summary>
        [SugarColumn(ColumnName="ceph_auto_rotate")]
        public bool CephAutoRotate { get; set; }

        [SugarColumn(ColumnName="three_d_render_quality")]
        public int ThreeDRenderQuality { get; set; }

        [SugarColumn(ColumnName="thickness")]
        public int Thickness { get; set; }

        /// <summary>
        /// Show3D and IsPreProcess2D are separate switches, and nothing here makes one depend on
        /// the other.
        /// </summary>
        [SugarColumn(ColumnName="show3d")]
        public bool Show3D { get; set; }

        [SugarColumn(ColumnName="is_pre_process2d")]
        public bool IsPreProcess2D { get; set; }

        /// <summary>
        /// Contrast2D and Brightness2D are plain ints, and this class enforces no range on them.
        /// </summary>
        [SugarColumn(ColumnName="contrast2d")]
        public int Contrast2D { get; set; }

        [SugarColumn(ColumnName="brightness2d")]
        public int Brightness2D { get; set; }

        [SugarColumn(ColumnName="planting_indication")]
        public bool PlantingIndication { get; set; }

        /// <summary>
        /// The spacing, width and thickness settings here are floats, so they keep fractions, while
        /// the int Thickness above does not.
        /// </summary>
        [SugarColumn(ColumnName="crosssection_spacing")]
        public float CrosssectionSpacing { get; set; }

        [SugarColumn(ColumnName="crosssection_width")]
        public float CrosssectionWidth { get; set; }

        [SugarColumn(ColumnName="panorama_thickness")]
        public float PanoramaThickness { get; set; }

        /// <summary>
        /// The color settings are stored as free text up to 500 characters. This class does not
        /// parse or check their format, so a reader must split or convert them itself.
        /// </summary>
        [SugarColumn(ColumnName="custom_colors", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string CustomColors { get; set; }

        [SugarColumn(ColumnName="color_distance_str", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string ColorDistanceStr { get; set; }

        [SugarColumn(ColumnName="color_angle_str", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string ColorAngleStr { get; set; }

        [SugarColumn(ColumnName="color_curve_str", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string ColorCurveStr { get; set; }

        [SugarColumn(ColumnName="color_rectangle_str", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string ColorRectangleStr { get; set; }

        [SugarColumn(ColumnName="color_point_str", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string ColorPointStr { get; set; }

        [SugarColumn(ColumnName="color_point_select_str", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string ColorPointSelectStr { get; set; }

        [SugarColumn(ColumnName="color_line_str", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string ColorLineStr { get; set; }

        [SugarColumn(ColumnName="color_line_select_str", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string ColorLineSelectStr { get; set; }

        [SugarColumn(ColumnName="color_text_str", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string ColorTextStr { get; set; }

        [SugarColumn(ColumnName="color_text_select_str", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string ColorTextSelectStr { get; set; }

        [SugarColumn(ColumnName="color_soft_line_str", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string ColorSoftLineStr { get; set; }

        [SugarColumn(ColumnName="color_spin_tool_str", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string ColorSpinToolStr { get; set; }

        [SugarColumn(ColumnName="color_web_trace_str", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string ColorWebTraceStr { get; set; }

        [SugarColumn(ColumnName="color_tooth_str", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string ColorToothStr { get; set; }

        [SugarColumn(ColumnName="color_zone_graph_str", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string ColorZoneGraphStr { get; set; }

        /// <summary>
        /// The tag size and width settings are floats. Being value types, they default to 0 when
        /// unset.
        /// </summary>
        [SugarColumn(ColumnName="tag_font_size")]
        public float TagFontSize { get; set; }

        [SugarColumn(ColumnName="tag_point_size")]
        public float TagPointSize { get; set; }

        [SugarColumn(ColumnName="tag_line_width")]
        public float TagLineWidth { get; set; }

        /// <summary>
        /// MeasuringColorList, TagColorList and BoneDensityColorList each hold a list as a single
        /// text value. The list's length is bounded by the 500-character column, not by a count of
        /// items.
        /// </summary>
        [SugarColumn(ColumnName="measuring_color_list", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string MeasuringColorList { get; set; }

        [SugarColumn(ColumnName="color_tag_str", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string ColorTagStr { get; set; }

        [SugarColumn(ColumnName="tag_color_list", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string TagColorList { get; set; }

        [SugarColumn(ColumnName="show_security_zone")]
        public bool ShowSecurityZone { get; set; }

        /// <summary>
        /// The min distance settings are ints, so they hold only whole units, unlike the float
        /// diameters further down.
        /// </summary>
        [SugarColumn(ColumnName="min_distance")]
        public int MinDistance { get; set; }

        [SugarColumn(ColumnName="min_occlusion_distance")]
        public int MinOcclusionDistance { get; set; }

        [SugarColumn(ColumnName="min_tip_distance")]
        public int MinTipDistance { get; set; }

        [SugarColumn(ColumnName="min_crown_height")]
        public int MinCrownHeight { get; set; }

        [SugarColumn(ColumnName="bone_density_color_list", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string BoneDensityColorList { get; set; }

        [SugarColumn(ColumnName="color_neural_tube_str", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string ColorNeuralTubeStr { get; set; }

        [SugarColumn(ColumnName="neural_tube_diameter")]
        public float NeuralTubeDiameter { get; set; }

        [SugarColumn(ColumnName="fill_neural_tube")]
        public bool FillNeuralTube { get; set; }

        [SugarColumn(ColumnName="pulp_canal_diameter")]
        public float PulpCanalDiameter { get; set; }

        [SugarColumn(ColumnName="down_sampling")]
        public bool DownSampling { get; set; }

        [SugarColumn(ColumnName="auto_soft_line")]
        public bool AutoSoftLine { get; set; }

        /// <summary>
        /// LastMethodID is a nullable nvarchar(500) string, not a number. The property is spelled
        /// with ID, while the column is last_method_id.
        /// </summary>
        [SugarColumn(ColumnName="last_method_id", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string LastMethodID { get; set; }

        [SugarColumn(ColumnName="ceph_visible_sets")]
        public int CephVisibleSets { get; set; }

        [SugarColumn(ColumnName="zoom_form_visible")]
        public bool ZoomFormVisible { get; set; }

        /// <summary>
        /// ControlPanelPosition and ImagePreProcessMethod are ints, and this class does not define
        /// what each number means.
        /// </summary>
        [SugarColumn(ColumnName="control_panel_position")]
        public int ControlPanelPosition { get; set; }

        [SugarColumn(ColumnName="crosssection_interval")]
        public float CrosssectionInterval { get; set; }

        [SugarColumn(ColumnName="auto_calculate_neural_tube")]
        public bool AutoCalculateNeuralTube { get; set; }

        [SugarColumn(ColumnName="image_pre_process_method")]
        public int ImagePreProcessMethod { get; set; }

        [SugarColumn(ColumnName="panorama_sharp")]
        public int PanoramaSharp { get; set; }

        [SugarColumn(ColumnName="sharp3d")]
        public int Sharp3D { get; set; }

        [SugarColumn(ColumnName="tmj_width")]
        public float TMJWidth { get; set; }

        /// <summary>
        /// Row and column counts come in pairs for two layouts. Each pair is stored as two separate
        /// int columns, and nothing here ties them together.
        /// </summary>
        [SugarColumn(ColumnName="tmj_layout_row")]
        public int TMJLayoutRow { get; set; }

        [SugarColumn(ColumnName="tmj_layout_column")]
        public int TMJLayoutColumn { get; set; }

        [SugarColumn(ColumnName="implant_layout_row")]
        public int ImplantLayoutRow { get; set; }

        [SugarColumn(ColumnName="implant_layout_column")]
        public int ImplantLayoutColumn { get; set; }

        /// <summary>
        /// Like the color columns, the curve templates are free text capped at nvarchar(500).
        /// </summary>
        [SugarColumn(ColumnName="curve_templates", IsNullable = true , ColumnDataType = " nvarchar(500) ")]
        public string CurveTemplates { get; set; }

        /// <summary>
        /// These distances are ints, like the min distance settings above.
        /// </summary>
        [SugarColumn(ColumnName="distance_between_implants")]
        public int DistanceBetweenImplants { get; set; }

        [SugarColumn(ColumnName="distance_implant_to_nerve")]
        public int DistanceImplantToNerve { get; set; }

        /// <summary>
        /// The columns allow null, but the properties are plain DateTime, so an object that never
        /// sets them holds DateTime.MinValue. The other tables use DateTime? for these columns.
        /// </summary>
        [SugarColumn(ColumnName="createtime", IsNullable = true)]
        public DateTime CreateTime { get; set; }

        [SugarColumn(ColumnName="updatetime", IsNullable = true)]
        public DateTime UpdateTime { get; set; }

        [SugarColumn(ColumnName="create_user_id", IsNullable = true , ColumnDataType = " char(60) ")]
        public string CreateUserId { get; set; }

        [SugarColumn(ColumnName="update_user_id", IsNullable = true , ColumnDataType = " char(60) ")]
        public string UpdateUserId { get; set; }

        /// <summary>
        /// IsDelete is an int? here but a non-nullable int in file_library.
        /// </summary>
        [SugarColumn(ColumnName="is_delete", IsNullable = true)]
        public int? IsDelete { get; set; }

    }
}
