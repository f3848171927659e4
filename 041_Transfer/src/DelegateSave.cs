namespace Transfer
{
    /// <summary>
    /// 保存窗体确认保存时传出状态名称的委托
    /// </summary>
    /// <param name="stateName">要保存的状态名称</param>
    public delegate void DelegateSave(string stateName);
}
