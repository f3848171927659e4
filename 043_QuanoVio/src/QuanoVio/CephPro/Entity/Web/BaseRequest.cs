/*
 * Request envelope holding a machine code and an untyped Data payload.
 */
using System;

namespace QuanoVio.CephPro.Entity.Web
{
    [Serializable]
    public class BaseRequest
    {
        public string MachineCode { get; set; }
        public Object Data { get; set; }
    }
}
