/*
 * Tests the handshake that a host answers before it creates AKMatrix, and what AKMatrix does
 * afterwards. A right answer with an empty list opens the remote control. A wrong answer leaves
 * the matrix inert, and even a later right answer does not help, so that case runs in an AppDomain
 * of its own. A non-empty list is refused with a message box and plays nothing. Each manual action
 * reaches the character and raises its own event, then the common one.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Calletro.Valleno.DLL.AK_Matrix;
using Calletro.Valleno.DLL.AK_RemoteControl;
using NUnit.Framework;

namespace Calletro.Valleno.DLL.Tests
{
	[TestFixture]
	public class HandshakeTests
	{
		[Test]
		public void RightAnswer_EmptyList_ShowsRemoteControlWithNoChapters()
		{
			using (Host myHost = new Host())
			{
				Assert.IsTrue(myHost.Remote.Visible);
				Assert.AreEqual(0, myHost.Remote.chapterList.Items.Count);
				Assert.AreEqual(0, myHost.Matrix.GetSNLength);
			}
		}

		[Test]
		public void WrongAnswer_LeavesMatrixInert_AndALaterRightAnswerIsIgnored()
		{
			// AK_Signature's state is per process, so the wrong answer is given in a domain of its own.
			AppDomain myDomain = AppDomain.CreateDomain("wrong answer", null, AppDomain.CurrentDomain.SetupInformation);
			try
			{
				WrongAnswerHost myHost = (WrongAnswerHost)myDomain.CreateInstanceAndUnwrap(typeof(WrongAnswerHost).Assembly.FullName, typeof(WrongAnswerHost).FullName);
				// Both matrices report inert: the first for the wrong answer, the second because
				// the later right answer is ignored in that domain.
				Assert.AreEqual("inert, inert", myHost.Run());
			}
			finally
			{
				// Unloading discards the wrong answer along with the domain, so the right answer
				// given once for the run stays in force for the other tests.
				AppDomain.Unload(myDomain);
			}
		}

		[Test]
		public void CallerList_IsRefusedWithTheBetaMessage_AndNothingPlays()
		{
			StringWriter myLines = new StringWriter();
			TextWriter myConsole = Console.Out;
			Console.SetOut(myLines);
			AKMatrix myMatrix = new AKMatrix();
			// The message box is modal, so the closer's timer must already be running when
			// AK_Actions shows it, or the call would block.
			using (MessageBoxCloser myCloser = new MessageBoxCloser())
			{
				try
				{
					myMatrix.AK_Actions(new ActionDetails[] { new ActionDetails("Hello", true) });
				}
				catch (NullReferenceException)
				{
				}
				// Output is restored before the asserts run, so a failing assert does not leave
				// Console redirected.
				Console.SetOut(myConsole);
				CollectionAssert.AreEqual(new string[] { "This is just a beta version: The programs launching an exception because you try to use the beta version 'Calletro Valleno'" }, myCloser.Shown);
			}
			Assert.IsNull(Host.Find(typeof(RemoteControl)));
			// Empty output means the character neither spoke, thought, moved nor played.
			Assert.AreEqual("", myLines.ToString());
			// The agent was never made; Dispose releases the rest.
			myMatrix.Dispose();
		}

		[Test]
		public void ManualActions_ReachTheCharacter_AndRaiseTheirOwnEventThenAnyOne()
		{
			using (Host myHost = new Host())
			{
				ArrayList myEvents = new ArrayList();
				myHost.Matrix.OnManualThink += delegate { myEvents.Add("think"); };
				myHost.Matrix.OnManualSpeak += delegate { myEvents.Add("speak"); };
				myHost.Matrix.OnManualPlay += delegate { myEvents.Add("play"); };
				myHost.Matrix.onManualGoTo += delegate { myEvents.Add("goto"); };
				myHost.Matrix.onManual_AnyOneHappened += delegate { myEvents.Add("any"); };

				myHost.Matrix.DoManualThink("Hmm");
				myHost.Matrix.DoManualSpeak("Hi, Sam");
				myHost.Matrix.DoManualPlay("Wave");
				TextBox myBox = myHost.Remote.snTextBox;
				myHost.Matrix.DoManualGoTo(myBox, true);

				CollectionAssert.AreEqual(new string[] { "think", "any", "speak", "any", "play", "any", "goto", "any" }, myEvents);
				// Right of x 140 the character stands 128 left of the control, at its middle.
				int myX = myHost.Remote.Location.X + myBox.Location.X - 128;
				int myY = myHost.Remote.Location.Y + myBox.Location.Y + (myBox.Height / 2);
				// After the move, the character plays GestureLeft, pointing at the control that it
				// stands to the left of.
				StringAssert.EndsWith(String.Format("Robby thinks: Hmm{0}Robby speaks: Hi, Sam{0}Robby plays Wave{0}Robby moves to {1},{2}{0}Robby plays GestureLeft{0}",
					Environment.NewLine, myX, myY), myHost.Lines);
			}
		}
	}

	/// <summary>
	/// A host that answers the handshake wrongly, then rightly, in its own application domain.
	/// </summary>
	public class WrongAnswerHost : MarshalByRefObject
	{
		public string Run()
		{
			AK_Signature.SetExternalSignature = AK_Signature.GetInternalSignature * 2;
			// State disposes each matrix before the next one is made, so the second result is not
			// affected by forms the first left open.
			string myFirst = State(new AKMatrix());
			AK_Signature.SetExternalSignature = (AK_Signature.GetInternalSignature * 2) - 1;
			return myFirst + ", " + State(new AKMatrix());
		}

		private static string State(AKMatrix myMatrix)
		{
			try
			{
				myMatrix.AK_Actions(new ActionDetails[0]);
			}
			catch (NullReferenceException)
			{
			}
			// Nothing was made, and there is nothing to release.
			myMatrix.Dispose();
			// A RemoteControl still open means AK_Actions got past the handshake; none means the
			// matrix stayed inert.
			return Host.Find(typeof(RemoteControl)) == null ? "inert" : "working";
		}
	}
}
