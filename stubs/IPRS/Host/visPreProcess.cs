// Plain stand-in for the QuanoVio.SmartVPro.IPRS imaging engine (a renderer): its volume
// preprocessing (brightness correction and the like) is not rebuilt; the volume is handed on as
// loaded. Compiled into the program, as it takes the program's PreProcessMethodEnum.
using System;
using QuanoVio.Interface.DataType.Database;

namespace QuanoVio.SmartVPro.IPRS
{
    public static class visPreProcess
    {
        public static void PreProcess(IPSImageIOArgs args, PreProcessMethodEnum method, Action<double> progress)
        {
            progress?.Invoke(1.0);
        }
    }
}
