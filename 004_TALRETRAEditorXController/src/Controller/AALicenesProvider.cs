namespace TALRETRA.EditorX.Controller
{
    /// <summary>Licence provider of the date-format dialog: the dialogs' provider (Licensing.FormLicenseProvider).</summary>
    public class AALicenesProvider : Licensing.FormLicenseProvider
    {
    }
}
