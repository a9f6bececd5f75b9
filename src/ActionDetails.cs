using System;
using System.Windows.Forms;

namespace Calletro.Valleno.DLL
{
	/// <summary>
	/// One entry of an action list: a separator (chapter heading), a message, an animation, a
	/// go-to a control, or an event to wait for. Each new entry takes the next serial number (SN),
	/// counted from 0 since the last SetStaticVariablesToDefault.
	/// </summary>
	public class ActionDetails
	{
		private static int nextSN = 0;
		/// <summary>
		/// One shared instance, so random choices made in quick succession do not repeat for want
		/// of a new seed.
		/// </summary>
		private static Random random = new Random();

		private int mySN;
		private ActionType myActionType;
		private string mySeparator;
		private string[] myMessages;
		private bool myDoSpeech;
		private string[] myAnimations;
		private string myControlDescription;
		private Control myControl;
		private bool myIsFast;
		private EventType myEventType;

		/// <summary>
		/// A separator, the heading of a chapter.
		/// </summary>
		public ActionDetails(string separator) : this(ActionType.Separator)
		{
			mySeparator = separator;
		}

		/// <summary>
		/// A message, spoken when doSpeech is set and thought otherwise.
		/// </summary>
		public ActionDetails(string message, bool doSpeech) : this(new string[] { message }, doSpeech)
		{
		}

		/// <summary>
		/// A message whose text is one of these, chosen at random.
		/// </summary>
		public ActionDetails(string[] messages, bool doSpeech) : this(ActionType.Message)
		{
			myMessages = messages;
			myDoSpeech = doSpeech;
		}

		/// <summary>
		/// An animation, one of these chosen at random.
		/// </summary>
		public ActionDetails(string[] animations) : this(ActionType.Animation)
		{
			myAnimations = animations;
		}

		/// <summary>
		/// A walk to the control.
		/// </summary>
		public ActionDetails(string controlDescription, Control control, bool isFast) : this(ActionType.GoTo)
		{
			myControlDescription = controlDescription;
			myControl = control;
			myIsFast = isFast;
		}

		/// <summary>
		/// A wait for the user to raise this event of the control.
		/// </summary>
		public ActionDetails(string controlDescription, Control control, EventType eventType) : this(ActionType.Event)
		{
			myControlDescription = controlDescription;
			myControl = control;
			myEventType = eventType;
		}

		private ActionDetails(ActionType actionType)
		{
			myActionType = actionType;
			mySN = nextSN++;
		}

		/// <summary>
		/// Puts the SN counter back to 0, so that the next list's SNs are its array indexes.
		/// </summary>
		public static void SetStaticVariablesToDefault()
		{
			nextSN = 0;
		}

		internal int GetSN
		{ get { return mySN; } }

		public ActionType GetActionType
		{ get { return myActionType; } }

		public string GetSeparator
		{ get { return mySeparator; } }

		public string GetMessage
		{ get { return myMessages[random.Next(myMessages.Length)]; } }

		public bool GetDoSpeech
		{ get { return myDoSpeech; } }

		public string GetAnimation
		{ get { return myAnimations[random.Next(myAnimations.Length)]; } }

		public string GetControlDescription
		{ get { return myControlDescription; } }

		/// <summary>
		/// The control of a GoTo entry, or of an Event entry.
		/// </summary>
		public Control GetGoToControl
		{ get { return myControl; } }

		public bool GetIsFast
		{ get { return myIsFast; } }

		public EventType GetEventType
		{ get { return myEventType; } }
	}
}
