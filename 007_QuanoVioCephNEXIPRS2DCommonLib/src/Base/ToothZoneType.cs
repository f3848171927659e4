namespace QuanoVio.CephNEX.IPRS2D.CommonLib.Base
{
    /// <summary>
    /// Only the first four values have point lists in ToothKeyPointDict, and NoClosedType has none.
    /// </summary>
    public enum ToothZoneType
    { 
        /// <summary>
        /// 上前牙
        /// </summary>
        UpperCanine=0,
        /// <summary>
        /// 下前牙
        /// </summary>
        LowwerCanine=1,
        /// <summary>
        /// 上后牙
        /// </summary>
        UpperBacktooth=2,
        /// <summary>
        /// 下后牙
        /// </summary>
        LowerBacktooth=3,
        /// <summary>
        /// 非闭合牙列区
        /// </summary>
        NoClosedType =4,
        UP_CANINE = UpperCanine,
        LowerCanine = LowwerCanine,
        UP_BACK_T = UpperBacktooth,
        LowerBackTooth = LowerBacktooth,
        plate = 5,
        maxillary,
        mandibular
    }
}
