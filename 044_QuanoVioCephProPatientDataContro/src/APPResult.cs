namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// The result texts of the algorithm services' answers (BaseResponse.Result).
    /// </summary>
    public static class APPResult
    {
        public const string success = "success";
    }
}
