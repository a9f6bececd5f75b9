/*
 * Public enum of five action kinds, numbered 0 (Message) through 4 (Separator).
 */
namespace Calletro.Valleno.DLL
{
	public enum ActionType
	{	
		Message, GoTo, Event, Animation, Separator
	}
}
