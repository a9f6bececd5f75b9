/*
 * Starts the built-in tour through the matrix and the remote control, then checks which SNs the
 * run shows, where it waits, and which user events it reports. A run waits at an event entry until
 * the matching control in the sample window is used. Steps taken at the wrong time are reported,
 * jumped to, or ignored while paused. A handler added before each test collects the reported
 * events as text, and PlayUntil starts a run and blocks until it reaches a given entry.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Calletro.Valleno.DLL.AK_Matrix;
using Calletro.Valleno.DLL.AK_SimpleExample;
using NUnit.Framework;

namespace Calletro.Valleno.DLL.Tests
{
	/// <summary>
	/// The built-in tour, started from the remote control's context menu as a user starts it.
	/// Its separators stand at SNs 0, 17, 40, 72, 260, 286 and 375 of 379 entries.
	/// </summary>
	[TestFixture]
	public class TourTests : TourFixture
	{
		/// <summary>
		/// Each entry is the event kind and its SN joined by a space, such as "CurrentAction 24".
		/// </summary>
		private ArrayList myEvents;

		[SetUp]
		public void ListenToSteps()
		{
			myEvents = new ArrayList();
			myHost.Matrix.onEventHappend += new AKMatrix.EventHappend(Matrix_onEventHappend);
		}

		private void Matrix_onEventHappend(AKMatrix.UserEvent userEvent, int eventSN)
		{
			myEvents.Add(userEvent + " " + eventSN);
		}

		private SimpleExample Sample
		{ get { return (SimpleExample)Host.Find(typeof(SimpleExample)); } }

		/// <summary>
		/// Plays from SN and waits until the run stands at the event entry waitingSN.
		/// </summary>
		private void PlayUntil(int SN, int waitingSN)
		{
			myHost.Matrix.Action(SN);
			Assert.IsTrue(Host.Wait(delegate { return myHost.SN == waitingSN; }, 5000), "the run reaches " + waitingSN);
		}

		[Test]
		public void ChaptersAndSubjectsAreListed_AndADoubleClickedChapterPlaysFromItsSeparator()
		{
			ListView myChapters = myHost.Remote.chapterList;
			Assert.AreEqual(7, myChapters.Items.Count);
			Assert.AreEqual("Welcome to 'NORNERIO-Matrix'.....", myChapters.Items[0].SubItems[1].Text);
			Assert.AreEqual("1", myChapters.Items[1].Text);
			Assert.AreEqual("Task number 1...", myChapters.Items[1].SubItems[1].Text);
			Assert.AreEqual(375, myHost.Matrix.GetSeparatorDetails[6].SeparatorSN);

			myChapters.Items[1].Selected = true;
			ListView mySubjects = myHost.Remote.subjectList;
			// Selecting chapter 1 fills the subject list, which is expected to hold 22 entries,
			// written as 39 - 17.
			Assert.AreEqual(39 - 17, mySubjects.Items.Count);
			Assert.AreEqual("0", mySubjects.Items[0].Text);
			Assert.AreEqual("Task number 1...", mySubjects.Items[0].SubItems[1].Text);
			Assert.AreEqual("GoTo Task 1", mySubjects.Items[2].SubItems[1].Text);
			Assert.AreEqual("Waiting 'Click' for Button number 1 in task number 1.", mySubjects.Items[6].SubItems[1].Text);
			Assert.AreEqual("Animation...", mySubjects.Items[7].SubItems[1].Text);

			// A double-click plays from the chapter's separator, so the first SN shown is 17.
			Host.Raise(myChapters, "DoubleClick", EventArgs.Empty);
			Assert.AreEqual(17, myHost.SNs[0]);
			StringAssert.Contains("Robby thinks: Task number 1..." + Environment.NewLine, myHost.Lines);
		}

		[Test]
		public void TheRunShowsEachSN_ShowsTheSampleFromSN4_AndWaitsAtAnEventUntilTheUserDoesIt()
		{
			PlayUntil(3, 24);
			Assert.AreEqual(new ArrayList(new int[] { 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 }), myHost.SNs);
			Assert.IsTrue(Sample.Visible);
			StringAssert.Contains("Robby speaks: This is the destination button! Please click here and I'm wating for you" + Environment.NewLine, myHost.Lines);

			// Half a second without a click leaves the run at event entry 24.
			Host.Pump(500);
			Assert.AreEqual(24, myHost.SN);
			Sample.button1_Task1.PerformClick();
			// The click counts as the awaited step and is reported as CurrentAction with SN 24.
			Assert.IsTrue(Host.Wait(delegate { return myHost.SN > 25; }, 2000));
			CollectionAssert.AreEqual(new string[] { "CurrentAction 24" }, myEvents);
		}

		[Test]
		public void AStepTakenAhead_JumpsPastItsEventEntry()
		{
			// At entry 100, button1_Task2 belongs to the later event entry 135. The run reports
			// NextEvent 135 and jumps there, never showing 131 and going on to 136.
			PlayUntil(99, 100);
			Sample.button1_Task2.PerformClick();
			Assert.IsTrue(Host.Wait(delegate { return myHost.SNs.Contains(136); }, 2000));
			CollectionAssert.AreEqual(new string[] { "NextEvent 135" }, myEvents);
			CollectionAssert.DoesNotContain(myHost.SNs, 131);
		}

		[Test]
		public void AStepTakenTooEarly_FlashesTheErrorIcon_AndTheSNStays()
		{
			PlayUntil(337, 338);
			using (MessageBoxCloser myCloser = new MessageBoxCloser())
			{
				// At entry 338, the day box and the check-date button belong to the later entries
				// 351 and 357. Each is reported as EventAfterNextEvent, an error icon shows, and
				// the SN stays at 338.
				Sample.comboBox_Day.Text = "5";
				Assert.IsTrue(Host.Wait(delegate { return myHost.Remote.XError_1.Visible || myHost.Remote.XError_2.Visible; }, 2000));
				Sample.button_CheckDate.PerformClick();
				Host.Pump(300);
			}
			Assert.AreEqual(338, myHost.SN);
			CollectionAssert.AreEqual(new string[] { "EventAfterNextEvent 351", "EventAfterNextEvent 357" }, myEvents);
		}

		[Test]
		public void WhilePaused_StepsAreIgnored_UntilAction()
		{
			int myPausedAt = -1;
			myHost.Matrix.onPauseEvent += delegate(int currentSN) { myPausedAt = currentSN; };
			PlayUntil(23, 24);
			myHost.Click("pauseButt");
			// onPauseEvent passes the SN the run stood at when paused.
			Assert.AreEqual(24, myPausedAt);

			// While paused, the awaited click neither moves the run nor raises a reported event.
			Sample.button1_Task1.PerformClick();
			Host.Pump(300);
			Assert.AreEqual(24, myHost.SN);
			CollectionAssert.IsEmpty(myEvents);

			// After action, the same click is accepted and the run moves past 25.
			myHost.Click("actionButt");
			Sample.button1_Task1.PerformClick();
			Assert.IsTrue(Host.Wait(delegate { return myHost.SN > 25; }, 2000));
		}

		[Test]
		public void TheLastEntry_EndsTheRunWithStop()
		{
			ArrayList myCalls = new ArrayList();
			myHost.Matrix.onActionEvent += delegate { myCalls.Add("action"); };
			myHost.Matrix.onStopEvent += delegate { myCalls.Add("stop"); };
			// From 377 the run shows 378 and 379, then 0. Action is reported before stop, and the
			// SN ends at 0.
			myHost.Matrix.Action(377);
			Assert.IsTrue(Host.Wait(delegate { return myCalls.Contains("stop"); }, 2000));
			CollectionAssert.AreEqual(new string[] { "action", "stop" }, myCalls);
			Assert.AreEqual(new ArrayList(new int[] { 377, 378, 379, 0 }), myHost.SNs);
			Assert.AreEqual(0, myHost.SN);
			StringAssert.EndsWith("Robby speaks: Goodbye!..." + Environment.NewLine + "Robby stops" + Environment.NewLine, myHost.Lines);
		}
	}
}
