/*
 * Bit flags for what a view shows, combined with OR into one int, each Is* method testing a single
 * bit with AND. For example Visible_Point | Visible_FH is 0x5, so IsPointVisible and IsFHVisible
 * return true and IsItemVisible returns false. Visible_NULL is 0, so every test on it returns
 * false.
 */
namespace QuanoVio.IPRS.CephPro2DContainer.Base
{
    public class VisibleState
    {
        /// <summary>
        /// Each flag is a distinct power of two so no two overlap; a new flag needs the next free
        /// bit, 0x00000400.
        /// </summary>
        public const int Visible_NULL = 0x00000000;        // 不显示
        public const int Visible_Point = 0x00000001;       // 显示点
        public const int Visible_PointName = 0x00000002;   // 显示点名
        public const int Visible_FH = 0x00000004;          // 显示FH平面
        public const int Visible_Item = 0x00000008;       // 显示检测项
        public const int Visible_Profile = 0x00000010;     // 显示软组织
        public const int Visible_ToothFill = 0x00000020;      // 显示牙齿
        public const int Visible_BasicInfo = 0x00000040;     // 显示图题信息
        public const int Visible_OtherPhase = 0x00000080;   // 显示辅图
        public const int Visible_XrayImage = 0x00000100;    //显示X光图
        public const int Visible_ResultForm = 0x00000200;  //显示数据表格
        /// <summary>
        /// 是否有点可见
        /// </summary>
        public static bool IsPointVisible(int type)
        {
            // Masks out all other bits so a combined value still tests true when this bit is set.
            return (type & Visible_Point) == Visible_Point;
        }
        public static bool IsPointNameVisible(int type)
        {
            return (type & Visible_PointName) == Visible_PointName;
        }
        public static bool IsFHVisible(int type)
        {
            return (type & Visible_FH) == Visible_FH;
        }
        public static bool IsItemVisible(int type)
        {
            return (type & Visible_Item) == Visible_Item;
        }
        public static bool IsProfileVisible(int type)
        {
            return (type & Visible_Profile) == Visible_Profile;
        }
        public static bool IsToothFill(int type)
        {
            return (type & Visible_ToothFill) == Visible_ToothFill;
        }
        public static bool IsBasicInfoVisible(int type)
        {
            return (type & Visible_BasicInfo) == Visible_BasicInfo;
        }
        public static bool IsOtherPhaseVisible(int type)
        {
            return (type & Visible_OtherPhase) == Visible_OtherPhase;
        }
        public static bool IsXrayVisible(int type)
        {
            return (type & Visible_XrayImage) == Visible_XrayImage;
        }
        public static bool IsResultFormVisible(int type)
        {
            return (type & Visible_ResultForm) == Visible_ResultForm;
        }
    }
}
