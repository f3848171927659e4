/*
 * Pairs one patient id with a list of file ids; FileIds stays null until assigned.
 */
using System.Collections.Generic;

namespace QuanoVio.CephPro.EntityDTO
{
  public   class MustSyncPatientBusinessInfoDTO
    {
      public string PatientId { get; set; }

        public List<string> FileIds { get; set; } 

    }
}
