/*
 * Request holding a machine code and a list of patient id strings; it does not extend BaseRequest.
 */
using System;
using System.Collections.Generic;

namespace QuanoVio.CephPro.Entity.Web
{
    [Serializable]
    public class UpdateTimeRequest
    {
        public String MachineCode { get; set; }
        public List<String> PatientIdList { get; set; }
    }
}
