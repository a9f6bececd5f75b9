/*
 * Runs a guided help session that walks a user through a list of ActionDetails steps using three
 * collaborators: a RemoteControl window, an AK_Agent that performs each step, and an
 * AK_ActionsRefactor that holds the steps and the current serial number. Remote-control buttons
 * call Action, Pause and Stop, which switch the shared isHelpActive flag and forward to the agent.
 * The agent then asks for a serial number to run, and myAK_Agent_onDoAction dispatches it by
 * action type. Serial number changes fan out to the remote's box, the built-in tour's window
 * handling and client events. AK_Actions must run before Action, Pause or Stop, because it creates
 * the agent and refactor those methods use.
 */
using System;
using System.Windows.Forms;
using Calletro.Valleno.DLL.AK_RemoteControl;
using Calletro.Valleno.DLL.AK_SimpleExample;

namespace Calletro.Valleno.DLL.AK_Matrix
{
    /// <summary>
    /// Owns the remote control, the agent and, during the built-in tour, the SimpleExample form.
    /// Disposing it disposes whichever of those exist. Every outward event is raised only when at
    /// least one handler is attached.
    /// </summary>
    public class AKMatrix : IDisposable
    {
        /// <summary>
        /// Set at the end of every Dispose(bool) call, including the finalizer path, so a second
        /// Dispose does no further work.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// Clients receive these values through a cast from AK_ActionsRefactor.UserEvent. The cast
        /// keeps the numeric value (CurrentAction 0, NextEvent 1, EventAfterNextEvent 2), so the
        /// member order here must match that enum's values for clients to see the matching names.
        /// </summary>
        public enum UserEvent { CurrentAction, NextEvent, EventAfterNextEvent }

        /// <summary>
        /// Calling this method to release AKMatrix
        /// </summary>
        public void Dispose()
        {
            // Passing true lets the owned components be disposed. The finalizer passes false and
            // skips them.
            Dispose(true);
            // After an explicit Dispose the finalizer has nothing left to do, so it is taken off
            // the finalization queue.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Calling this method to release AKMatrix
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // The guard makes repeated calls harmless: once disposed is true, no component is
            // disposed again.
            if (!(this.disposed))
            {
                // Managed components are touched only on the explicit Dispose path. During
                // finalization they may already have been finalized themselves.
                if (disposing)
                {
                    // myRemoteControl is null when the signature check skipped construction, and
                    // myAK_Agent until AK_Actions has made it; mySimpleExample is only created when
                    // the built-in tour starts. Each can be null here.
                    if (this.myRemoteControl != null) this.myRemoteControl.Dispose();
                    // A new SimpleExample is created each time the tour starts, and the previous
                    // one is disposed then. Only the current one is disposed here.
                    if (this.mySimpleExample != null) this.mySimpleExample.Dispose();
                    // AK_Actions creates a fresh agent on every call. Only the agent currently
                    // held in the field is disposed here.
                    if (this.myAK_Agent != null) this.myAK_Agent.Dispose();
                }
            }
            // Set outside the check, so it becomes true on the first call from either path.
            this.disposed = true;
        }
        /// <summary>
        /// Finalizer path: only the disposed flag is updated, because the owned components are not
        /// disposed from here.
        /// </summary>
        ~AKMatrix() { this.Dispose(false); }

        #region Events
        /// <summary>
        /// onEventHappend is event, called if any events in the navigator happend
        /// </summary>
        public event EventHappend onEventHappend;
        /// <summary>
        /// eventSN is the serial number passed through unchanged from
        /// AK_ActionsRefactor.onEventHappend. It is raised only while help is active.
        /// </summary>
        public delegate void EventHappend(UserEvent userEvent, int eventSN);

        /// <summary>
        /// onActionEvent is event, called if the current action finish
        /// </summary>
        public event ActionEvent onActionEvent;
        /// <summary>
        /// Raised whenever the agent reports that the current action finished, whether or not help
        /// is active.
        /// </summary>
        public delegate void ActionEvent();

        /// <summary>
        /// onPauseEvent is event, called if the current action has been paused
        /// </summary>
        public event PauseEvent onPauseEvent;
        /// <summary>
        /// CurrentSN is the value the agent supplies with its pause notification, forwarded
        /// unchanged.
        /// </summary>
        public delegate void PauseEvent(int CurrentSN);

        /// <summary>
        /// onStopEvent is event, called if the current action has been stopped
        /// </summary>
        public event StopEvent onStopEvent;
        /// <summary>
        /// Forwarded from the agent's stop notification. Stop() in this class ends by calling the
        /// agent's Stop.
        /// </summary>
        public delegate void StopEvent();

        /// <summary>
        /// onSNChanged is event, called if the serial number has changed
        /// </summary>
        public event SNChanged onSNChanged;
        /// <summary>
        /// Raised from WhenSNChanged after the remote's box and the tour's window handling have
        /// been updated. Stop raises it with 0.
        /// </summary>
        public delegate void SNChanged(int CurrentSN);

        /// <summary>
        /// onManual_AnyOneHappened is event, called if any manual actions have been done
        /// </summary>
        public event Manual_AnyOneHappened onManual_AnyOneHappened;
        /// <summary>
        /// Raised after the specific manual event by each of the four DoManual methods. A handler
        /// here sees every manual action regardless of kind.
        /// </summary>
        public delegate void Manual_AnyOneHappened();

        /// <summary>
        /// OnManualThink is event, called if any manual actions for think have been done
        /// </summary>
        public event ManualThink OnManualThink;
        /// <summary>
        /// Raised by DoManualThink after the agent has been asked to think, and before
        /// onManual_AnyOneHappened.
        /// </summary>
        public delegate void ManualThink();

        /// <summary>
        /// OnManualSpeak is event, called if any manual actions for Speak have been done
        /// </summary>
        public event ManualSpeak OnManualSpeak;
        /// <summary>
        /// Raised by DoManualSpeak after the agent call. It also fires for the greeting spoken when
        /// SimpleExample requests speech.
        /// </summary>
        public delegate void ManualSpeak();

        /// <summary>
        /// OnManualPlay is event, called if any manual actions for play animation have been done
        /// </summary>
        public event ManualPlay OnManualPlay;
        /// <summary>
        /// Raised by DoManualPlay after the agent has been asked to play the animation.
        /// </summary>
        public delegate void ManualPlay();

        /// <summary>
        /// onManualGoTo is event, called if any manual actions for go to control have been done
        /// </summary>
        public event ManualGoTo onManualGoTo;
        /// <summary>
        /// Raised by DoManualGoTo after the agent has been asked to move to the control.
        /// </summary>
        public delegate void ManualGoTo();
        #endregion

        /// <summary>
        /// Gate shared by the agent and refactor callbacks. It is true only between Action and the
        /// next Pause or Stop. While it is false, requests to run a serial number and user events
        /// are ignored.
        /// </summary>
        private bool isHelpActive = false;
        /// <summary>
        /// True only for the built-in tour. It lets that tour's array pass the check in AK_Actions
        /// and turns on the window handling in ForAK_MatrixTourOnly. CallConstructorMethod resets
        /// it to false.
        /// </summary>
        private bool isRunAsAK_MatrixTour;
        /// <summary>
        /// Replaced on every AK_Actions call. It supplies the action list, the separator details,
        /// the serial number length and the next-index lookup.
        /// </summary>
        private AK_ActionsRefactor myActionRefactor;
        /// <summary>
        /// Stays null when the signature check fails. It is replaced by a freshly wired instance
        /// when the tour starts.
        /// </summary>
        private RemoteControl myRemoteControl;
        /// <summary>
        /// Null until AK_Actions creates it. Action, Pause, Stop and every DoManual method call it
        /// directly.
        /// </summary>
        private AK_Agent myAK_Agent;
        /// <summary>
        /// Created only when the tour starts. ForAK_MatrixTourOnly shows and hides it.
        /// </summary>
        private SimpleExample mySimpleExample;
        /// <summary>
        /// One shared instance is reused for every greeting, so quick successive calls do not get
        /// generators seeded from the same clock value.
        /// </summary>
        private Random random = new Random();
        /// <summary>
        /// Builds the remote control only when the signature check passes. In every case it leaves
        /// the agent and refactor unset until AK_Actions is called.
        /// </summary>
        public AKMatrix()
        {
            // When the check fails, the constructor returns with every component field null, and
            // no remote-control events are wired.
            if (!AK_Signature.IsSuccessSignature) return;

            // Shared with the tour path, which calls it again to get a freshly wired remote
            // control.
            CallConstructorMethod();
        }

        /// <summary>
        /// Resets the ActionDetails static state, clears the tour flag, and creates a new
        /// RemoteControl with its five events routed to this instance. Any previous remote must be
        /// disposed by the caller first.
        /// </summary>
        private void CallConstructorMethod()
        {
            // Runs before any ActionDetails of a new session is constructed. In the tour path,
            // that is before the tour array below is built.
            ActionDetails.SetStaticVariablesToDefault();
            // Leaves the flag cleared, so the tour path must set it again after this call and
            // before calling AK_Actions.
            this.isRunAsAK_MatrixTour = false;

            // The new window's controls are referenced by the tour array, so it must exist before
            // that array is built.
            this.myRemoteControl = new RemoteControl();
            // Remote-control Action requests arrive here with the serial number to start from.
            this.myRemoteControl.onDoAction += new RemoteControl.DoAction(myRemoteControl_onDoAction);
            this.myRemoteControl.onDoPause += new RemoteControl.DoPause(myRemoteControl_onDoPause);
            // Stop from the remote runs the full Stop sequence, including resetting the serial
            // number to 0.
            this.myRemoteControl.onDoStop += new RemoteControl.DoStop(myRemoteControl_onDoStop);
            // The tour request tears down and rebuilds the components, which is why it is wired to
            // a handler rather than forwarded.
            this.myRemoteControl.onDoAK_MatrixTour += new RemoteControl.DoAK_MatrixTour(myRemoteControl_onDoAK_MatrixTour);
            // Closing the remote disposes the whole AKMatrix, including the remote control itself.
            this.myRemoteControl.onDoClosing += new RemoteControl.DoClosing(myRemoteControl_onDoClosing);
        }

        /// <summary>
        /// Calling this method to play AK_Matrix Actions
        /// </summary>
        /// <param name="myActionDetails">Array of ActionDetails</param>
        public void AK_Actions(ActionDetails[] myActionDetails)
        {
            // Only the built-in tour sets isRunAsAK_MatrixTour. For any other non-empty array, an
            // error box is shown, the application is told to exit, and the refactor is given null
            // instead of the array. An empty array is passed through unchanged.
            if (!isRunAsAK_MatrixTour && myActionDetails.Length > 0)
            {
                MessageBox.Show("The programs launching an exception because you try to use the beta version 'Calletro Valleno'",
                    "This is just a beta version", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Application.Exit asks message loops to end and returns. The rest of this method
                // still runs after it.
                Application.Exit();
                myActionDetails = null;
            }

            // Every call makes a new refactor from the array, and everything later in this method
            // reads from this instance.
            this.myActionRefactor = new AK_ActionsRefactor(myActionDetails);
            // Cached before the remote receives the separators below, because that line reads the
            // property backed by this field.
            this.getSeparatorDetails = this.myActionRefactor.GetSeparatorDetails;
            // GetNextIndex uses this cached length, while myAK_Agent_onDoAction reads the length
            // from the refactor itself.
            this.getSNLength = this.myActionRefactor.GetSNLength;
            // User events from the refactor are handled only while isHelpActive is true.
            this.myActionRefactor.onEventHappend += new AK_ActionsRefactor.EventHappend(myActionRefactor_onEventHappend);

            // The remote gets the action list and separators of this session before it is shown.
            this.myRemoteControl.SetImportantValues(myActionRefactor.GetActionDetails, GetSeparatorDetails);
            // Shown here but not started: nothing runs until Action is called, for example from
            // the remote's Action button.
            this.myRemoteControl.Show();

            // A new agent is made for each session and wired below. Action, Pause, Stop and the
            // DoManual methods need it.
            this.myAK_Agent = new AK_Agent();
            this.myAK_Agent.onActionEvent += new AK_Agent.ActionEvent(myAK_Agent_onActionEvent);
            this.myAK_Agent.onPauseEvent += new AK_Agent.PauseEvent(myAK_Agent_onPauseEvent);
            this.myAK_Agent.onStopEvent += new AK_Agent.StopEvent(myAK_Agent_onStopEvent);
            // The agent asks for a serial number to run through this event, and
            // myAK_Agent_onDoAction turns that number into a concrete agent call.
            this.myAK_Agent.onDoAction += new AK_Agent.DoAction(myAK_Agent_onDoAction);
            // Serial number changes reported by the agent update the remote's box, the tour
            // windows and clients through WhenSNChanged.
            this.myAK_Agent.onSNChanged += new AK_Agent.SNChanged(myAK_Agent_onSNChanged);
        }
        /// <summary>
        /// Set current serial number to start from it
        /// </summary>
        /// <param name="currentSN">Serial Number</param>
        private void SetCurrentSN(int currentSN)
        {
            // Stores the position in the refactor. Stop uses this with 0 to return to the start.
            this.myActionRefactor.SetCurrentSN(currentSN);
        }

        /// <summary>
        /// Used when AK_ActionsRefactor call onEventHappend event
        /// </summary>
        private void myActionRefactor_onEventHappend(AK_ActionsRefactor.UserEvent userEvent, int eventSN)
        {
            // Events arriving while paused or stopped are dropped entirely, including the client
            // notification below.
            if (isHelpActive)
            {
                // For the current action and the next event, the session moves on from eventSN. A
                // next index of 0 is treated as the end: Stop resets the session instead of
                // running action 0.
                if (userEvent == AK_ActionsRefactor.UserEvent.CurrentAction)
                {
                    // The refactor computes the index from eventSN and this class's cached length.
                    int nextIndex = GetNextIndex(eventSN, this.GetSNLength);
                    if (nextIndex != 0) Action(nextIndex);
                    else Stop();
                }
                else if (userEvent ==  AK_ActionsRefactor.UserEvent.NextEvent)
                {
                    // Same handling as the current-action case: continue at the computed index, or
                    // Stop when it is 0.
                    int nextIndex = GetNextIndex(eventSN, this.GetSNLength);
                    if (nextIndex != 0) Action(nextIndex);
                    else Stop();
                }
                // An event further ahead than the next one leaves the position unchanged and only
                // switches the remote's icon to Error.
                if (userEvent == AK_ActionsRefactor.UserEvent.EventAfterNextEvent)
                    myRemoteControl.AK_MatrixIcon(IconType.Error);

                // Clients are notified after the session has advanced or stopped. If Stop ran
                // above, isHelpActive is already false but this call still happens within the same
                // invocation.
                if (onEventHappend != null)
                    this.onEventHappend((UserEvent)userEvent, eventSN);
            }
        }

        /// <summary>
        /// Filled by AK_Actions from the refactor. It is null before the first AK_Actions call.
        /// </summary>
        private SeparatorDetails[] getSeparatorDetails;
        /// <summary>
        /// Get all separators defined in the array of ActionDetails
        /// </summary>
        public SeparatorDetails[] GetSeparatorDetails
        { get { return getSeparatorDetails; } }

        /// <summary>
        /// Filled by AK_Actions from the refactor, and 0 before the first AK_Actions call.
        /// </summary>
        private int getSNLength;
        /// <summary>
        /// Get the length of serial number
        /// </summary>
        public int GetSNLength
        { get { return getSNLength; } }

        /// <summary>
        /// Use to get the next number depend on the position of the action
        /// </summary>
        /// <param name="index">current number</param>
        /// <param name="length">total number</param>
        /// <returns></returns>
        private int GetNextIndex(int index, int length)
        {
            // A result of 0 is read by myActionRefactor_onEventHappend as "no next action", and
            // that handler stops the session.
            return myActionRefactor.GetNextIndex(index, length);
        }

        #region myRemoteControl events
        /// <summary>
        /// Used when RemoteControl call onDoAction event
        /// </summary>
        private void myRemoteControl_onDoAction(int playThisSN)
        {
            // Goes through Action, so the Action icon is set and isHelpActive is turned on before
            // the agent starts at playThisSN.
            Action(playThisSN);
        }

        /// <summary>
        /// Used when RemoteControl call onDoPause event
        /// </summary>
        private void myRemoteControl_onDoPause()
        {
            // Pause keeps the current serial number, so a later Action can continue from the value
            // the agent reports with onPauseEvent.
            Pause();
        }

        /// <summary>
        /// Used when RemoteControl call onDoStop event
        /// </summary>
        private void myRemoteControl_onDoStop()
        {
            // Runs the full Stop sequence, which ends with the serial number back at 0.
            Stop();
        }

        /// <summary>
        /// Used when RemoteControl call onDoAK_MatrixTour event
        /// </summary>
        private void myRemoteControl_onDoAK_MatrixTour()
        {
            // Disposes the current components before rebuilding them. Unlike mySimpleExample,
            // myAK_Agent is disposed without a null check, so this path expects AK_Actions to have
            // run at least once.
            this.myRemoteControl.Dispose();
            if (this.mySimpleExample != null)
                this.mySimpleExample.Dispose();
            this.myAK_Agent.Dispose();
            // Creates a new remote control with its events wired and clears isRunAsAK_MatrixTour.
            // The flag is therefore set again only after this call.
            this.CallConstructorMethod();
            // The new form must exist before the array below is built, because many entries
            // reference its controls.
            this.mySimpleExample = new SimpleExample();
            // Speech requests from the example form end up in DoManualSpeak through
            // mySimpleExample_onReceiveDoSpeech.
            this.mySimpleExample.onReceiveDoSpeech += new SimpleExample.ReceiveDoSpeech(mySimpleExample_onReceiveDoSpeech);

            // Must stay after CallConstructorMethod, which clears it, and before AK_Actions, which
            // checks it.
            this.isRunAsAK_MatrixTour = true;

            // Built against the new mySimpleExample and myRemoteControl, so its control references
            // point at the windows just created. The fixed serial-number ranges in
            // ForAK_MatrixTourOnly do not change when entries are added, removed or reordered
            // here.
            ActionDetails[] ak_SupportActions = {
                // Introducing
                    #region Global introducing!
                new ActionDetails("Welcome to 'NORNERIO-Matrix'....."),
                new ActionDetails(new String[]{"Explain"}),
                new ActionDetails(String.Format("Hello, and welcome to the 'NORNERIO-Matrix'. " +
                @"'NORNERIO-Matrix'! is an innovated technology that can simulate the human mind in teaching. " +
                @"One of the exciting features in 'NORNERIO-Matrix' is the ability to learn and try in the same time.. " + 
                @"Instead of going to read or watch more and more about any programs and return again to try. " +
                @"(NORNERIO-Matrix) is pretty pretty cool because you don't need to go any where to learn how to use the products which support 'NORNERIO-Matrix' technology. " +
                @"This technology have developed by 'Brightwave Labs' corporation, and I’ll be your host for this session in which we give you lots of “real support” so that you can find success."), true),
                new ActionDetails(new String[]{"So, thanks for joining us and let’s get started!....",
                    "Just sit down and relax and enjoy the show!...."}, true),
                    #endregion
                // Assume you have a program like that
                new ActionDetails(String.Format("Assume you have a program like that. " +
                @"And now I'll show you how it's easy to learn how to use this sample with 'NORNERIO-Matrix' technology.."), true),
                new ActionDetails(String.Format(@"And as you can see, there are four tasks in this sample."), true),
                    #region groupBox_Task1, groupBox_Task2, groupBox_Task3, groupBox_Task4
                new ActionDetails("Task 1", this.mySimpleExample.groupBox_Task1, false),
                new ActionDetails("Task 1", true),
                new ActionDetails("Task 2", this.mySimpleExample.groupBox_Task2, true),
                new ActionDetails("Task 2", true),
                new ActionDetails("Task 3", this.mySimpleExample.groupBox_Task3, true),
                new ActionDetails(String.Format(@"Task 3."), true),
                new ActionDetails("Task 4", this.mySimpleExample.groupBox_Task4, true),
                new ActionDetails(String.Format(@"And task number 4."), true),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                    #endregion
                // Now I will start with you step by step!
                new ActionDetails(String.Format("Now I will start with you step by step until you learn every thing about this example."), true),
                new ActionDetails(new String[]{"GetAttention"}),
                    #region 1st Task
                new ActionDetails(String.Format(@"Task number 1...")),
                new ActionDetails(String.Format(@"Task number 1..."), true),
                new ActionDetails(String.Format("Now I'll show you how 'NORNERIO-Matrix' can teach you how to use task number 1."), true),
                new ActionDetails("Task 1", this.mySimpleExample.groupBox_Task1, false),
                new ActionDetails(String.Format("As you can see, " +
                @"there are many buttons in this task, " +
                @"and I'll teaches you. where is the destination button that you must click on to continue?."), true),
                new ActionDetails("Button number 1 in task number 1", this.mySimpleExample.button1_Task1, true),
                new ActionDetails("This is the destination button! Please click here and I'm wating for you", true),
                new ActionDetails("Button number 1 in task number 1", this.mySimpleExample.button1_Task1, EventType.Click),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                new ActionDetails(new String[]{"Great!...", "Cool!...", "Well!...", "That's it!...", "Good job!...",
                    "Well done!...", "Super!...", "Sweet!...", "That’s a beautiful!...", "Fantastic!...", "Excellent!..."}, true),
                new ActionDetails(String.Format(@"And as you can see, all the buttons without any title. " +
                    @"But NORNERIO-Matrix allows you to find the destination button easyly."), true),
                new ActionDetails(String.Format(@"'NORNERIO-Matrix' technology is really really cool, because it also teaches you. Where? and when? you will use any task."), true),
                new ActionDetails("Button number 2 in task number 1", this.mySimpleExample.button2_Task1, true),
                new ActionDetails(String.Format(@"Now let's go ahead and click on this button! And I'm wating for you."), true),
                new ActionDetails("Button number 2 in task number 1", this.mySimpleExample.button2_Task1, EventType.Click),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                new ActionDetails(new String[]{"Great!...", "Cool!...", "Well!...", "That's it!...", "Good job!...",
                    "Well done!...", "Super!...", "Sweet!...", "That’s a beautiful!...", "Fantastic!...", "Excellent!..."}, true),
                new ActionDetails(String.Format(@"The last thing we will do here, is just click on this button."), true),
                new ActionDetails("Button number 3 in task number 1", this.mySimpleExample.button3_Task1, true),
                new ActionDetails("Button number 3 in task number 1", this.mySimpleExample.button3_Task1, EventType.Click),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                new ActionDetails(String.Format("Excellent!..."), true),
                new ActionDetails(new String[]{"GetAttention"}),
                    #endregion
                // NORNERIO-Matrix Remote Control
                new ActionDetails(String.Format(@"'NORNERIO-Matrix' Remote Control...")),
                new ActionDetails(String.Format(@"Now I'll go in to task number 2. " +
                    @"But before we do that, I like to show you my remote control."), true),
                new ActionDetails("NORNERIO-Matrix RemoteControl", this.myRemoteControl.goTo_Action, false),
                new ActionDetails(@"This is my remote control!. And I'll show you how it's easy to control me..", true),
                #region Remote Control
                    #region 1st Step - ChapterList
                new ActionDetails("Chapter List in NORNERIO-Matrix RemoteControl", this.myRemoteControl.chapterList, true),
                new ActionDetails("Chapters List!...", true),
                new ActionDetails("In this list, you can find all the chapters that you will learn in this session. And you can go easly to any chapter.", true),
                new ActionDetails("And to do that, just double click on any chapter you want.", true),
                new ActionDetails("So you can go directly to any chapter. At any time. And from any level!...", true),
                new ActionDetails("Subjects List in NORNERIO-Matrix RemoteControl", this.myRemoteControl.subjectList, true),
                new ActionDetails("Subjects List!...", true),
                new ActionDetails("Here you can find all the subjects that are related to,", true),
                new ActionDetails("Chapter List in NORNERIO-Matrix RemoteControl", this.myRemoteControl.chapterList, true),
                new ActionDetails("the Chapter List.", true),
                new ActionDetails("Subject List in NORNERIO-Matrix RemoteControl", this.myRemoteControl.subjectList, true),
                new ActionDetails("And one of the exciting new features in 'NORNERIO-Matrix' is the ability to jump to any subject.", true),
                new ActionDetails("So all you have to do, is Just double click on any subject you want.", true),
                new ActionDetails("And this feature allows you to arrive to any subject directly instead of watching all of them...", true),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                    #endregion
                    #region 2nd Step - Action, Pause and Stop
                new ActionDetails("Action, Pause and Stop buttons!!...", true),
                new ActionDetails("Action button in NORNERIO-Matrix RemoteControl", this.myRemoteControl.goTo_Action, true),
                new ActionDetails("You can click (Action!) to run the NORNERIO-Matrix tour.", true),
                new ActionDetails("Pause button in NORNERIO-Matrix RemoteControl", this.myRemoteControl.goto_Pause, true),
                new ActionDetails("And you can click on (Pause!) so you can temporarily stop the tour.", true),
                new ActionDetails("Stop button in NORNERIO-Matrix RemoteControl", this.myRemoteControl.goto_Stop, true),
                new ActionDetails("And finally you can click on (Stop!) to stop the tour at all.", true),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                    #endregion
                    #region 3rd Step - Next and Back
                new ActionDetails(@"Next and Back buttons!...", true),
                new ActionDetails(@"There is one more thing we need to take a look at,", true),
                new ActionDetails("'Next and Back' button in NORNERIO-Matrix RemoteControl", this.myRemoteControl.goto_NextAndBack, true),
                new ActionDetails(@"'Next' and 'Back' buttons, allows you to go to the next or previous subject...", true),
                new ActionDetails(new String[]{"GetAttention"}),
                    #endregion
                #endregion
                // Task number two
                    #region 2nd Task
                new ActionDetails(String.Format(@"Task number 2...")),
                new ActionDetails(String.Format(@"Now, let's return again and let's go ahead to Task number 2."), true),
                new ActionDetails("Task 2", this.mySimpleExample.groupBox_Task2, true),
                new ActionDetails(String.Format(@"As you can see, there are many buttons in this task. " +
                @"But what I'll be going to teach you here is one of the cool features in " +
                @"'NORNERIO-Matrix' which is the ability to jump to the next destination directly."), true),
                new ActionDetails(String.Format(@"The magic, behind this feature is that when you know how to use the next mission you can jump directly, " + 
                @"and you don't need to listen to the entire."), true),
                new ActionDetails(String.Format(@"Now let's go ahead and try this out.."), true),
                new ActionDetails("Button 1 in Task 2", this.mySimpleExample.button1_Task2, true),
                new ActionDetails(String.Format(@"Here is the next mission, and you just need to click on this button."), true),
                new ActionDetails(String.Format(@"And what I'll do now, I'll count from 1 to 50."), true),
                new ActionDetails(String.Format(@"Of course you don't need to listen to all this numbers, because you know what is the next mission. So, " +
                    @"you can jump directly to the next mission...."), true),
                new ActionDetails(String.Format(@"1."), true),
                new ActionDetails(String.Format(@"2."), true),
                new ActionDetails(String.Format(@"3."), true),
                new ActionDetails(String.Format(@"4."), true),
                new ActionDetails(String.Format(@"5."), true),
                new ActionDetails(String.Format(@"6."), true),
                new ActionDetails(String.Format(@"7."), true),
                new ActionDetails(String.Format(@"8."), true),
                new ActionDetails(String.Format(@"9."), true),
                new ActionDetails(String.Format(@"10."), true),
                new ActionDetails(String.Format(@"11."), true),
                new ActionDetails(String.Format(@"12."), true),
                new ActionDetails(String.Format(@"13."), true),
                new ActionDetails(String.Format(@"14."), true),
                new ActionDetails(String.Format(@"15."), true),
                new ActionDetails(String.Format(@"16."), true),
                new ActionDetails(String.Format(@"17."), true),
                new ActionDetails(String.Format(@"18."), true),
                new ActionDetails(String.Format(@"19."), true),
                new ActionDetails(String.Format(@"20."), true),
                new ActionDetails(String.Format(@"21."), true),
                new ActionDetails(String.Format(@"22."), true),
                new ActionDetails(String.Format(@"23."), true),
                new ActionDetails(String.Format(@"24."), true),
                new ActionDetails(String.Format(@"25."), true),
                new ActionDetails(String.Format(@"26."), true),
                new ActionDetails(String.Format(@"27."), true),
                new ActionDetails(String.Format(@"28."), true),
                new ActionDetails(String.Format(@"29."), true),
                new ActionDetails(String.Format(@"30."), true),
                new ActionDetails(String.Format(@"31."), true),
                new ActionDetails(String.Format(@"32."), true),
                new ActionDetails(String.Format(@"33."), true),
                new ActionDetails(String.Format(@"34."), true),
                new ActionDetails(String.Format(@"35."), true),
                new ActionDetails(String.Format(@"36."), true),
                new ActionDetails(String.Format(@"37."), true),
                new ActionDetails(String.Format(@"38."), true),
                new ActionDetails(String.Format(@"39."), true),
                new ActionDetails(String.Format(@"40."), true),
                new ActionDetails(String.Format(@"41."), true),
                new ActionDetails(String.Format(@"42."), true),
                new ActionDetails(String.Format(@"43."), true),
                new ActionDetails(String.Format(@"44."), true),
                new ActionDetails(String.Format(@"45."), true),
                new ActionDetails(String.Format(@"46."), true),
                new ActionDetails(String.Format(@"47."), true),
                new ActionDetails(String.Format(@"48."), true),
                new ActionDetails(String.Format(@"49."), true),
                new ActionDetails(String.Format(@"50."), true),
                new ActionDetails(String.Format(@"Sorry you don't know what I was talking about, " +
                    @"Because you should click it button before we arrive to this level."), true),
                new ActionDetails(String.Format(@"However, next time please jump directly to the button"), true),
                new ActionDetails(String.Format(@"Click the button now and next time don't forget to jump."), true),
                new ActionDetails("Button 1 in Task 2", this.mySimpleExample.button1_Task2, EventType.Click),
                new ActionDetails(new String[]{"Great!...", "Cool!...", "Well!...", "That's it!...", "Good job!...",
                    "Well done!...", "Super!...", "Sweet!...", "That’s a beautiful!...", "Fantastic!...", "Excellent!..."}, true),
                new ActionDetails(String.Format(@"Now try the same thing, but before you do that please."), true),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                new ActionDetails("Serial Number Box in Remote Control", this.myRemoteControl.snTextBox, true),
                new ActionDetails(String.Format(@"See the current action box. In this box you can see the number of actions."), true),
                new ActionDetails(String.Format(@"Now I'll count from 1 to 50 and you can jump directly to the button, and please see the current action box before and after clicking on this button."), true),
                new ActionDetails("Button 2 in Task 2", this.mySimpleExample.button2_Task2, true),
                new ActionDetails(String.Format(@"1."), true),
                new ActionDetails(String.Format(@"2."), true),
                new ActionDetails(String.Format(@"3."), true),
                new ActionDetails(String.Format(@"4."), true),
                new ActionDetails(String.Format(@"5."), true),
                new ActionDetails(String.Format(@"6."), true),
                new ActionDetails(String.Format(@"7."), true),
                new ActionDetails(String.Format(@"8."), true),
                new ActionDetails(String.Format(@"9."), true),
                new ActionDetails(String.Format(@"10."), true),
                new ActionDetails(String.Format(@"11."), true),
                new ActionDetails(String.Format(@"12."), true),
                new ActionDetails(String.Format(@"13."), true),
                new ActionDetails(String.Format(@"14."), true),
                new ActionDetails(String.Format(@"15."), true),
                new ActionDetails(String.Format(@"16."), true),
                new ActionDetails(String.Format(@"17."), true),
                new ActionDetails(String.Format(@"18."), true),
                new ActionDetails(String.Format(@"19."), true),
                new ActionDetails(String.Format(@"20."), true),
                new ActionDetails(String.Format(@"21."), true),
                new ActionDetails(String.Format(@"22."), true),
                new ActionDetails(String.Format(@"23."), true),
                new ActionDetails(String.Format(@"24."), true),
                new ActionDetails(String.Format(@"25."), true),
                new ActionDetails(String.Format(@"26."), true),
                new ActionDetails(String.Format(@"27."), true),
                new ActionDetails(String.Format(@"28."), true),
                new ActionDetails(String.Format(@"29."), true),
                new ActionDetails(String.Format(@"30."), true),
                new ActionDetails(String.Format(@"31."), true),
                new ActionDetails(String.Format(@"32."), true),
                new ActionDetails(String.Format(@"33."), true),
                new ActionDetails(String.Format(@"34."), true),
                new ActionDetails(String.Format(@"35."), true),
                new ActionDetails(String.Format(@"36."), true),
                new ActionDetails(String.Format(@"37."), true),
                new ActionDetails(String.Format(@"38."), true),
                new ActionDetails(String.Format(@"39."), true),
                new ActionDetails(String.Format(@"40."), true),
                new ActionDetails(String.Format(@"41."), true),
                new ActionDetails(String.Format(@"42."), true),
                new ActionDetails(String.Format(@"43."), true),
                new ActionDetails(String.Format(@"44."), true),
                new ActionDetails(String.Format(@"45."), true),
                new ActionDetails(String.Format(@"46."), true),
                new ActionDetails(String.Format(@"47."), true),
                new ActionDetails(String.Format(@"48."), true),
                new ActionDetails(String.Format(@"49."), true),
                new ActionDetails(String.Format(@"50."), true),
                new ActionDetails(String.Format(@"Sorry you don't know what I was talking about, " +
                    @"Because you should click it button before we arrive to this level."), true),
                new ActionDetails(String.Format(@"However, next time please jump directly to the button"), true),
                new ActionDetails(String.Format(@"Click the button now and next time don't forget to jump."), true),
                new ActionDetails("Button 2 in Task 2", this.mySimpleExample.button2_Task2, EventType.Click),
                new ActionDetails(new String[]{"Great!...", "Cool!...", "Well!...", "That's it!...", "Good job!...",
                    "Well done!...", "Super!...", "Sweet!...", "That’s a beautiful!...", "Fantastic!...", "Excellent!..."}, true),
                new ActionDetails("Serial Number Box in Remote Control", this.myRemoteControl.snTextBox, true),
                new ActionDetails(String.Format(@"Did you see that?"), true),
                new ActionDetails(String.Format(@"If you did not. Let's try that again, and please."), true),
                new ActionDetails(String.Format(@"Keep your eyes in the current action box."), true),
                new ActionDetails("Button 3 In Task 2", this.mySimpleExample.button3_Task2, false),
                new ActionDetails(String.Format(@"Now click on this button, And I'll count again."), true),
                new ActionDetails(String.Format(@"1."), true),
                new ActionDetails(String.Format(@"2."), true),
                new ActionDetails(String.Format(@"3."), true),
                new ActionDetails(String.Format(@"4."), true),
                new ActionDetails(String.Format(@"5."), true),
                new ActionDetails(String.Format(@"6."), true),
                new ActionDetails(String.Format(@"7."), true),
                new ActionDetails(String.Format(@"8."), true),
                new ActionDetails(String.Format(@"9."), true),
                new ActionDetails(String.Format(@"10."), true),
                new ActionDetails(String.Format(@"11."), true),
                new ActionDetails(String.Format(@"12."), true),
                new ActionDetails(String.Format(@"13."), true),
                new ActionDetails(String.Format(@"14."), true),
                new ActionDetails(String.Format(@"15."), true),
                new ActionDetails(String.Format(@"16."), true),
                new ActionDetails(String.Format(@"17."), true),
                new ActionDetails(String.Format(@"18."), true),
                new ActionDetails(String.Format(@"19."), true),
                new ActionDetails(String.Format(@"20."), true),
                new ActionDetails(String.Format(@"21."), true),
                new ActionDetails(String.Format(@"22."), true),
                new ActionDetails(String.Format(@"23."), true),
                new ActionDetails(String.Format(@"24."), true),
                new ActionDetails(String.Format(@"25."), true),
                new ActionDetails(String.Format(@"26."), true),
                new ActionDetails(String.Format(@"27."), true),
                new ActionDetails(String.Format(@"28."), true),
                new ActionDetails(String.Format(@"29."), true),
                new ActionDetails(String.Format(@"30."), true),
                new ActionDetails(String.Format(@"31."), true),
                new ActionDetails(String.Format(@"32."), true),
                new ActionDetails(String.Format(@"33."), true),
                new ActionDetails(String.Format(@"34."), true),
                new ActionDetails(String.Format(@"35."), true),
                new ActionDetails(String.Format(@"36."), true),
                new ActionDetails(String.Format(@"37."), true),
                new ActionDetails(String.Format(@"38."), true),
                new ActionDetails(String.Format(@"39."), true),
                new ActionDetails(String.Format(@"40."), true),
                new ActionDetails(String.Format(@"41."), true),
                new ActionDetails(String.Format(@"42."), true),
                new ActionDetails(String.Format(@"43."), true),
                new ActionDetails(String.Format(@"44."), true),
                new ActionDetails(String.Format(@"45."), true),
                new ActionDetails(String.Format(@"46."), true),
                new ActionDetails(String.Format(@"47."), true),
                new ActionDetails(String.Format(@"48."), true),
                new ActionDetails(String.Format(@"49."), true),
                new ActionDetails(String.Format(@"50."), true),
                new ActionDetails("Button 3 in Task 2", this.mySimpleExample.button3_Task2, EventType.Click),
                new ActionDetails(new String[]{"Great!...", "Cool!...", "Well!...", "That's it!...", "Good job!...",
                    "Well done!...", "Super!...", "Sweet!...", "That’s a beautiful!...", "Fantastic!...", "Excellent!..."}, true),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                new ActionDetails(String.Format(@"Now I think it is clear, and you can see how the 'NORNERIO-Matrix' " +
                    @"is really flexible, because it allows you to jumb directly to the next mission, " +
                    @"and you don't need to listen to all the details."), true),
                new ActionDetails(String.Format(@"And this feature can give you smart help. And you can just listen to what you find difficult to learn..."), true),
                new ActionDetails(new String[]{"GetAttention"}),
                    #endregion
                // Task number three
                    #region 3rd Task
                new ActionDetails(String.Format(@"Task number 3...")),
                new ActionDetails("Task 3", this.mySimpleExample.groupBox_Task3, false),
                new ActionDetails(String.Format(@"Task number 3..."), true),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                new ActionDetails(String.Format(@"Now let's learn one more feature in NORNERIO-Matrix."), true),
                new ActionDetails(String.Format(@"And this feature is allow you to learn how to use our product easyly."), true),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                new ActionDetails(String.Format(@"Now let's go ahead and try this out.."), true),
                new ActionDetails(String.Format(@"First please add you name here"), true),
                new ActionDetails("Free Speech Box in Task 3", this.mySimpleExample.textBox_NameToSpeech, true),
                new ActionDetails("Free Speech Box in Task 3", this.mySimpleExample.textBox_NameToSpeech, EventType.TextChanged),
                new ActionDetails(new String[]{"Great!...", "Cool!...", "Well!...", "That's it!...", "Good job!...",
                    "Well done!...", "Super!...", "Sweet!...", "That’s a beautiful!...", "Fantastic!...", "Excellent!..."}, true),
                new ActionDetails("Speech button in Task 3", this.mySimpleExample.button_DoSpeech, false),
                new ActionDetails(String.Format(@"Now click on this button."), true),
                new ActionDetails("Explain button in Task 3", this.mySimpleExample.button_Task3_Clear, true),
                new ActionDetails(String.Format(@"Then click on this button after finishing it task."), true),
                new ActionDetails("Speech button in Task 3", this.mySimpleExample.button_DoSpeech, true),
                new ActionDetails("Explain button in Task 3", this.mySimpleExample.button_Task3_Clear, EventType.Click),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                new ActionDetails("Speech button in Task 3", this.mySimpleExample.button_DoSpeech, true),
                new ActionDetails(String.Format(@"As you can see when you click on this button. I'll speech you name."), true),
                new ActionDetails(String.Format(@"And the important thing I like to bay your attention here is, if you need to change the name you can return again to changing."), true),
                new ActionDetails(String.Format(@"The magic, behind this feature is that when I teach you any thing you can " + 
                    @"practice it as many times as you like. Untill you feel professional using it!. And to try by different methods to arrive to the mastery!."), true),
                new ActionDetails(String.Format(@"And the cool thing here is, when you go to practice. I'll not send you any comments."), true),
                new ActionDetails(String.Format(@"So you can feel free to review any thing I taught you in the past without any restrictions."), true),
                new ActionDetails(new String[]{"GetAttention"}),
                    #endregion
                // Task number four
                    #region 4th Task
                new ActionDetails(String.Format(@"Task number 4...")),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                new ActionDetails(String.Format(@"Now let's learn one more concept in NORNERIO-Matrix called 'Premature Implementation'... And I'll teach you this concept through"), true),
                new ActionDetails("Task 4", this.mySimpleExample.groupBox_Task4, false),
                new ActionDetails(String.Format(@"Task number 4..."), true),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                new ActionDetails(String.Format(@"This feature gives you flexible and intelligent support."), true),
                new ActionDetails(String.Format(@"And to explain this concept"), true),
                new ActionDetails("Task 4", this.mySimpleExample.groupBox_Task4, true),
                new ActionDetails(String.Format(@"We have created this simple Task for you"), true),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                new ActionDetails(String.Format(@"Now let's go ahead and try this out.."), true),
                new ActionDetails(String.Format(@"In this mission you just need to add your birth date,"), true),
                new ActionDetails("Year List in Task 4", this.mySimpleExample.comboBox_Year, true),
                new ActionDetails(String.Format(@"So, let's go ahead and select the year of birth from this list."), true),
                new ActionDetails("Year List in Task 4", this.mySimpleExample.comboBox_Year, EventType.TextChanged),
                new ActionDetails(new String[]{"Great!...", "Cool!...", "Well!...", "That's it!...", "Good job!...",
                    "Well done!...", "Super!...", "Sweet!...", "That’s a beautiful!...", "Fantastic!...", "Excellent!..."}, true),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                new ActionDetails(String.Format(@"As you know, the next thing you should do here is"), true),
                new ActionDetails("Month List in Task 4", this.mySimpleExample.comboBox_Month, true),
                new ActionDetails(String.Format(@"selecting the month."), true),
                    #region 'Premature Implementation...!'
                new ActionDetails(new String[]{"Think"}),
                new ActionDetails(String.Format(@"But... What will happen if you did any thing wrong?..."), true),
                new ActionDetails(new String[]{"Pleased"}),
                new ActionDetails(String.Format(@"Don't worry!... 'NORNERIO-Matrix' will not leave you alone..."), true),
                new ActionDetails(String.Format(@"Now let's try this out."), true),
                new ActionDetails(String.Format(@"You know.."), true),
                new ActionDetails("Month List in Task 4", this.mySimpleExample.comboBox_Month, true),
                new ActionDetails(String.Format(@"'Selecting the month' is the next step... And you can not input the day before the month, Because"), true),
                new ActionDetails("Day List in Task 4", this.mySimpleExample.comboBox_Day, true),
                new ActionDetails(String.Format(@"The count of day depends on."), true),
                new ActionDetails("Month List in Task 4", this.mySimpleExample.comboBox_Month, true),
                new ActionDetails(String.Format(@"The selected month!.."), true),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                new ActionDetails(String.Format(@"So, if you jump to mission after the next mission."), true),
                new ActionDetails("Day List in Task 4", this.mySimpleExample.comboBox_Day, false),
                new ActionDetails(String.Format(@"like input the day."), true),
                new ActionDetails("'Check Date Button' in Task 4", this.mySimpleExample.button_CheckDate, true),
                new ActionDetails(String.Format(@"Or clicking on check button."), true),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                new ActionDetails(String.Format(@"And even, if you leap to conclusions."), true),
                new ActionDetails(String.Format(@"like clicking this button"), true),
                new ActionDetails("Result button in Task 4", this.mySimpleExample.button_DayName, true),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                new ActionDetails(String.Format(@"So, If you make this mistake."), true),
                new ActionDetails("'NORNERIO-Matrix logo'", this.myRemoteControl.matrixPicture, true),
                new ActionDetails(String.Format(@"You will see a flash in the 'NORNERIO-Matrix' icon, and this flash means. 'Premature Implementation'..."), true),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                new ActionDetails(String.Format(@"Now you can try this mistake and you will see how 'NORNERIO-Matrix' can give you intelligence support."), true),
                new ActionDetails(String.Format(@"But please don't forget?..."), true),
                new ActionDetails("Month List in Task 4", this.mySimpleExample.comboBox_Month, true),
                new ActionDetails(String.Format(@"Selecting the month is the next step."), true),
                new ActionDetails("Month List in Task 4", this.mySimpleExample.comboBox_Month, EventType.TextChanged),
                new ActionDetails(new String[]{"Great!...", "Cool!...", "Well!...", "That's it!...", "Good job!...",
                    "Well done!...", "Super!...", "Sweet!...", "That’s a beautiful!...", "Fantastic!...", "Excellent!..."}, true),
                new ActionDetails("Day List in Task 4", this.mySimpleExample.comboBox_Day, true),
                new ActionDetails(String.Format(@"And After selectig the month. finally select the day of birth from this list. But if you click on"), true),
                new ActionDetails("'Check Date button' in task 4", this.mySimpleExample.button_CheckDate, true),
                new ActionDetails(String.Format(@"this button."), true),
                new ActionDetails("'Result button' in task number 4", this.mySimpleExample.button_DayName, true),
                new ActionDetails(String.Format(@"Or this button."), true),
                new ActionDetails("'NORNERIO-Matrix' Logo", this.myRemoteControl.matrixPicture, true),
                new ActionDetails(String.Format(@"You will see a flash in the 'NORNERIO-Matrix' icon."), true),
                new ActionDetails(String.Format(@"And you can try this mistake, but blease don't forget."), true),
                new ActionDetails("Day List in Task 4", this.mySimpleExample.comboBox_Day, true),
                new ActionDetails(String.Format(@"Selecting the day is the next step."), true),
                new ActionDetails("Day List in Task 4", this.mySimpleExample.comboBox_Day, EventType.TextChanged),
                new ActionDetails(new String[]{"Great!...", "Cool!...", "Well!...", "That's it!...", "Good job!...",
                    "Well done!...", "Super!...", "Sweet!...", "That’s a beautiful!...", "Fantastic!...", "Excellent!..."}, true),
                    #endregion
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                new ActionDetails(String.Format(@"When you have complet adding your birth date you just need to click,"), true),
                new ActionDetails("'Chak Date Button' in Task 4", this.mySimpleExample.button_CheckDate, true),
                new ActionDetails(String.Format(@"on this button to confirm if this birth is valid or not."), true),
                new ActionDetails("'Chak Date Button' in Task 4", this.mySimpleExample.button_CheckDate, EventType.Click),
                new ActionDetails(new String[]{"Great!...", "Cool!...", "Well!...", "That's it!...", "Good job!...",
                    "Well done!...", "Super!...", "Sweet!...", "That’s a beautiful!...", "Fantastic!...", "Excellent!..."}, true),
                new ActionDetails(String.Format(@"After that just."), true),
                new ActionDetails("'Result Button' in Task 4", this.mySimpleExample.button_DayName, true),
                new ActionDetails(String.Format(@"Click on this button."), true),
                new ActionDetails(String.Format(@"And if your inputs is ok. I'll show you useful information about your self"), true),
                new ActionDetails("'Result Button' in Task 4", this.mySimpleExample.button_DayName, EventType.Click),
                new ActionDetails(new String[]{"Great!...", "Cool!...", "Well!...", "That's it!...", "Good job!...",
                    "Well done!...", "Super!...", "Sweet!...", "That’s a beautiful!...", "Fantastic!...", "Excellent!..."}, true),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                new ActionDetails(String.Format(@"As you can see, it's very very easy and fun to learn any thing with 'NORNERIO-Matrix' technology."), true),
                new ActionDetails(String.Format(@"And please note, all the task in this example without any title and without evident  interface."), true),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                new ActionDetails(String.Format(@"Of course that will not happen in real world. But we just make this 'difficult situation' to show you, how it's easy and fun to learn any thing with 'NORNERIO-Matrix' technology."), true),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                new ActionDetails(String.Format(@"I really hope I have shown you how flexible the 'NORNERIO-Matrix' technology can be. And I like to thank you for viewing.."), true),
                new ActionDetails(new String[]{"Acknowledge", "Announce", "Congratulate", "GestureUp", "Greet",
                    "Pleased", "Read", "Suggest", "Think", "Blink", "GetAttention", "Surprised", "Uncertain", "Write"}),
                new ActionDetails(String.Format(@"So, we invite you to visit our web site at."), true),
                new ActionDetails(String.Format(@"CalveRix dot example!."), true),
                new ActionDetails(@"www.CalveRix.example....."),
                new ActionDetails(String.Format(@"Thank you again and,"), true),
                new ActionDetails(new String[]{"Wave"}),
                new ActionDetails(String.Format(@"Goodbye!..."), true),
                    #endregion
            };

            // The tour flag is already true, so this array passes the check in AK_Actions and
            // starts a normal session with a new refactor and agent.
            this.AK_Actions(ak_SupportActions);
        }

        /// <summary>
        /// Used when RemoteControl call onDoClosing event
        /// </summary>
        private void myRemoteControl_onDoClosing()
        {
            // Triggered from the remote itself, so the remote, the example form and the agent are
            // all disposed while the remote's closing is in progress.
            this.Dispose();
        }
        #endregion

        #region myAK_Agent events
        /// <summary>
        /// Used when myAK_Agent call onActionEvent event
        /// </summary>
        private void myAK_Agent_onActionEvent()
        {
            // Send to every client
            if (onActionEvent != null)
                this.onActionEvent();
        }

        /// <summary>
        /// Used when myAK_Agent call onPauseEvent event
        /// </summary>
        private void myAK_Agent_onPauseEvent(int currentSN)
        {
            // Send to every client
            if (onPauseEvent != null)
                this.onPauseEvent(currentSN);
        }

        /// <summary>
        /// Used when myAK_Agent call onStopEvent event
        /// </summary>
        private void myAK_Agent_onStopEvent()
        {
            // Send to every client
            if (onStopEvent != null)
                this.onStopEvent();
        }

        /// <summary>
        /// Used when myAK_Agent call onDoAction event
        /// </summary>
        private void myAK_Agent_onDoAction(int snToRun)
        {
            // Requests to run a serial number are ignored unless a session is active. After Pause
            // or Stop, the agent's requests do nothing here.
            if (isHelpActive)
            {
                // A serial number equal to the length is one past the last action. For example,
                // with 10 actions the valid numbers are 0 to 9, and a request for 10 ends the
                // session through Stop.
                if (snToRun == this.myActionRefactor.GetSNLength)
                {
                    // Stop resets the serial number to 0 and clears isHelpActive, so no further
                    // requests are handled until Action is called again.
                    Stop();
                }
                else switch (this.myActionRefactor.GetActionDetails[snToRun].GetActionType)
                {
                    // Each handled case first records snToRun as the current position in the
                    // refactor, then asks the agent to carry out the step.
                    case ActionType.Separator:
                        // A separator is shown as a thought bubble with the separator text.
                        SetCurrentSN(snToRun);
                        string separator = this.myActionRefactor.GetActionDetails[snToRun].GetSeparator;
                        this.myAK_Agent.DoThink(separator); break;
                    // A message is either spoken or shown as a thought, chosen by the entry's
                    // GetDoSpeech flag.
                    case ActionType.Message:
                        SetCurrentSN(snToRun);
                        bool isSpeech = this.myActionRefactor.GetActionDetails[snToRun].GetDoSpeech;
                        string msg = this.myActionRefactor.GetActionDetails[snToRun].GetMessage;
                        // For example, an entry created with the text "Task 2" and true has
                        // GetDoSpeech true, so the agent speaks it instead of thinking it.
                        if (isSpeech) this.myAK_Agent.DoSpeak(msg);
                        else this.myAK_Agent.DoThink(msg);
                        break;
                    // An event step only records the position and makes no agent call. Moving on
                    // from it depends on the refactor raising a user event, handled in
                    // myActionRefactor_onEventHappend.
                    case ActionType.Event:
                        SetCurrentSN(snToRun);
                        break;
                    // GoTo moves the agent to the entry's control, and GetIsFast selects the fast
                    // movement.
                    case ActionType.GoTo:
                        SetCurrentSN(snToRun);
                        Control goToControl = this.myActionRefactor.GetActionDetails[snToRun].GetGoToControl;
                        bool isGoFast = this.myActionRefactor.GetActionDetails[snToRun].GetIsFast;
                        this.myAK_Agent.DoGoTo(goToControl, isGoFast); break;
                    // Animation plays the named animation from the entry.
                    case ActionType.Animation:
                        SetCurrentSN(snToRun);
                        string animation = this.myActionRefactor.GetActionDetails[snToRun].GetAnimation;
                        this.myAK_Agent.DoPlay(animation); break;
                    // Any other action type is ignored and the current position is not updated.
                    default: break;
                }
            }
        }

        /// <summary>
        /// Used when myAK_Agent call onSNChanged event
        /// </summary>
        private void myAK_Agent_onSNChanged(int currentSN)
        {
            // All serial number changes, including the reset to 0 in Stop, go through the same
            // method.
            WhenSNChanged(currentSN);
        }
        #endregion
        /// <summary>
        /// Do everything when serial number changed
        /// </summary>
        /// <param name="newSN">New Serial Number</param>
        private void WhenSNChanged(int newSN)
        {
            // The remote's serial number box is updated first, then the tour windows, and clients
            // are notified last.
            this.myRemoteControl.AK_SetSNBox(newSN);

            // Does nothing unless the session was started as the built-in tour.
            ForAK_MatrixTourOnly(newSN);

            // Clients are told after the internal updates, so the remote already shows newSN when
            // they run.
            if (onSNChanged != null)
                onSNChanged(newSN);
        }

        /// <summary>
        /// Shows or hides the example form and brings up the remote control at fixed serial number
        /// ranges, only while the built-in tour runs.
        /// </summary>
        private void ForAK_MatrixTourOnly(int currentSN)
        {
            // Outside the tour, serial numbers never affect window visibility.
            if (this.isRunAsAK_MatrixTour)
            {
                // Serial numbers 4 to 363 show the example form. Below 4 or from 367 on it is
                // hidden. For 364, 365 and 366 neither branch applies, so the form keeps its
                // current state.
                if (currentSN >= 4 && currentSN < 364)
                {
                    // Show is called only when the form is hidden, so repeated serial numbers in
                    // the range cost nothing.
                    if (!this.mySimpleExample.Visible) this.mySimpleExample.Show();
                }
                else if (currentSN < 4 || currentSN >= 367 )
                    if (this.mySimpleExample.Visible) this.mySimpleExample.Hide();
                // Inside these inclusive ranges the remote control is made visible. For example,
                // 50 falls within 42 to 70, and 141 within 138 to 141. Outside them the remote's
                // visibility is left as it is.
                if ((currentSN >= 42 && currentSN <= 70) ||
                    (currentSN >= 138 && currentSN <= 141) || (currentSN >= 197 && currentSN <= 201) ||
                    (currentSN >= 330 && currentSN <= 331) || (currentSN >= 345 && currentSN <= 346))
                {
                    // Any exception from reading Visible or calling Show is discarded, so the
                    // serial number update carries on to notify clients.
                    try { if (!this.myRemoteControl.Visible) this.myRemoteControl.Show(); }
                    catch (Exception) {  }
                }
            }
        }

        #region Public Methods
        /// <summary>
        /// To run all action. Start from start
        /// </summary>
        /// <param name="currentSN">To return from paused status</param>
        public void Action(int currentSN)
        {
            // The icon is switched and isHelpActive is set before the agent starts. Requests the
            // agent raises from Action are therefore already handled by myAK_Agent_onDoAction.
            this.myRemoteControl.AK_MatrixIcon(IconType.Action);
            // From here on, agent requests and refactor user events are processed.
            isHelpActive = true;
            // currentSN is the starting point. The remote passes the number to resume from, and
            // the refactor's next index is passed when moving on.
            this.myAK_Agent.Action(currentSN);
        }

        /// <summary>
        /// To stop the actions temporarily
        /// </summary>
        public void Pause()
        {
            // Pause only changes the icon and the gate. The refactor keeps its current serial
            // number.
            this.myRemoteControl.AK_MatrixIcon(IconType.Ready);
            // Cleared before the agent pauses, so any callback the agent raises while pausing is
            // ignored by the gated handlers.
            isHelpActive = false;
            this.myAK_Agent.Pause();
        }

        /// <summary>
        /// Stop all thing
        /// </summary>
        public void Stop()
        {
            // Unlike Pause, Stop resets the position so the next Action starts from wherever it is
            // told, with the box showing 0.
            this.myRemoteControl.AK_MatrixIcon(IconType.Stop);
            // Cleared first, so agent callbacks raised by the reset and stop below are ignored by
            // the gated handlers.
            isHelpActive = false;
            // Updates the remote box to 0, hides the example form when the tour runs (0 is below
            // 4), and raises onSNChanged with 0.
            this.WhenSNChanged(0);
            // Resets the refactor's stored position to 0 as well, so both the display and the
            // refactor agree.
            this.SetCurrentSN(0);
            // The agent is stopped last, after the serial number has been reset everywhere else.
            this.myAK_Agent.Stop();
        }

        /// <summary>
        /// Manual Think
        /// </summary>
        /// <param name="myText">Text To Say</param>
        public void DoManualThink(string myText)
        {
            // Manual actions bypass the isHelpActive gate and the serial number, so they work
            // during a session, while paused and while stopped, once the agent exists.
            this.myAK_Agent.AK_ManualThink(myText);
            // The specific event is raised before the general one, so handlers of both see the
            // same order for every manual method.
            if (OnManualThink != null) OnManualThink();
            if (onManual_AnyOneHappened != null) onManual_AnyOneHappened();
        }

        /// <summary>
        /// Manual Speak
        /// </summary>
        /// <param name="myText">Text To Say</param>
        public void DoManualSpeak(string myText)
        {
            // Also used for the greeting spoken when SimpleExample requests speech, so that
            // greeting raises OnManualSpeak and onManual_AnyOneHappened too.
            this.myAK_Agent.AK_ManualSpeak(myText);
            if (OnManualSpeak != null) OnManualSpeak();
            if (onManual_AnyOneHappened != null) onManual_AnyOneHappened();
        }

        /// <summary>
        /// Manual Play
        /// </summary>
        /// <param name="myAnimation">Animation To play</param>
        public void DoManualPlay(string myAnimation)
        {
            // The animation name is passed to the agent as given, with no check against a list.
            this.myAK_Agent.AK_ManualPlay(myAnimation);
            if (OnManualPlay != null) OnManualPlay();
            if (onManual_AnyOneHappened != null) onManual_AnyOneHappened();
        }

        /// <summary>
        /// Manual Go To
        /// </summary>
        /// <param name="myControl">Control To Go</param>
        /// <param name="isGoFast">Go to cotrol fast</param>
        public void DoManualGoTo(Control myControl, bool isGoFast)
        {
            // isGoFast is passed through to the agent unchanged, as with the fast flag of GoTo
            // steps in a session.
            this.myAK_Agent.AK_ManualGoTo(myControl, isGoFast);
            if (onManualGoTo != null) onManualGoTo();
            if (onManual_AnyOneHappened != null) onManual_AnyOneHappened();
        }
        #endregion

        /// <summary>
        /// Turns a SimpleExample speech request into a spoken greeting built from a randomly chosen
        /// opening and the text received.
        /// </summary>
        private void mySimpleExample_onReceiveDoSpeech(string realText)
        {
            // Seven openings. Adding or removing entries changes the range used below
            // automatically, because that range is based on the array length.
            string[] speech_Start = {"Hello,", "Hi,", "How are you!", "Congratulation,", "I'm your servant",
                "I will be glad to help", "I will be very happy to help"};
            // Random.Next excludes the upper bound, so with seven openings the index is 0 to 6 and
            // always valid.
            int random_speech = random.Next(0, speech_Start.Length);
            // For example, with the greeting "Hi," and the name "Sam", this speaks "Hi, Sam.
            // Welcome to 'NORNERIO-Matrix!'".
            DoManualSpeak(String.Format("{0} {1}. Welcome to 'NORNERIO-Matrix!'", speech_Start[random_speech], realText));
        }
    }
}
