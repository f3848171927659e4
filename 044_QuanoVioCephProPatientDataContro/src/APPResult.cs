namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// The Result texts of the algorithm services' answers (CephResponse.Result).
    /// </summary>
    public static class APPResult
    {
        public const string success = "success";
    }
}
