/*
 * Holds a patient's id, code, name and visit time; when unset, Visittime is DateTime.MinValue
 * because DateTime is a value type.
 */
using System;

namespace QuanoVio.CephPro.EntityDTO
{
  public   class PatientSimpleInfoDTO
    {
      public string Id { get; set; }

        public string Code { get; set; }

      public string PatientName { get; set; }

      public DateTime Visittime { get; set; }
    }
}
