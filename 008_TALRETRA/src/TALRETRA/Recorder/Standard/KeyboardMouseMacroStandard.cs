/*
 * Each enum names the fields of one kind of recorded keyboard or mouse step, and every one has
 * Delay.
 */
namespace TALRETRA.Recorder.Standard
{
	// This are the colum names in the xml document.

	public enum KeysXml
	{
		Keystrokes, Wnd, Encrypt, WndInd, ImgInd, Text, PlayMode, Delay, TotalKeys
	}

	public enum MouseMoveXml
	{
		MouseMove, X1, Y1, X2, Y2, MouseMoves, Delay
	}
	public enum MouseClickXml
	{
		MouseClk, Wnd, WndInd, X, Y, Title, BtnType, Event, RelativeTo, Img, ImgInd, Delay, X1, Y1
	}
	public enum MousewheelXml
	{
		MouseScroll, Scroll, Iterations, MouseWheels, Delay
	}

	public enum MouseEventXml
	{
		/// <summary>
		/// Its first three members reuse the names of the three mouse enums above.
		/// </summary>
		MouseClickXml, MousewheelXml, MouseMoveXml, Delay
	}
}
