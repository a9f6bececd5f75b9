/*
 * Public enum of twenty-one control event kinds, implicitly numbered 0 (Click) through 20
 * (TextChanged).
 */
namespace Calletro.Valleno.DLL
{
	public enum EventType
	{
		Click,
		DoubleClick,
		DragDrop,
		DragEnter,
		DragLeave,
		DragOver,
		Enter,
		GiveFeedback,
		KeyDown,
		KeyPress,
		KeyUp,
		LostFocus,
		MouseDown,
		MouseEnter,
		MouseHover,
		MouseLeave,
		MouseMove,
		MouseUp,
		MouseWheel,
		QueryContinueDrag,
		TextChanged,
	}
}
