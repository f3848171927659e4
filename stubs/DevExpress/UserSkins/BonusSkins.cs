// Stands in for the DevExpress library (DevExpress.BonusSkins): registering the bonus skins. Skins
// are not drawn here (see UserLookAndFeel), so there is nothing to register.
namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register() { }
    }
}
