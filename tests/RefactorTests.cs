/*
 * Tests AK_ActionsRefactor through its onEventHappend event, whose reports are collected as "kind
 * SN" strings. One test builds an Event entry for every EventType member on a single button and
 * raises each through its protected On method. The other plays a list in which one button waits
 * twice, and checks which entry, if any, each click is reported against.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Windows.Forms;
using NUnit.Framework;

namespace Calletro.Valleno.DLL.Tests
{
	/// <summary>
	/// How AK_ActionsRefactor judges a user's step against the current entry.
	/// </summary>
	[TestFixture]
	public class RefactorTests
	{
		private ArrayList myEvents = new ArrayList();

		private AK_ActionsRefactor Refactor(ActionDetails[] myActionDetails)
		{
			AK_ActionsRefactor myRefactor = new AK_ActionsRefactor(myActionDetails);
			myRefactor.onEventHappend += new AK_ActionsRefactor.EventHappend(myRefactor_onEventHappend);
			return myRefactor;
		}

		private void myRefactor_onEventHappend(AK_ActionsRefactor.UserEvent userEvent, int eventSN)
		{
			myEvents.Add(userEvent + " " + eventSN);
		}

		[Test]
		public void EveryEventTypeMember_IsHeardOnItsControlEvent()
		{
			// SNs restart at 0, so each entry's SN equals its index, which the assert compares
			// with i.
			ActionDetails.SetStaticVariablesToDefault();
			Array myTypes = Enum.GetValues(typeof(EventType));
			ActionDetails[] myActionDetails = new ActionDetails[myTypes.Length];
			Button myButton = new Button();
			for (int i = 0; i < myTypes.Length; i++)
				myActionDetails[i] = new ActionDetails("button", myButton, (EventType)myTypes.GetValue(i));
			// Each entry has a different EventType, so each one is the first for its control and
			// event and gets its own listener.
			AK_ActionsRefactor myRefactor = Refactor(myActionDetails);

			for (int i = 0; i < myTypes.Length; i++)
			{
				myRefactor.SetCurrentSN(i);
				string myName = myTypes.GetValue(i).ToString();
				Type myArgsType = typeof(Control).GetMethod("On" + myName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetParameters()[0].ParameterType;
				// An uninitialized args object of the On method's parameter type works for every
				// event, because Happened reads nothing from it.
				Host.Raise(myButton, myName, (EventArgs)FormatterServices.GetUninitializedObject(myArgsType));
				Assert.AreEqual("CurrentAction " + i, myEvents[myEvents.Count - 1], myName);
			}
		}

		[Test]
		public void AStepCountsOnce_ForTheFirstEntryFromTheCurrentOne_AndNotForEarlierOnes()
		{
			ActionDetails.SetStaticVariablesToDefault();
			Button myButton = new Button();
			Button myOther = new Button();
			AK_ActionsRefactor myRefactor = Refactor(new ActionDetails[] {
				new ActionDetails("Hello", true),
				new ActionDetails("button", myButton, EventType.Click),
				new ActionDetails("Again", true),
				new ActionDetails("button", myButton, EventType.Click),
				new ActionDetails("other", myOther, EventType.Click) });

			// The current SN is 0, a message entry, and the first Event entry from there is 1, so
			// this click reports NextEvent 1.
			Host.Raise(myButton, "Click", EventArgs.Empty);
			// The other button's only entry is 4, beyond the next Event entry 1, so it reports
			// EventAfterNextEvent 4.
			Host.Raise(myOther, "Click", EventArgs.Empty);
			myRefactor.SetCurrentSN(2);
			Host.Raise(myButton, "Click", EventArgs.Empty);
			myRefactor.SetCurrentSN(3);
			Host.Raise(myButton, "Click", EventArgs.Empty);
			myRefactor.SetCurrentSN(4);
			// From SN 4 no entry waits for this button, and entry 3 lies before it, so nothing is
			// reported.
			Host.Raise(myButton, "Click", EventArgs.Empty);

			CollectionAssert.AreEqual(new string[] { "NextEvent 1", "EventAfterNextEvent 4", "NextEvent 3", "CurrentAction 3" }, myEvents);
			// 4 is the last index of five entries, so the next index wraps to 0.
			Assert.AreEqual(0, myRefactor.GetNextIndex(4, myRefactor.GetSNLength));
		}
	}
}
