using System;
using System.Windows.Forms;
using Calletro.Valleno.DLL;
using Calletro.Valleno.DLL.AK_Matrix;

namespace Example
{
	/// <summary>
	/// A host of the library doing its part and no more: it answers the handshake, opens the
	/// remote control and runs the message loop while a window of the library is open.
	/// </summary>
	internal class Program
	{
		[STAThread]
		private static void Main()
		{
			// The host answers twice the library's number minus one, before it creates AKMatrix.
			AK_Signature.SetExternalSignature = (AK_Signature.GetInternalSignature * 2) - 1;
			AKMatrix myMatrix = new AKMatrix();
			// An empty list opens the remote control; its context menu starts the tour.
			myMatrix.AK_Actions(new ActionDetails[0]);

			Timer myTimer = new Timer();
			myTimer.Tick += new EventHandler(myTimer_Tick);
			myTimer.Start();
			Application.Run();
		}

		private static void myTimer_Tick(object sender, EventArgs e)
		{
			if (Application.OpenForms.Count == 0) Application.ExitThread();
		}
	}
}
