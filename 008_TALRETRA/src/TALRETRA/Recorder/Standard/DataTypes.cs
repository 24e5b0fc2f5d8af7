using System;
using System.Xml.Serialization;

namespace TALRETRA.Recorder.Standard
{
	/// <summary>
	/// MacroMouseEventType - Type for MacroMouseEventArgs argument.
	/// </summary>
	[Serializable]
	public enum MacroMouseEventType
	{
		/// <summary>
		/// Mouse Move type.
		/// </summary>
		[XmlEnum(Name = "EMM")]
		MouseMove,
		/// <summary>
		/// Mouse Down type.
		/// </summary>
		[XmlEnum(Name = "EMD")]
		MouseDown,
		/// <summary>
		/// Mouse Up type.
		/// </summary>
		[XmlEnum(Name = "EMU")]
		MouseUp,
		/// <summary>
		/// Mouse Wheel type.
		/// </summary>
		[XmlEnum(Name = "EMW")]
		MouseWheel,
		/// <summary>
		/// Mouse Click type.
		/// </summary>
		[XmlEnum(Name = "EMC")]
		MouseClick,
		/// <summary>
		/// Mouse DoubleClick type.
		/// </summary>
		[XmlEnum(Name = "EMDO")]
		MouseDouble,
		/// <summary>
		/// Key Down type.
		/// </summary>
		[XmlEnum(Name = "EKD")]
		KeyDown,
		/// <summary>
		/// Key Up type.
		/// </summary>
		[XmlEnum(Name = "EKU")]
		KeyUp,
		/// <summary>
		/// None.
		/// </summary>
		[XmlEnum(Name = "EN")]
		None
	}

	public enum SetWindowPosFlags : uint
	{
		SWP_ASYNCWINDOWPOS = 0x4000,
		SWP_DEFERERASE = 0x2000,
		SWP_DRAWFRAME = 0x0020,
		SWP_FRAMECHANGED = 0x0020,
		SWP_HIDEWINDOW = 0x0080,
		SWP_NOACTIVATE = 0x0010,
		SWP_NOCOPYBITS = 0x0100,
		SWP_NOMOVE = 0x0002,
		SWP_NOOWNERZORDER = 0x200,
		SWP_NOREDRAW = 0x0008,
		SWP_NOREPOSITION = 0x200,
		SWP_NOSENDCHANGING = 0x0400,
		SWP_NOSIZE = 0x0001,
		SWP_NOZORDER = 0x0004,
		SWP_SHOWWINDOW = 0x0040
	}
}
