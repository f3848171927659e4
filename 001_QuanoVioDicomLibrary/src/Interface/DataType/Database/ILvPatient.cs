using QuanoVio.CephNex.Common.Enumeration;

namespace QuanoVio.Interface.DataType.Database
{
    /// <summary>
    /// The patient a data item belongs to.
    /// </summary>
    public interface ILvPatient
    {
        string Name { get; }
        string Uid { get; }
        PatientGender Gender { get; }
    }
}
