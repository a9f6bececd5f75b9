/*
 * Internal enum of four icon states, implicitly numbered 0 (Stop) to 3 (Error).
 */
using System;

namespace Calletro.Valleno.DLL.AK_RemoteControl
{
	internal enum IconType
	{
		Stop,
		Ready,
		Action,
		Error,
	}
}
