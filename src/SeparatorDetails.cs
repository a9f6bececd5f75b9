namespace Calletro.Valleno.DLL
{
	/// <summary>
	/// A chapter of an action list: its separator's text and SN.
	/// </summary>
	public class SeparatorDetails
	{
		private string mySeparatorDescription;
		private int mySeparatorSN;

		internal SeparatorDetails(string separatorDescription, int separatorSN)
		{
			mySeparatorDescription = separatorDescription;
			mySeparatorSN = separatorSN;
		}

		public string SeparatorDescription
		{ get { return mySeparatorDescription; } }

		public int SeparatorSN
		{ get { return mySeparatorSN; } }
	}
}
