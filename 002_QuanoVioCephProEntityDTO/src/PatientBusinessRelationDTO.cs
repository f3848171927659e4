using System.Collections.Generic;

namespace QuanoVio.CephPro.EntityDTO
{
  public  class PatientBusinessRelationDTO
    {
      /// <summary>
      /// Groups every record id tied to this patient; each list may be null or empty.
      /// </summary>
      public string PatientId { get; set; }
      /// <summary>
      /// 治疗期Id
      /// </summary>
      public List<string> StageIds { get; set; }

      /// <summary>
      /// 治疗期文件Id
      /// </summary>
      public List<string> StageFileIds { get; set; } 

        /// <summary>
        /// 病人的标记id
        /// </summary>
        public List<string> PatientTagIds { get; set; } 

        /// <summary>
        /// 病人文件Id
        /// </summary>
        public List<string> PatientFileIds { get; set; } 

        /// <summary>
        /// 图片信息id
        /// </summary>
        public List<string> FileInfoIds { get; set; }

        /// <summary>
        /// 文件详细信息Id
        /// </summary>
        public List<string> FileDetailInfoIds { get; set; } 

        /// <summary>
        /// 测量数据等其他扩展信息id
        /// </summary>
        public List<string> FileIpsExpansionIds { get; set; } 
       

    }
}
