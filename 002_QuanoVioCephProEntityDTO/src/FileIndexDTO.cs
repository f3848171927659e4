/*
 * Plain data holders with no logic: a file record carries its ids, name, path, hash text and
 * integer type code, plus a list of key, name and value tag entries.
 */
using System.Collections.Generic;

namespace QuanoVio.CephPro.EntityDTO
{
  public  class FileIndexDTO
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Expand { get; set; }

        public string Md5 { get; set; }

        public string Path { get; set; }

        public int Type { get; set; }

        /// <summary>
        /// FileTags is never initialized here, so it stays null until a caller assigns a list.
        /// </summary>
        public List<FileTaggingDTO> FileTags { get; set; }
    }

    public class FileTaggingDTO
    {
        public string TagKey { get; set; }

        public string TagName { get; set; }

        public string TagValue { get; set; }
    }

    
}
