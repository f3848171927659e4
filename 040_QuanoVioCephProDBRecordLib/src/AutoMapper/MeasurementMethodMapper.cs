/*
 * AutoMapper profile that maps the measurement-method dataset classes (points, measurement items
 * and methods) to and from their view objects. Most source members carry an Attribute_ prefix, so
 * each map lists its renames explicitly with ForMember. Members that are not listed fall back to
 * same-name matching. ReverseMap on each map registers the view-object-to-dataset direction as
 * well. AutoMapper applies these maps only after this profile has been added to a mapper
 * configuration.
 */
using AutoMapper;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.MethodDataSet;

namespace QuanoVio.CephPro.DBRecordLib.AutoMapper
{
    //测量方法点配置映射
    public class MeasurementMethodMapper : Profile
    {
        public MeasurementMethodMapper()
        {
            // FullName is mapped explicitly even though the names match. The text field is renamed
            // from Describe to Description.
            CreateMap<CephPoint, PointVO>()
                .ForMember(p => p.Name, opt => opt.MapFrom(src => src.Attribute_Name))
                .ForMember(p => p.FullName, opt => opt.MapFrom(src => src.FullName))
                .ForMember(p => p.IsBuildIn, opt => opt.MapFrom(src => src.Attribute_IsBuildIn))
                .ForMember(p => p.HasImage, opt => opt.MapFrom(src => src.Attribute_HasImage))
                .ForMember(p => p.IsCompute, opt => opt.MapFrom(src => src.Attribute_IsCompute))
                .ForMember(p => p.Description, opt => opt.MapFrom(src => src.Describe))
                

                .ReverseMap();

            //标准测量项目
            CreateMap<CephItem, ItemVO>()
               .ForMember(p => p.Name, opt => opt.MapFrom(src => src.Attribute_Name))
                .ForMember(p => p.IsBuildIn, opt => opt.MapFrom(src => src.Attribute_IsBuildIn))
                .ForMember(p => p.MeanT, opt => opt.MapFrom(src => src.Attribute_Mean_T))
                .ForMember(p => p.SdT, opt => opt.MapFrom(src => src.Attribute_SD_T))
                 .ForMember(p => p.Mean, opt => opt.MapFrom(src => src.Attribute_Mean))
                .ForMember(p => p.Sd, opt => opt.MapFrom(src => src.Attribute_SD))

                .ForMember(p => p.MeanTMale, opt => opt.MapFrom(src => src.Attribute_Mean_T_Male))
                .ForMember(p => p.SdTMale, opt => opt.MapFrom(src => src.Attribute_SD_T_Male))
                 .ForMember(p => p.MeanMale, opt => opt.MapFrom(src => src.Attribute_Mean_Male))
                .ForMember(p => p.SdMale, opt => opt.MapFrom(src => src.Attribute_SD_Male))

                .ForMember(p => p.MeanTFemale, opt => opt.MapFrom(src => src.Attribute_Mean_T_Female))
                .ForMember(p => p.SdTFemale, opt => opt.MapFrom(src => src.Attribute_SD_T_Female))
                .ForMember(p => p.MeanFemale, opt => opt.MapFrom(src => src.Attribute_Mean_Female))
                .ForMember(p => p.SdFemale, opt => opt.MapFrom(src => src.Attribute_SD_Female))

                .ForMember(p => p.Reference, opt => opt.MapFrom(src => string.IsNullOrWhiteSpace(src.Attribute_Reference) ? null : src.Attribute_Reference))
                .ForMember(p => p.Description, opt => opt.MapFrom(src => src.Desc))

                .ReverseMap();

            //测量方法
            CreateMap<CephMethod, MethodVO>()
                .ForMember(p => p.Name, opt => opt.MapFrom(src => src.Attribute_Name))
                .ForMember(p => p.IsBuildIn, opt => opt.MapFrom(src => src.Attribute_IsBuildIn))
                .ForMember(p => p.HasParent, opt => opt.MapFrom(src => src.Attribute_HasParent))
                .ForMember(p => p.Description, opt => opt.MapFrom(src => src.Attribute_Desc))
                

                .ReverseMap();
        }
    }
}
