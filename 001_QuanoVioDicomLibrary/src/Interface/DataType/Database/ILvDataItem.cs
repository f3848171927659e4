using System;
using QuanoVio.Interface.DataType.ScsDpc;

namespace QuanoVio.Interface.DataType.Database
{
    /// <summary>
    /// A stored scan: when and how it was taken, and whose it is.
    /// </summary>
    public interface ILvDataItem
    {
        DateTime CreateTime { get; }
        GeneralScanType? ScanType { get; }
        string AccessionNO { get; }
        float Current { get; }
        float Voltage { get; }
        ILvPatient RefPatient { get; }
    }
}
