namespace Transfer
{
    /// <summary>
    /// 控件所在tab页的类型；其整数值即RampStates.xml根节点下对应状态列表的序号
    /// </summary>
    public enum TabStyle
    {
        ThreeD,
        Null
    }
}
