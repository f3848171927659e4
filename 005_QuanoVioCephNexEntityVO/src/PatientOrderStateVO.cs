/*
 * Pairs a patient id with a boolean IsExist flag.
 */
namespace QuanoVio.CephNex.EntityVO
{
    public class PatientOrderStateVO
    {
        public string PatientId { get; set; }
        public bool IsExist { get; set; }
    }
}
