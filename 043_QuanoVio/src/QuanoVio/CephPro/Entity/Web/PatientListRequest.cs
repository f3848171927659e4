/*
 * Request holding a machine code and a SearchParameter filter; it does not extend BaseRequest but
 * has its shape with a typed Data.
 */
using QuanoVio.CephPro.Entity.PatientManage;
using System;

namespace QuanoVio.CephPro.Entity.Web
{
    [Serializable]
    public class PatientListRequest
    {
        public String MachineCode { get; set; }
        public SearchParameter Data { get; set; }
    }
}
