using System.Drawing;
using QuanoVio.CephNex.EntityVO;

namespace QuanoVio.CephPro.PatientDataControl.UserManage
{
    /// <summary>
    /// A row of the user list: the user (its properties copied in by ObjectAssignment, its role
    /// shown as RefRole.Name) and the delete icon of its last column.
    /// </summary>
    public class DisplayUser : UsersVO
    {
        public Image Icon { get; set; }
    }
}
