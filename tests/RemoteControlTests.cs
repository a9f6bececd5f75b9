/*
 * Tests the remote control with the tour loaded by TourFixture. It drives the control through its
 * context menu, named buttons, list selections and raised events. It then checks the SNs that
 * onSNChanged reports, the character's output lines and which status picture is visible. Showing
 * joins the names of the visible pictures, so a single name means exactly one picture is showing.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Calletro.Valleno.DLL.AK_About_AK_Matrix;
using Calletro.Valleno.DLL.AK_RemoteControl;
using Calletro.Valleno.DLL.AK_SimpleExample;
using NUnit.Framework;

namespace Calletro.Valleno.DLL.Tests
{
	/// <summary>
	/// The remote control's menu, buttons, lists and status pictures, with the tour loaded.
	/// </summary>
	[TestFixture]
	public class RemoteControlTests : TourFixture
	{
		private RemoteControl myRemote;

		[SetUp]
		public void FindRemote()
		{
			myRemote = myHost.Remote;
		}

		private string Showing()
		{
			string myShowing = "";
			foreach (PictureBox myPicture in new PictureBox[] { myRemote.matrixPicture, myRemote.X_Ready, myRemote.X_Go, myRemote.XError_1, myRemote.XError_2 })
				if (myPicture.Visible) myShowing += myPicture.Name;
			return myShowing;
		}

		[Test]
		public void TheAboutBox_OpensFromTheMenu_AndClosesWithOK()
		{
			string myText = null;
			Timer myTimer = new Timer();
			myTimer.Interval = 50;
			// Timer ticks still run while the modal About box blocks PerformClick, so this handler
			// reads the labels and clicks OK from inside that modal loop.
			myTimer.Tick += delegate
			{
				About_AK_Matrix myAbout = (About_AK_Matrix)Host.Find(typeof(About_AK_Matrix));
				if (myAbout == null || !myAbout.Visible) return;
				myText = myAbout.label_Product.Text + " " + myAbout.label_Maker.Text + " " + myAbout.label_WebSite.Text;
				myAbout.button_OK.PerformClick();
			};
			myTimer.Start();
			// Menu item 2 opens the About box, and the call returns only after OK has closed it.
			myRemote.ContextMenu.MenuItems[2].PerformClick();
			myTimer.Dispose();
			Assert.AreEqual("'NORNERIO-Matrix' Brightwave Labs www.CalveRix.example", myText);
			Assert.IsNull(Host.Find(typeof(About_AK_Matrix)));
		}

		[Test]
		public void TheHighlight_FollowsTheSNIntoTheNextChapter()
		{
			ArrayList myMarks = new ArrayList();
			myHost.Matrix.onSNChanged += delegate(int currentSN)
			{
				string mySubject = myRemote.subjectList.SelectedIndices.Count > 0 ? myRemote.subjectList.SelectedIndices[0].ToString() : "-";
				// Each mark is SN:chapter/subject, taken as the SN changes, with "-" meaning no
				// subject is selected.
				myMarks.Add(currentSN + ":" + myRemote.chapterList.SelectedIndices[0] + "/" + mySubject);
			};
			myHost.Matrix.Action(38);
			Assert.IsTrue(Host.Wait(delegate { return myMarks.Count >= 4; }, 2000));
			myHost.Matrix.Pause();
			// SN 40 starts chapter 2 and selects no subject; at 41 the highlight moves to that
			// chapter's first subject, index 0.
			CollectionAssert.AreEqual(new string[] { "38:1/20", "39:1/21", "40:2/-", "41:2/0" }, myMarks.GetRange(0, 4));
			Assert.AreEqual("Now I'll go in to task number 2. But before we do that, I like to show you my remote control.", myRemote.subjectList.Items[0].SubItems[1].Text);
			// With HideSelection false, the highlight stays visible while the list lacks focus.
			Assert.IsFalse(myRemote.subjectList.HideSelection);
		}

		[Test]
		public void ActionPauseAndStop_PlayFromTheSNBox_AndShowTheirStatusPictures()
		{
			Assert.AreEqual("matrixPicture", Showing());
			myHost.Click("actionButt");
			// Action plays from the number in the SN box, which is 0 after loading.
			Assert.AreEqual(0, myHost.SNs[0]);
			StringAssert.Contains("Robby thinks: Welcome to 'NORNERIO-Matrix'....." + Environment.NewLine, myHost.Lines);
			Assert.AreEqual("X_Go", Showing());
			Host.Wait(delegate { return myHost.SN >= 2; }, 2000);

			myHost.Click("pauseButt");
			Assert.AreEqual("X_Ready", Showing());
			int myPausedAt = myHost.SN;
			// While paused, 300 ms of pumping must leave the SN unchanged.
			Host.Pump(300);
			Assert.AreEqual(myPausedAt, myHost.SN);

			myHost.Click("stopButt");
			Assert.AreEqual("matrixPicture", Showing());
			// Stop sets the SN box back to 0 and shows the idle picture again.
			Assert.AreEqual(0, myHost.SN);
		}

		[Test]
		public void NextAndBack_MoveOneEntry_AndWrapAtBothEnds()
		{
			myHost.Click("backButt");
			myHost.Matrix.Pause();
			// Back from SN 0 wraps to 378, the last entry of the tour.
			Assert.AreEqual(378, myHost.SNs[0]);
			myHost.Click("nextButt");
			myHost.Click("backButt");
			myHost.Click("nextButt");
			myHost.Click("nextButt");
			myHost.Matrix.Pause();
			// Next from 378 wraps to 0, which shows the tour holds 379 entries.
			Assert.AreEqual(new ArrayList(new int[] { 378, 0, 378, 0, 1 }), myHost.SNs);
		}

		[Test]
		public void ADoubleClickedSubject_PlaysThatEntry()
		{
			myRemote.chapterList.Items[1].Selected = true;
			myRemote.subjectList.Items[6].Selected = true;
			Host.Raise(myRemote.subjectList, "DoubleClick", EventArgs.Empty);
			// In chapter 1, subject 6 is SN 24 and subject 20 is SN 38, so that chapter's subjects
			// start at SN 18, right after its separator.
			Assert.AreEqual(24, myHost.SNs[0]);
		}

		[Test]
		public void AChapterWhoseSeparatorIsTheLastEntry_ListsNoSubjects()
		{
			ActionDetails.SetStaticVariablesToDefault();
			AK_ActionsRefactor myRefactor = new AK_ActionsRefactor(new ActionDetails[] {
				new ActionDetails("First"), new ActionDetails("Hello", true), new ActionDetails("Last") });
			using (RemoteControl myLast = new RemoteControl())
			{
				// The entries are First at SN 0, Hello at 1 and Last at 2, so chapter Last has no
				// entries after it.
				myLast.SetImportantValues(myRefactor.GetActionDetails, myRefactor.GetSeparatorDetails);
				myLast.Show();
				myLast.chapterList.Items[0].Selected = true;
				Assert.AreEqual(1, myLast.subjectList.Items.Count);
				myLast.chapterList.Items[1].Selected = true;
				Assert.AreEqual(0, myLast.subjectList.Items.Count);
			}
		}

		[Test]
		public void Minimize_HidesTheWindow_AndClose_ReleasesAKMatrix()
		{
			SimpleExample mySample = myHost.ShowSample();
			// Minimizing only hides the form, so Show brings back the same instance.
			myHost.Click("minimizeButt");
			Assert.IsFalse(myRemote.Visible);
			Assert.IsFalse(myRemote.IsDisposed);

			myRemote.Show();
			myHost.Click("closeButt");
			Assert.IsTrue(myRemote.IsDisposed);
			// Closing releases AKMatrix, and the sample window that the tour opened closes with
			// it.
			Assert.IsTrue(mySample.IsDisposed);
		}

		[Test]
		public void TheErrorFlash_AlternatesItsTwoPictures_ThenRestoresTheState()
		{
			myRemote.AK_MatrixIcon(IconType.Ready);
			ArrayList mySeen = new ArrayList();
			// Error alternates the two error pictures for a while, then restores the state set
			// before it, which is Ready here.
			myRemote.AK_MatrixIcon(IconType.Error);
			Assert.IsTrue(Host.Wait(delegate
			{
				string myShowing = Showing();
				if (mySeen.Count == 0 || (string)mySeen[mySeen.Count - 1] != myShowing) mySeen.Add(myShowing);
				return mySeen.Count > 1 && myShowing == "X_Ready";
			}, 5000));
			// More than four distinct steps show that the pictures alternated several times before
			// the state was restored.
			Assert.Greater(mySeen.Count, 4);
			// X_Ready, then XError_1 and XError_2 by turns, then X_Ready again.
			for (int i = 1; i < mySeen.Count - 1; i++)
				Assert.AreEqual(i % 2 == 1 ? "XError_1" : "XError_2", mySeen[i]);
		}
	}
}
