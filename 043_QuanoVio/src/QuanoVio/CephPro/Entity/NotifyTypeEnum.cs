/*
 * Notification kinds; the first three are implicitly 0 to 2, and Alert is another name for
 * AlertMessage.
 */
namespace QuanoVio.CephPro.Entity
{
    public enum NotifyTypeEnum
    {
        MessageBox,
        AlertMessage,
        AlertWithClick,
        Alert = AlertMessage,
        CloudConsole = 3,
        CloudMessage = 4,
    }
}
