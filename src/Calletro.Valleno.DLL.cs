/*
 * Hosts a Microsoft Agent ActiveX control in a small user control, loads a character into it, and
 * has that character speak, think, play animations or move beside another control. Action, Pause
 * and Stop record a status and raise events. In Action status, a timer polls the last tracked
 * request, and when that request ends, the step number goes up and onDoAction is raised with it so
 * subscribers can run the next step. The manual calls send the same requests without starting the
 * timer, so they never move the sequence on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace Calletro.Valleno.DLL
{
    internal class AK_Agent : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Supplies the Characters collection that AK_Initialization loads the character from.
        /// </summary>
        private AxAgentObjects.AxAgent axAgent1;
        /// <summary>
        /// Polls the status of the last tracked request. The Do* methods and non-manual GoTo start
        /// it, and every tick and every status change stop it.
        /// </summary>
        private System.Windows.Forms.Timer timer_IAgentCtlRequest_Status;
        private System.ComponentModel.IContainer components;

        internal AK_Agent()
        {
            InitializeComponent();

            // Start Own Code
            AK_Initialization();
            // End Own Code
        }
        // UserControl overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AK_Agent));
            this.axAgent1 = new AxAgentObjects.AxAgent();
            this.timer_IAgentCtlRequest_Status = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.axAgent1)).BeginInit();
            this.SuspendLayout();
            // 
            // axAgent1
            // 
            this.axAgent1.Enabled = true;
            this.axAgent1.Location = new System.Drawing.Point(8, 8);
            this.axAgent1.Name = "axAgent1";
            this.axAgent1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axAgent1.OcxState")));
            this.axAgent1.Size = new System.Drawing.Size(32, 32);
            this.axAgent1.TabIndex = 0;
            // 
            // timer_IAgentCtlRequest_Status
            // 
            this.timer_IAgentCtlRequest_Status.Tick += new System.EventHandler(this.timer_IAgentCtlRequest_Status_Tick);
            // 
            // AK_Agent
            // 
            this.Controls.Add(this.axAgent1);
            this.Name = "AK_Agent";
            this.Size = new System.Drawing.Size(48, 56);
            ((System.ComponentModel.ISupportInitialize)(this.axAgent1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Only Action status lets the tick handler advance the step.
        /// </summary>
        private ActionStatus myActionStatus;

        internal delegate void ActionEvent();
        internal event ActionEvent onActionEvent;

        internal delegate void PauseEvent(int CurrentSN);
        internal event PauseEvent onPauseEvent;

        internal delegate void StopEvent();
        internal event StopEvent onStopEvent;

        internal delegate void SNChanged(int CurrentSN);
        internal event SNChanged onSNChanged;

        /// <summary>
        /// Raised with the step to run, once on entering Action and again each time a polled
        /// request ends.
        /// </summary>
        internal delegate void DoAction(int SNToRun);
        internal event DoAction onDoAction;

        // Microsoft Agent request status values
        private const int RequestStatusComplete = 0;
        /// <summary>
        /// Complete, Failed and Interrupted all count as finished, so a failed request still moves
        /// the sequence to the next step.
        /// </summary>
        private const int RequestStatusFailed = 1;
        private const int RequestStatusInterrupted = 3;

        /// <summary>
        /// Stays null if loading fails. Calls on it then throw inside their try blocks and are
        /// silently ignored.
        /// </summary>
        private AgentObjects.IAgentCtlCharacterEx character;

        private int currentSN = 0;
        /// <summary>
        /// The request the timer checks. Show and the non-manual calls overwrite it, and the manual
        /// calls leave it alone.
        /// </summary>
        private AgentObjects.IAgentCtlRequest iAgentCtlRequest = null;

        #region Own Code Methods
        private void AK_Initialization()
        {
            try
            {
                // IDLanguage=0x0409
                axAgent1.Characters.Load("Robby", "Robby.acs");
                character = axAgent1.Characters["Robby"];
                // 0x409 is the US English language ID, matching the note above.
                character.LanguageID = 0x409;
                iAgentCtlRequest = character.Show(null);
            }
            catch
            {
            }
            // Set directly rather than through ChangeStatus, so no onStopEvent is raised while the
            // control is being built.
            myActionStatus = ActionStatus.Stop;
        }

        private void RunAction(int SNToRun)
        {
            if (onDoAction != null)
                onDoAction(SNToRun);
        }

        #region Manager
        /// <summary>
        /// Sets the step first through CurrentSN, which raises onSNChanged, and then enters Action,
        /// which runs that same step.
        /// </summary>
        internal void Action(int CurrentSN)
        {
            this.CurrentSN = CurrentSN;
            ChangeStatus(ActionStatus.Action);
        }

        internal void Pause()
        {
            ChangeStatus(ActionStatus.Pause);
        }

        internal void Stop()
        {
            ChangeStatus(ActionStatus.Stop);
        }

        #endregion

        #endregion

        #region Agent Methods

        internal void DoThink(string myText)
        {
            try
            {
                iAgentCtlRequest = character.Think(myText);
                // Starting the timer lets the tick handler advance to the next step once this
                // request ends.
                timer_IAgentCtlRequest_Status.Enabled = true;
            }
            catch
            {
            }
        }

        internal void DoSpeak(string myText)
        {
            try
            {
                iAgentCtlRequest = character.Speak(myText, null);
                timer_IAgentCtlRequest_Status.Enabled = true;
            }
            catch
            {
            }
        }

        internal void DoPlay(string myAnimation)
        {
            try
            {
                iAgentCtlRequest = character.Play(myAnimation);
                timer_IAgentCtlRequest_Status.Enabled = true;
            }
            catch
            {
            }
        }

        internal void DoGoTo(Control myControl, bool isGoFast)
        {
            GoTo(myControl, isGoFast, false);
        }

        private void GoTo(Control myControl, bool isGoFast, bool isManual)
        {
            var myForm = myControl.FindForm();
            Control myParentCtrl = myControl;

            // Begins at the form's position and adds the Location of each container up to the
            // form. For a form at X 100, a panel at 20 and a control at 30, myX comes out as 150.
            int accuLocationX = myForm.Location.X;
            int accuLocationY = myForm.Location.Y;

            // Walks up from the control's parent and stops at the form, whose position was counted
            // at the start.
            while (true)
            {
                myParentCtrl = GetParentControl(myParentCtrl);
                if (myForm == myParentCtrl)
                    break;

                accuLocationX += myParentCtrl.Location.X;
                accuLocationY += myParentCtrl.Location.Y;
            }

            int intX;
            bool isMoveRight = true;

            int myX;
            int myY;
            myX = myControl.Location.X + accuLocationX;
            myY = myControl.Location.Y + accuLocationY;

            // With myX at 150 the target X is 22. At 140 or below, the character goes just past
            // the control's right edge instead, and isMoveRight turns false, which picks the other
            // gesture below.
            if (myX > 140)
                intX = myX - 128;
            else
            {
                isMoveRight = false;
                intX = myX + myControl.Size.Width;
            }

            int intY;
            // A bordered form adds 4 pixels. Otherwise the target sits at the control's vertical
            // middle: for myY 200 and height 30, intY is 215, or 219 with a border.
            if (myForm.FormBorderStyle == FormBorderStyle.None)
                intY = myY + myControl.Size.Height / 2;
            else
                intY = myY + 4 + myControl.Size.Height / 2;

            // Values outside the short range throw OverflowException out of GoTo here, before the
            // try below, so the character neither moves nor gestures.
            short shortX = Convert.ToInt16(intX);
            short shortY = Convert.ToInt16(intY);
            try
            {
                // The fast move passes 0 as its third argument and swallows its own errors, so the
                // gesture still plays. An error in the slow move, which passes 1, skips the
                // gesture.
                if (isGoFast)
                {
                    try
                    {
                        character.MoveTo(shortX, shortY, 0);
                    }
                    catch
                    {
                    }
                }
                else
                    character.MoveTo(shortX, shortY, 1);

                // The manual path plays the gesture without storing the request or starting the
                // timer, so it never advances the step.
                if (isMoveRight)
                    if (isManual)
                    {
                        try
                        {
                            character.Play("GestureLeft");
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            iAgentCtlRequest = character.Play("GestureLeft");
                            timer_IAgentCtlRequest_Status.Enabled = true;
                        }
                        catch
                        {
                        }
                    }
                else if (isManual)
                {
                    try
                    {
                        character.Play("GestureRight");
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        iAgentCtlRequest = character.Play("GestureRight");
                        timer_IAgentCtlRequest_Status.Enabled = true;
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        private Control GetParentControl(Control myControl)
        {
            return myControl.Parent; // Return it
        }

        #endregion

        #region Manual Calling
        internal void AK_ManualThink(string myText)
        {
            try
            {
                character.Think(myText);
            }
            catch
            {
            }
        }

        internal void AK_ManualSpeak(string myText)
        {
            try
            {
                character.Speak(myText, null);
            }
            catch
            {
            }
        }

        internal void AK_ManualPlay(string myAnimation)
        {
            try
            {
                character.Play(myAnimation);
            }
            catch
            {
            }
        }

        internal void AK_ManualGoTo(Control myControl, bool isGoFast)
        {
            GoTo(myControl, isGoFast, true);
        }
        #endregion

        /// <summary>
        /// Each branch first calls character.Stop(null) and ignores any error. The null checks
        /// before IdleOn cover a character that never loaded.
        /// </summary>
        private void ChangeStatus(ActionStatus myActionStatus)
        {
            // Stored before branching, so the tick handler sees the new status on its next run.
            this.myActionStatus = myActionStatus;

            if (myActionStatus == ActionStatus.Action)
            {
                // Stop Waiting

                timer_IAgentCtlRequest_Status.Enabled = false;
                try
                {
                    character.Stop(null);
                }
                catch
                {
                }

                if (character != null) character.IdleOn = true;
                // Runs the current step at once. Later steps come from the tick handler after each
                // tracked request ends.
                RunAction(currentSN);
                if (onActionEvent != null)
                    onActionEvent();
            }
            else if (myActionStatus == ActionStatus.Pause)
            {
                // Stop Waiting
                try
                {
                    character.Stop(null);
                }
                catch
                {
                }
                if (character != null) character.IdleOn = true;
                // With the timer off, a request that is still running is never polled. Resuming
                // takes a new Action call with the step to continue from.
                timer_IAgentCtlRequest_Status.Enabled = false;
                if (onPauseEvent != null)
                    onPauseEvent(CurrentSN);
            }
            else
            {
                // Stop Waiting
                try
                {
                    character.Stop(null);
                }
                catch
                {
                }
                if (character != null) character.IdleOn = false;
                timer_IAgentCtlRequest_Status.Enabled = false;
                if (onStopEvent != null)
                    onStopEvent();
            }
        }

        /// <summary>
        /// Every write, including the increment in the tick handler, raises onSNChanged with the
        /// new value.
        /// </summary>
        private int CurrentSN
        {
            get
            {
                return currentSN;
            }
            set
            {
                currentSN = value;
                if (onSNChanged != null)
                    onSNChanged(value);
            }
        }

        /// <summary>
        /// Turns itself off first so each check runs once. It turns itself back on at the end only
        /// while the request is still running and the status is Action.
        /// </summary>
        private void timer_IAgentCtlRequest_Status_Tick(object sender, System.EventArgs e)
        {
            timer_IAgentCtlRequest_Status.Enabled = false;

            if (myActionStatus != ActionStatus.Action)
                return;
            if (iAgentCtlRequest != null)
                if (iAgentCtlRequest.Status == RequestStatusComplete || iAgentCtlRequest.Status == RequestStatusInterrupted || iAgentCtlRequest.Status == RequestStatusFailed)
                {
                    // passed successfully to the destination, start working
                    CurrentSN++;
                    // If step 3 ends, CurrentSN becomes 4, which raises onSNChanged(4) and then
                    // onDoAction(4). A tracked Do* call that follows starts the timer again.
                    RunAction(CurrentSN);
                    return;
                }
            timer_IAgentCtlRequest_Status.Enabled = true; // still wait until back to Idle Status
        }

    }
}
