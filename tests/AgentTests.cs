/*
 * Checks AK_Agent after its private character field has been set to null by reflection. With no
 * character, Action, Pause and Stop must still raise the run, action, pause and stop events, in
 * that order.
 */
using System;
using System.Collections;
using System.Reflection;
using NUnit.Framework;

namespace Calletro.Valleno.DLL.Tests
{
	/// <summary>
	/// AK_Agent as AK_Initialization leaves it when the character fails to load: no character.
	/// </summary>
	[TestFixture]
	public class AgentTests
	{
		[Test]
		public void ACharacterThatFailedToLoad_StillLetsActionPauseAndStopRun()
		{
			AK_Agent myAgent = new AK_Agent();
			// Null is what the field holds after a failed load, so every call below must cope
			// without a character.
			typeof(AK_Agent).GetField("character", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(myAgent, null);
			ArrayList myEvents = new ArrayList();
			myAgent.onDoAction += delegate(int SNToRun) { myEvents.Add("run " + SNToRun); };
			myAgent.onActionEvent += delegate { myEvents.Add("action"); };
			myAgent.onPauseEvent += delegate(int CurrentSN) { myEvents.Add("pause " + CurrentSN); };
			myAgent.onStopEvent += delegate { myEvents.Add("stop"); };

			myAgent.Action(3);
			myAgent.Pause();
			myAgent.Stop();
			myAgent.Dispose();
			// Pause reports 3, the SN that Action was given, so the agent keeps that SN as its
			// current one.
			CollectionAssert.AreEqual(new string[] { "run 3", "action", "pause 3", "stop" }, myEvents);
		}
	}
}
