/*
 * Extends ItemVO with one settable integer Type property and adds nothing else.
 */
using QuanoVio.CephNex.EntityVO;
using System;

namespace QuanoVio.CephPro.ReporterLib
{
    public class LocalItem:ItemVO
    {
        public int Type { get; set; }
    }
}
