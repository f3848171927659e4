/*
 * Converts a PowerPoint file to PDF through Office automation. The constructor starts PowerPoint
 * and opens the file without a window, and SaveAsPdf then closes the file and quits PowerPoint, so
 * each instance converts once.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;

namespace QuanoVio.CephPro.PatientDataControl
{
    public class OfficePresentation
    {
        Microsoft.Office.Interop.PowerPoint.Application powerPoint;
        Presentation presentation;

        ~OfficePresentation()
        {
            powerPoint = null;
            presentation = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }


        public OfficePresentation(string pptPath)
        {
            powerPoint = new Microsoft.Office.Interop.PowerPoint.Application();
            presentation = powerPoint.Presentations.Open(pptPath, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoFalse);
        }

        /// <summary>
        /// An existing file at filename is deleted first, and TrueType fonts are embedded in the
        /// PDF.
        /// </summary>
        public void SaveAsPdf(string filename)
        {
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }
            presentation.SaveAs(filename, Microsoft.Office.Interop.PowerPoint.PpSaveAsFileType.ppSaveAsPDF, MsoTriState.msoTrue);
            presentation.Close();

            powerPoint.Quit();
        }
    }
}
