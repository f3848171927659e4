using QuanoVio.CephPro.UserCenter.UserAccount;

namespace QuanoVio.CephPro.CloudDiagnosis
{
    /// <summary>
    /// The registration's agreements: 0 the user agreement, 1 the privacy policy. The user
    /// center's protocol window, which numbers them 1 and 2.
    /// </summary>
    public class FrmRegistrationProtocol : FrmNexProtocol
    {
        public FrmRegistrationProtocol(int protocolType) : base(protocolType + 1)
        {
        }
    }
}
