/// <summary>
/// Empty internal class declaration with no fields, properties or methods.
/// </summary>
internal class ILLicenseModule
{
}
