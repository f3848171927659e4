/*
 * Response with a list of PatientVO entries and TotalPatient, an int count held apart from the
 * list.
 */
using QuanoVio.CephNex.EntityVO;
using System;
using System.Collections.Generic;

namespace QuanoVio.CephPro.Entity.Web
{
    [Serializable]
    public class PatientListResponse : BaseResponse
    {
        public int TotalPatient { get; set; }
        public List<PatientVO> PatientList { get; set; }
    }
}
