/*
 * Power-of-two modifier values combine by OR, e.g. Control|Shift gives 6.
 */
using TALRETRA.CustomControls;

namespace TALRETRA.Main
{
	public partial class frmOptions : AAForm
	{
		public enum KeyModifiers
		{
			None = 0,
			Alt = 1,
			Control = 2,
			Shift = 4,
			Windows = 8
		}
	}
}
