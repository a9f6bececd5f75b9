using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

namespace Calletro.Valleno.DLL
{
	/// <summary>
	/// Holds the action list that AKMatrix plays: its separators, its length and the entry the run
	/// is on. It listens to the controls of the Event entries and reports each step the user takes
	/// against the current entry.
	/// </summary>
	internal class AK_ActionsRefactor
	{
		/// <summary>
		/// The members must stay in the same order as AKMatrix.UserEvent, which is cast from this.
		/// </summary>
		internal enum UserEvent { CurrentAction, NextEvent, EventAfterNextEvent }
		internal delegate void EventHappend(UserEvent userEvent, int eventSN);
		internal event EventHappend onEventHappend;

		private ActionDetails[] myActionDetails;
		private SeparatorDetails[] mySeparatorDetails;
		private int currentSN = 0;

		internal AK_ActionsRefactor(ActionDetails[] myActionDetails)
		{
			this.myActionDetails = myActionDetails;
			ArrayList mySeparators = new ArrayList();
			for (int i = 0; i < myActionDetails.Length; i++)
			{
				if (myActionDetails[i].GetActionType == ActionType.Separator)
					mySeparators.Add(new SeparatorDetails(myActionDetails[i].GetSeparator, myActionDetails[i].GetSN));
				else if (myActionDetails[i].GetActionType == ActionType.Event && FirstEntryFor(myActionDetails[i].GetGoToControl, myActionDetails[i].GetEventType, 0) == i)
					// One listener for each control and event, however many entries wait for it.
					new EventListener(this, myActionDetails[i].GetGoToControl, myActionDetails[i].GetEventType);
			}
			mySeparatorDetails = (SeparatorDetails[])mySeparators.ToArray(typeof(SeparatorDetails));
		}

		internal ActionDetails[] GetActionDetails
		{ get { return myActionDetails; } }

		internal SeparatorDetails[] GetSeparatorDetails
		{ get { return mySeparatorDetails; } }

		internal int GetSNLength
		{ get { return myActionDetails.Length; } }

		/// <summary>
		/// The entry the run is on; user steps are judged against it.
		/// </summary>
		internal void SetCurrentSN(int currentSN)
		{
			this.currentSN = currentSN;
		}

		/// <summary>
		/// The entry after index, or 0 where there is none.
		/// </summary>
		internal int GetNextIndex(int index, int length)
		{
			if (index + 1 < length) return index + 1;
			return 0;
		}

		/// <summary>
		/// The index of the first Event entry from startFrom on that waits for this event of this
		/// control, or -1 where there is none.
		/// </summary>
		private int FirstEntryFor(Control myControl, EventType myEventType, int startFrom)
		{
			for (int i = startFrom; i < myActionDetails.Length; i++)
				if (myActionDetails[i].GetActionType == ActionType.Event && myActionDetails[i].GetGoToControl == myControl && myActionDetails[i].GetEventType == myEventType)
					return i;
			return -1;
		}

		/// <summary>
		/// Reports the first entry at or after the current one that waits for this event of this
		/// control: CurrentAction where it is the current entry, NextEvent where it is the first
		/// Event entry from the current one on, EventAfterNextEvent where it is a later one. Steps
		/// that match only earlier entries are not reported.
		/// </summary>
		private void UserDid(Control myControl, EventType myEventType)
		{
			int eventIndex = FirstEntryFor(myControl, myEventType, currentSN);
			if (eventIndex < 0) return;
			int nextEvent = currentSN;
			while (myActionDetails[nextEvent].GetActionType != ActionType.Event) nextEvent++;

			UserEvent myUserEvent;
			if (eventIndex == currentSN) myUserEvent = UserEvent.CurrentAction;
			else if (eventIndex == nextEvent) myUserEvent = UserEvent.NextEvent;
			else myUserEvent = UserEvent.EventAfterNextEvent;
			if (onEventHappend != null) onEventHappend(myUserEvent, myActionDetails[eventIndex].GetSN);
		}

		/// <summary>
		/// Hears one event of one control. The EventType names are the Control event names, and
		/// every handler type of these events takes an EventArgs, so one method serves them all.
		/// </summary>
		private class EventListener
		{
			private AK_ActionsRefactor myRefactor;
			private Control myControl;
			private EventType myEventType;

			internal EventListener(AK_ActionsRefactor myRefactor, Control myControl, EventType myEventType)
			{
				this.myRefactor = myRefactor;
				this.myControl = myControl;
				this.myEventType = myEventType;
				EventInfo myEvent = typeof(Control).GetEvent(myEventType.ToString());
				MethodInfo myHandler = typeof(EventListener).GetMethod("Happened", BindingFlags.NonPublic | BindingFlags.Instance);
				myEvent.AddEventHandler(myControl, Delegate.CreateDelegate(myEvent.EventHandlerType, this, myHandler));
			}

			private void Happened(object sender, EventArgs e)
			{
				myRefactor.UserDid(myControl, myEventType);
			}
		}
	}
}
