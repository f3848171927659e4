namespace QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm
{
    /// <summary>
    /// The asking doctor's question list (unanswered and answered): the same paged tiles as the
    /// expert's list, which it is, fed with the doctor's own questions by CloudDiagnosisControl.
    /// </summary>
    public class DiagnosisListControl : ExpertViewListControl
    {
    }
}
