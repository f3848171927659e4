/*
 * Seven directory levels counted from zero, so a value is its depth minus one (LevelThree is 2).
 * Each level has a Chinese display name in its Description.
 */
using System.ComponentModel;

namespace QuanoVio.CephPro.Entity.FileRule
{
    public enum MenuLevelEnum
    {
        [Description("一级目录")]
        LevelOne = 0,

        [Description("二级目录")]
        LevelTwo = 1,
        [Description("三级目录")]
        LevelThree = 2,
        [Description("四级目录")]
        LevelFour = 3,
        [Description("五级目录")]
        LevelFive = 4,
        [Description("六级目录")]
        LevelSix =5,
        [Description("七级目录")]
        LevelSeven =6,
    }
}
