// Stands in for the DevExpress Office library (DevExpress.Office.Utils), which no registry serves:
// unit conversion to document units (1/300 inch), the unit of the rich edit Document API.
namespace DevExpress.Office.Utils
{
    public static class Units
    {
        public static float InchesToDocumentsF(float value) => value * 300f;
    }
}
