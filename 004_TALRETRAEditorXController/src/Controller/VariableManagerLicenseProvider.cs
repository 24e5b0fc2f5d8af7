namespace egrsngkkMAjNc3Ef7I1
{
    /// <summary>Licence provider of the variable manager: the dialogs' provider (Licensing.FormLicenseProvider).</summary>
    public class e7025EkJ9eDs5HuX7se : Licensing.FormLicenseProvider
    {
    }
}
