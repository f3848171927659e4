using System.Drawing;

namespace QuanoVio.CephPro.PatientDataControl.UserManage
{
    /// <summary>
    /// A row of the role list: the role's id and name, and the delete icon of its last column.
    /// </summary>
    public class DisplayRole
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public Image Icon { get; set; }
    }
}
