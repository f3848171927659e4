namespace QuanoVio.Interface.DataType.ScsDpc
{
    /// <summary>
    /// Scan types of the devices. The digits in a name give the field of view, which DicomUtils
    /// matches against a series' size. CTScan and IonRange bound the modes that LVData2DcmHelper
    /// writes as PX or DX; the types below CTScan are written as CT.
    /// </summary>
    public enum GeneralScanType
    {
        None = 0,
        ST_UNKNOW = None,
        ScsDxCustom201 = 1,
        ScsPqCustom101 = 2,
        ScsPqCustom101615 = 3,
        S700T501 = 4,
        CephLateral = 5,
        CTScan = 100,
        PETScan,
        PETMask,
        DualEnergyScanBase,
        IonRange
    }
}
