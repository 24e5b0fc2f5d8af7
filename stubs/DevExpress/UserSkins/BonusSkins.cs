// Stands in for DevExpress.UserSkins.BonusSkins (DevExpress WinForms, served by no registry here): AAForm
// registers this class's assembly with SkinManager.
namespace DevExpress.UserSkins
{
    public class BonusSkins
    {
        public string[] SkinInfo1 { get { return new[] { "KB Office 2013", "kboffice2013." }; } }
    }
}
