/*
 * Validates the frmAddVariable license through LicenseManager once, in a static constructor,
 * before the form type is first used.
 */
namespace TALRETRA.EditorX.Controller
{
	public partial class frmAddVariable : global::TALRETRA.CustomControls.AAForm
	{
		static frmAddVariable()
		{
			global::System.ComponentModel.LicenseManager.Validate(typeof(global::TALRETRA.EditorX.Controller.frmAddVariable));
		}
	}
}
