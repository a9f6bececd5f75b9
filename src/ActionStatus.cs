/*
 * Internal three-state enum: Action is 0, Pause 1, Stop 2.
 */
using System;

namespace Calletro.Valleno.DLL
{
	internal enum ActionStatus
	{
		Action,
		Pause,
		Stop,
	}
}
