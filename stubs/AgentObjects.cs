// Stand-in for Microsoft Agent, the ActiveX character engine that AK_Agent drives, which is not on
// these machines. It draws and speaks nothing: each call writes one line to standard output saying
// what the character does, and every request reports complete at once.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace AgentObjects
{
	public interface IAgentCtlRequest
	{
		/// <summary>
		/// 0 complete, 1 failed, 3 interrupted; AK_Agent's timer polls it.
		/// </summary>
		int Status { get; }
	}

	public interface IAgentCtlCharacterEx
	{
		int LanguageID { get; set; }
		bool IdleOn { get; set; }
		IAgentCtlRequest Show(object fast);
		IAgentCtlRequest Think(string text);
		IAgentCtlRequest Speak(string text, object url);
		IAgentCtlRequest Play(string animation);
		IAgentCtlRequest MoveTo(short x, short y, object speed);
		void Stop(object request);
	}

	/// <summary>
	/// The characters an AxAgent has loaded, by name.
	/// </summary>
	public class AgentCtlCharacters
	{
		private Hashtable myCharacters = new Hashtable();

		public void Load(string characterID, string file)
		{
			myCharacters[characterID] = new AgentCtlCharacter(characterID);
		}

		public IAgentCtlCharacterEx this[string characterID]
		{
			get { return (IAgentCtlCharacterEx)myCharacters[characterID]; }
		}
	}

	internal class AgentCtlRequest : IAgentCtlRequest
	{
		public int Status
		{
			get { return 0; }
		}
	}

	internal class AgentCtlCharacter : IAgentCtlCharacterEx
	{
		private string myName;
		private int myLanguageID;
		private bool myIdleOn = true;

		internal AgentCtlCharacter(string name)
		{
			myName = name;
		}

		public int LanguageID
		{
			get { return myLanguageID; }
			set { myLanguageID = value; }
		}

		public bool IdleOn
		{
			get { return myIdleOn; }
			set { myIdleOn = value; }
		}

		public IAgentCtlRequest Show(object fast)
		{
			return Say("shows");
		}

		public IAgentCtlRequest Think(string text)
		{
			return Say("thinks: " + text);
		}

		public IAgentCtlRequest Speak(string text, object url)
		{
			return Say("speaks: " + text);
		}

		public IAgentCtlRequest Play(string animation)
		{
			return Say("plays " + animation);
		}

		public IAgentCtlRequest MoveTo(short x, short y, object speed)
		{
			return Say(String.Format("moves to {0},{1}", x, y));
		}

		public void Stop(object request)
		{
			Say("stops");
		}

		private IAgentCtlRequest Say(string what)
		{
			Console.Out.WriteLine(myName + " " + what);
			return new AgentCtlRequest();
		}
	}
}

namespace AxAgentObjects
{
	/// <summary>
	/// The control that hosts the characters.
	/// </summary>
	public class AxAgent : Control, ISupportInitialize
	{
		private AxHost.State myOcxState;
		private AgentObjects.AgentCtlCharacters myCharacters = new AgentObjects.AgentCtlCharacters();

		public AxHost.State OcxState
		{
			get { return myOcxState; }
			set { myOcxState = value; }
		}

		public AgentObjects.AgentCtlCharacters Characters
		{
			get { return myCharacters; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
