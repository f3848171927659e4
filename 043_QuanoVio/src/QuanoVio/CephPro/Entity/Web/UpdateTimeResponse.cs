/*
 * Response listing PatientUpdateTime entries beside Result and Message; each entry pairs a patient
 * id string with an update time stored as a long.
 */
using System;
using System.Collections.Generic;

namespace QuanoVio.CephPro.Entity.Web
{
    [Serializable]
    public class UpdateTimeResponse : BaseResponse
    {
        public List<PatientUpdateTime> UpdateTimes { get; set; }
    }

    [Serializable]
    public class PatientUpdateTime
    {
        public String ID { get; set; }
        public long UpdateTime { get; set; }
    }
}
