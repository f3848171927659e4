/*
 * Event data for transfer progress: a percentage and a status text.
 */
using System;

namespace QuanoVio.CephPro.Entity.PatientManage
{
    public class FileTransferArgs : EventArgs
    {
        public double Percent { get; set; }

        public string Status { get; set; }
    }
}
