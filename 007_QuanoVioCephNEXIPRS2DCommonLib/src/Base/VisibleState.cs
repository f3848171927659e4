/*
 * Bit flags for which parts of a view are shown, combined with bitwise OR into one int mask. Each
 * Is... helper tests whether its own bit is set in such a mask.
 */
namespace QuanoVio.CephNEX.IPRS2D.CommonLib.Base
{
    public class VisibleState
    {
        /// <summary>
        /// Each flag is a distinct power of two, so flags combine without overlap. Visible_NULL,
        /// being 0, shows nothing, and no helper returns true for it.
        /// </summary>
        public const int Visible_NULL = 0;
        public const int Visible_Point = 1;
        public const int Visible_PointName = 2;
        public const int Visible_FH = 4;
        public const int Visible_Item = 8;
        public const int Visible_Profile = 16;
        public const int Visible_ToothFill = 32;
        public const int Visible_BasicInfo = 64;
        public const int Visible_OtherPhase = 128;
        public const int Visible_XrayImage = 256;
        public const int Visible_ResultForm = 512;

        /// <summary>
        /// Example: mask 5 (Visible_Point | Visible_FH) makes IsPointVisible and IsFHVisible true
        /// and IsPointNameVisible false; unrelated bits never affect a test.
        /// </summary>
        public static bool IsPointVisible(int type) { return ((type & Visible_Point) == Visible_Point); }
        public static bool IsPointNameVisible(int type) { return ((type & Visible_PointName) == Visible_PointName); }
        public static bool IsFHVisible(int type) { return ((type & Visible_FH) == Visible_FH); }
        public static bool IsItemVisible(int type) { return ((type & Visible_Item) == Visible_Item); }
        public static bool IsProfileVisible(int type) { return ((type & Visible_Profile) == Visible_Profile); }
        public static bool IsToothFill(int type) { return ((type & Visible_ToothFill) == Visible_ToothFill); }
        public static bool IsBasicInfoVisible(int type) { return ((type & Visible_BasicInfo) == Visible_BasicInfo); }
        public static bool IsOtherPhaseVisible(int type) { return ((type & Visible_OtherPhase) == Visible_OtherPhase); }
        public static bool IsXrayVisible(int type) { return ((type & Visible_XrayImage) == Visible_XrayImage); }
        public static bool IsResultFormVisible(int type) { return ((type & Visible_ResultForm) == Visible_ResultForm); }
    }
}
