using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Calletro.Valleno.DLL.AK_Matrix;
using Calletro.Valleno.DLL.AK_RemoteControl;
using Calletro.Valleno.DLL.AK_SimpleExample;
using NUnit.Framework;

namespace Calletro.Valleno.DLL.Tests
{
	/// <summary>
	/// Answers AK_Signature's handshake once for the run, as a host does before it creates AKMatrix.
	/// </summary>
	[SetUpFixture]
	public class Handshake
	{
		[OneTimeSetUp]
		public void AnswerHandshake()
		{
			AK_Signature.SetExternalSignature = (AK_Signature.GetInternalSignature * 2) - 1;
		}
	}

	internal delegate bool Condition();

	/// <summary>
	/// A host as the example is: AKMatrix given an empty list, its remote control, and the lines the
	/// character stand-in writes.
	/// </summary>
	internal class Host : IDisposable
	{
		internal AKMatrix Matrix;
		internal RemoteControl Remote;
		internal ArrayList SNs = new ArrayList();
		private StringWriter myLines = new StringWriter();
		private TextWriter myConsole = Console.Out;

		internal Host()
		{
			Console.SetOut(myLines);
			Matrix = new AKMatrix();
			Matrix.onSNChanged += new AKMatrix.SNChanged(Matrix_onSNChanged);
			Matrix.AK_Actions(new ActionDetails[0]);
			Remote = (RemoteControl)Find(typeof(RemoteControl));
		}

		private void Matrix_onSNChanged(int currentSN)
		{
			SNs.Add(currentSN);
		}

		/// <summary>
		/// Starts the tour from the remote control's context menu, which opens a new remote control.
		/// </summary>
		internal void StartTour()
		{
			RemoteControl myOld = Remote;
			Remote.ContextMenu.MenuItems[0].PerformClick();
			Wait(delegate { return myOld.IsDisposed; }, 2000);
			Remote = (RemoteControl)Find(typeof(RemoteControl));
		}

		/// <summary>
		/// Plays from SN 4, where the tour shows its sample window, and pauses there.
		/// </summary>
		internal SimpleExample ShowSample()
		{
			Matrix.Action(4);
			Matrix.Pause();
			return (SimpleExample)Find(typeof(SimpleExample));
		}

		internal string Lines
		{ get { return myLines.ToString(); } }

		internal int SN
		{ get { return int.Parse(Remote.snTextBox.Text); } }

		internal void Click(string buttonName)
		{
			((Button)Remote.Controls[buttonName]).PerformClick();
		}

		public void Dispose()
		{
			Matrix.Dispose();
			Console.SetOut(myConsole);
		}

		/// <summary>
		/// Pumps the message loop until the condition holds or the time is up.
		/// </summary>
		internal static bool Wait(Condition until, int milliseconds)
		{
			DateTime myEnd = DateTime.Now.AddMilliseconds(milliseconds);
			while (!until() && DateTime.Now < myEnd)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return until();
		}

		internal static void Pump(int milliseconds)
		{
			Wait(delegate { return false; }, milliseconds);
		}

		internal static Form Find(Type formType)
		{
			foreach (Form myForm in OpenForms())
				if (myForm.GetType() == formType && !myForm.IsDisposed) return myForm;
			return null;
		}

		internal static ArrayList OpenForms()
		{
			ArrayList myForms = new ArrayList();
			foreach (Form myForm in Application.OpenForms) myForms.Add(myForm);
			return myForms;
		}

		/// <summary>
		/// Raises a Control event as the user's step would, through its protected On method.
		/// </summary>
		internal static void Raise(Control myControl, string eventName, EventArgs myArgs)
		{
			typeof(Control).GetMethod("On" + eventName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(myControl, new object[] { myArgs });
		}
	}

	/// <summary>
	/// A fixture whose each test starts with the tour loaded, as a user starts it from the menu.
	/// </summary>
	public abstract class TourFixture
	{
		internal Host myHost;

		[SetUp]
		public void StartTour()
		{
			myHost = new Host();
			myHost.StartTour();
		}

		[TearDown]
		public void CloseTour()
		{
			myHost.Dispose();
		}
	}

	/// <summary>
	/// Closes each message box as it opens, keeping "caption: text" of each.
	/// </summary>
	internal class MessageBoxCloser : IDisposable
	{
		internal ArrayList Shown = new ArrayList();
		private System.Windows.Forms.Timer myTimer = new System.Windows.Forms.Timer();

		internal MessageBoxCloser()
		{
			myTimer.Interval = 50;
			myTimer.Tick += new EventHandler(myTimer_Tick);
			myTimer.Start();
		}

		private void myTimer_Tick(object sender, EventArgs e)
		{
			foreach (Form myForm in Host.OpenForms())
				if (myForm.GetType().Name == "MessageBoxForm")
				{
					// Mono's message box keeps its text in this field.
					Shown.Add(myForm.Text + ": " + myForm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(myForm));
					myForm.Close();
				}
		}

		public void Dispose()
		{
			myTimer.Dispose();
		}
	}
}
