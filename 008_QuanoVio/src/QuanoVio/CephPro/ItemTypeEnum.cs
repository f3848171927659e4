namespace QuanoVio.CephPro
{
    /// <summary>
    /// 导入时同名对象的种类：点、项目、方法
    /// </summary>
    public enum ItemTypeEnum
    {
        Node,
        Item,
        Method
    }
}
