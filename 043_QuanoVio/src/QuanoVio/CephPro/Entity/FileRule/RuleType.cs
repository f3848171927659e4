namespace QuanoVio.CephPro.Entity.FileRule
{
    /// <summary>
    /// Bit flags for the fields a file-naming rule may include; values combine with OR.
    /// </summary>
    public class RuleType
    {
        /// <summary>
        /// Each value is a single bit: 1, 2, 4, 8, 0x10, 0x20, 0x40.
        /// </summary>
        public const int RULE_AGE = 8;
        public const int RULE_BIRTH = 0x10;
        public const int RULE_GENDER = 0x20;
        public const int RULE_ID = 1;
        public const int RULE_NAME = 2;
        /// <summary>
        /// RULE_NULL has no bits, so every IsSupport check returns false for it.
        /// </summary>
        public const int RULE_NULL = 0;
        public const int RULE_RECORD = 4;
        public const int RULE_RECORDTIME = 0x40;

        public static bool IsSupportAge(int type)
        {
            // Example: type 0x0B (ID, name, age) gives true here.
            return ((type & 8) == 8);
        }

        public static bool IsSupportBirth(int type)
        {
            return ((type & 0x10) == 0x10);
        }

        public static bool IsSupportGender(int type)
        {
            return ((type & 0x20) == 0x20);
        }

        public static bool IsSupportID(int type)
        {
            // Each check tests only its own bit, so other bits set do not matter.
            return ((type & 1) == 1);
        }

        public static bool IsSupportName(int type)
        {
            return ((type & 2) == 2);
        }

        public static bool IsSupportRecord(int type)
        {
            return ((type & 4) == 4);
        }

        public static bool IsSupportRecordTime(int type)
        {
            return ((type & 0x40) == 0x40);
        }
    }
}
