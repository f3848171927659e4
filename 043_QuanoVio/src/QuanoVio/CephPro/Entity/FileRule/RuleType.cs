/*
 * Bit flags for the fields a file rule uses, which combine by OR into one int mask, plus static
 * tests that each report whether one flag's bit is set in a given mask.
 */
namespace QuanoVio.CephPro.Entity.FileRule
{
    public class RuleType
    {
        public const int RULE_AGE = 8;
        public const int RULE_BIRTH = 0x10;
        public const int RULE_GENDER = 0x20;
        public const int RULE_ID = 1;
        public const int RULE_NAME = 2;
        /// <summary>
        /// RULE_NULL sets no bit, so a mask of 0 makes every test below return false.
        /// </summary>
        public const int RULE_NULL = 0;
        public const int RULE_RECORD = 4;
        public const int RULE_RECORDTIME = 0x40;

        public static bool IsSupportAge(int type)
        {
            // A mask of 0x0A (RULE_NAME | RULE_AGE) makes this test and IsSupportName true, and
            // all the other tests false.
            return ((type & RULE_AGE) == RULE_AGE);
        }

        public static bool IsSupportBirth(int type)
        {
            return ((type & RULE_BIRTH) == RULE_BIRTH);
        }

        public static bool IsSupportGender(int type)
        {
            return ((type & RULE_GENDER) == RULE_GENDER);
        }

        public static bool IsSupportID(int type)
        {
            return ((type & RULE_ID) == RULE_ID);
        }

        public static bool IsSupportName(int type)
        {
            return ((type & RULE_NAME) == RULE_NAME);
        }

        public static bool IsSupportRecord(int type)
        {
            return ((type & RULE_RECORD) == RULE_RECORD);
        }

        public static bool IsSupportRecordTime(int type)
        {
            return ((type & RULE_RECORDTIME) == RULE_RECORDTIME);
        }
    }
}
