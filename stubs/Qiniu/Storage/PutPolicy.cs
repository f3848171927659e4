// Stands in for the Qiniu SDK's PutPolicy and PutExtra (object storage, not served): what an
// upload token allows, and an upload's options.
using System;
using Newtonsoft.Json;

namespace Qiniu.Storage
{
    public class PutPolicy
    {
        /// <summary>"bucket" or "bucket:key".</summary>
        [JsonProperty("scope")]
        public string Scope { get; set; }

        /// <summary>Unix time in seconds after which the token is refused.</summary>
        [JsonProperty("deadline")]
        public long Deadline { get; set; }

        public void SetExpires(int expireInSeconds)
        {
            Deadline = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + expireInSeconds;
        }

        public string ToJsonString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }

    public class PutExtra
    {
        /// <summary>The file that records an unfinished upload, so that a later try resumes it.</summary>
        public string ResumeRecordFile { get; set; }

        public string Version { get; set; }
    }
}
