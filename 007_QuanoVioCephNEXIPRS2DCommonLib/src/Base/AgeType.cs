namespace QuanoVio.CephNEX.IPRS2D.CommonLib.Base
{
    /// <summary>
    /// Dentition stage, numbered from 0.
    /// </summary>
    public enum AgeType
    {
        /// <summary>
        /// 乳牙期
        /// </summary>
        MixedDentition = 0,        
        /// <summary>
        /// 恒牙期
        /// </summary>
        PermanentDentition,
    }
}
