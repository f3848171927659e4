/*
 * Holds four string identifiers, for login account, patient, stage and file, each null unless set.
 */
namespace QuanoVio.CephNex.EntityVO.UserDefine
{
    public class UrlInputParaVO
    {
        //
        // 摘要:
        //     用户登录账号
        public string LogInNo { get; set; }

        //
        // 摘要:
        //     病人Id
        public string PatientId { get; set; }

        //
        // 摘要:
        //     阶段Id
        public string StageId { get; set; }

        //
        // 摘要:
        //     文件Id
        public string FileId { get; set; }
    }
}
