namespace QuanoVio.Interface.DataType.Database
{
    /// <summary>
    /// 界面语言：简体中文、繁体中文、英文。
    /// 各版本代码用不同的名称称呼同一种语言，同一语言的名称取同一个值；
    /// 配置文件 CultureLanguage 中可写其中任意一个名称。
    /// </summary>
    public enum CultureLanguageEnum
    {
        /// <summary>
        /// 简体中文
        /// </summary>
        Chinese = 0,
        SimplifiedChinese = Chinese,
        ZH_CN = Chinese,
        zhCn = Chinese,
        Chs = Chinese,
        SC = Chinese,
        Simple = Chinese,

        /// <summary>
        /// 繁体中文
        /// </summary>
        Big5 = 1,
        ZH_HANT = Big5,
        zhTw = Big5,
        Cht = Big5,
        TC = Big5,
        Traditional = Big5,
        Traditional_Chinese = Big5,

        /// <summary>
        /// 英文
        /// </summary>
        English = 2,
        En = English,
        EN = English,
        ENG = English,
        EnUS = English,
        en_US = English,
    }
}
