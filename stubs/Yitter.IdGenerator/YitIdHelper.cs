// Stands in for Yitter.IdGenerator's YitIdHelper: snowflake ids, unique and increasing in a process.
// An id is the milliseconds since 2020-01-01 UTC, then 6 bits of worker, then 12 bits of sequence.
using System;

namespace Yitter.IdGenerator
{
    public static class YitIdHelper
    {
        private const int WorkerBits = 6;
        private const int SequenceBits = 12;
        private static readonly DateTime BaseTime = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private static readonly object Sync = new object();
        private static IdGeneratorOptions options = new IdGeneratorOptions();
        private static long lastId;

        public static void SetIdGenerator(IdGeneratorOptions options)
        {
            lock (Sync)
            {
                YitIdHelper.options = options;
            }
        }

        public static long NextId()
        {
            lock (Sync)
            {
                long millis = (long)(DateTime.UtcNow - BaseTime).TotalMilliseconds;
                long worker = options.WorkerId & ((1 << WorkerBits) - 1);
                long id = (millis << (WorkerBits + SequenceBits)) | (worker << SequenceBits);
                // Within one millisecond (or if the clock goes back) the last id is counted on.
                if (id <= lastId)
                {
                    id = lastId + 1;
                }
                lastId = id;
                return id;
            }
        }
    }
}
