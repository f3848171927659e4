/*
 * AutoMapper profile that registers two-way maps between CephNex value objects or CephPro data
 * classes and the Online types. Apart from the patient map, the maps rely on AutoMapper's
 * convention of pairing members with the same name. Each ReverseMap call also registers the
 * opposite direction, so callers can convert either way.
 */
using AutoMapper;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.Online;

namespace QuanoVio.CephPro.DBRecordLib.AutoMapper
{
    public class CephProMapper : Profile
    {
        public CephProMapper()
        {
            //CephNex.EntityVO
            CreateMap<PatientVO, OnlinePatient>()
                .ForMember(d => d.Name, o => o.MapFrom(s => s.PatientName))
                .ForMember(d => d.Gender, o => o.MapFrom(s => s.GenderStr))
                .ForMember(d => d.Birth, o => o.MapFrom(s => s.Birthday ?? default(System.DateTime)))
                .ForMember(d => d.Phone, o => o.MapFrom(s => s.Tel))
                .ReverseMap();
            CreateMap<FileInfoVO, OnlineImage>()
                .ReverseMap();


            //CephPro.Entity.Online
            CreateMap<CephPatientData, OnlinePatient>()
                .ReverseMap();
            CreateMap<CephQuestionData, OnlineQuestion>()
                .ReverseMap();
            CreateMap<CephImageData, OnlineImage>()
                .ReverseMap();
            CreateMap<CephReplyData, OnlineReply>()
                .ReverseMap();
            CreateMap<CephReplyImageData, OnlineReplyImage>()
                .ReverseMap();
            CreateMap<CephUserData, OnlineUser>()
                .ReverseMap();

            CreateMap<CephQuestionDisplay, OnlineQuestionDisplay>()
                .ReverseMap();

            // FileInfoVO also maps to OnlineImage above, so the destination type chosen at the
            // call decides which map runs.
            CreateMap<FileInfoVO, QRImage>()
                .ReverseMap();

        }
    }
}
