/*
 * Sequences one DPV1 read or write for one axis at a time as a timer-driven state machine, and
 * tells listeners what to do through events. NewReq starts from Idle, raises OnCommStateChanged
 * with the send-request state and starts an 850 ms timer. Each tick publishes the current step,
 * and feedback steps stop the timer until the listener answers through ReqUpdate. ReqUpdate
 * records the outcome and restarts the timer, so the next tick publishes it and returns to Idle; a
 * busy answer is retried after eight ticks. Changes of eCS are also reported on OnCommStateUpdate,
 * except when leaving a send-request state.
 */
using System;
using System.Windows.Forms;
using TwinCAT;
using TwinCAT.Ads;
using Timer = System.Windows.Forms.Timer;


namespace AppSinamicFansRunTimeReset
{
    /// <summary>
    /// One shared state machine, so a second request is dropped until the first has returned to
    /// Idle.
    /// </summary>
    internal class Dpv1CommSerializer
    {
        #region events and delegates

        /// <summary>
        /// Raised for each step the listener must act on. The same args instance is rewritten
        /// before every raise, so a handler must copy any value it wants to keep.
        /// </summary>
        public delegate void CommStateChanged(object me, CommStateChangedEventArgs e);

        public event CommStateChanged OnCommStateChanged;

        /// <summary>
        /// Raised from the eCS setter with the separate args2 instance, so an update never
        /// overwrites the values handed to OnCommStateChanged.
        /// </summary>
        public delegate void CommStateUpdate(object me, CommStateChangedEventArgs e);

        public event CommStateUpdate OnCommStateUpdate;

        #endregion

        #region local variables

        /// <summary>
        /// A WinForms timer, so ticks, and the events raised from them, run on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer TimeScan;
        /// <summary>
        /// Axis of the request in progress; ReqUpdate discards feedback for any other axis.
        /// </summary>
        private AxisHardwareRef eActAxisRef;
        /// <summary>
        /// Copied into args2 on every update; NewReq leaves it unchanged.
        /// </summary>
        public CommDirection eCD;
        CommStateChangedEventArgs args;
        CommStateChangedEventArgs args2;
        /// <summary>
        /// Ticks spent busy since the last reset, which NewReq and each SendReadReq or SendWriteReq
        /// tick perform.
        /// </summary>
        private int ActDelayCountWhenBusy;
        #endregion
        private CommunicationState _eCS;
        public CommunicationState eCS
        {
            get
            { return _eCS; }
            set
            {
                // Assigning the same value raises nothing. The check is on the old value, so the
                // hop from SendReadReq to ReadFedback in NewReq gives no update, while entering
                // SendReadReq does.
                if ((_eCS != value)
                    && (_eCS != CommunicationState.SendReadReq)
                    && (_eCS != CommunicationState.SendWriteReq)
                    )
                {
                    //Provides updates on all steps of the communication progress
                    args2.eCS = value; args2.eCD = this.eCD; 
                    args2.eActAxisRef = eActAxisRef;
                    if (this.OnCommStateUpdate != null)
                        this.OnCommStateUpdate(this, args2);

                }

                // Stored after the event, so an update handler reading eCS still sees the old
                // state.
                _eCS = value;

                switch (_eCS)
                {
                        case CommunicationState.Idle:
                        _eCS = value;
                            break;
                }
            }
        }

        #region constructor

        /// <summary>
        /// Starts Idle with no axis and no direction; the timer is created stopped, and only NewReq
        /// or ReqUpdate start it.
        /// </summary>
        public Dpv1CommSerializer()
        {

            this.eActAxisRef = AxisHardwareRef.None;
            this.eCS = CommunicationState.Idle;
            this.eCD = CommDirection.None;

            this.TimeScan = new Timer();
            // Spacing between steps; with the busy limit, a busy drive is retried after about 8 ×
            // 850 = 6800 ms.
            this.TimeScan.Interval = 850;
            this.TimeScan.Tick += new EventHandler(TimeScan_Tick);
            this.args = new CommStateChangedEventArgs();
            this.args2 = new CommStateChangedEventArgs();
        }

        #endregion



        #region DPV1 Communication Manager Reset
        /// <summary>
        /// Does nothing unless the machine is Idle and the direction is Read or Write. The caller
        /// gets no result, so IsIdle is the way to check beforehand.
        /// </summary>
        public void NewReq(AxisHardwareRef eAxisRef, CommDirection eComDir)
        {
            // Verify that the StateMeachine is in an adequat state to
            // start a new request
            if (this.eCS == CommunicationState.Idle)
            {
                if (eComDir == CommDirection.Read)
                {
                    // Busy retries count from this request.
                    this.ActDelayCountWhenBusy = 0;
                    this.eActAxisRef = eAxisRef;
                    // Entering SendReadReq raises an update; the move to ReadFedback below raises
                    // none, because the setter suppresses updates when leaving a send-request
                    // state.
                    this.eCS = CommunicationState.SendReadReq;
                    // args still holds SendReadReq when the event fires, which is the listener's
                    // cue to send the read; eCS has already moved to ReadFedback.
                    this.args.eCS = this.eCS;
                    this.args.eActAxisRef = this.eActAxisRef;
                    this.eCS = CommunicationState.ReadFedback;
                    if (this.OnCommStateChanged != null)
                        this.OnCommStateChanged(this, args);

                    // The first tick, 850 ms later, publishes ReadFedback and stops the timer.
                    this.TimeScan.Start();
                }

                else if (eComDir == CommDirection.Write)
                {
                    this.ActDelayCountWhenBusy = 0;
                    this.eActAxisRef = eAxisRef;
                    // Same sequence as the read branch, publishing SendWriteReq with WriteFeedback
                    // next.
                    this.eCS = CommunicationState.SendWriteReq;
                    this.args.eCS = this.eCS;
                    this.args.eActAxisRef = this.eActAxisRef;
                    this.eCS = CommunicationState.WriteFeedback;
                    if (this.OnCommStateChanged != null)
                        this.OnCommStateChanged(this, args);

                    this.TimeScan.Start();
                }
            }
        }

        /// <summary>
        /// Feedback entry for the listener. Results for another axis, and states not listed below,
        /// are ignored.
        /// </summary>
        public void ReqUpdate(AxisHardwareRef eAxisRef, CommunicationState StateFeedback)
        {
            if (this.eActAxisRef == eAxisRef)
            {

                // An error only restarts the timer and leaves eCS on the attempt the previous tick
                // selected. For example, an error after ReadFedback makes the next tick publish
                // ReadFedback2.
                if (StateFeedback == CommunicationState.ErrorReading)
                {
                    this.TimeScan.Start();
                }

                else if (StateFeedback == CommunicationState.ErrorWriting)
                {
                    this.TimeScan.Start();
                }

                else if (StateFeedback == CommunicationState.SuccessReading)
                {
                    // The following tick publishes SuccessReading on OnCommStateChanged and
                    // returns to Idle.
                    this.eCS = CommunicationState.SuccessReading;
                    this.TimeScan.Start();
                }

                else if (StateFeedback == CommunicationState.SuccessWriting)
                {
                    this.eCS = CommunicationState.SuccessWriting;
                    this.TimeScan.Start();
                }

                else if (StateFeedback == CommunicationState.SendReadError)
                {
                    // A send error ends the request at once, with no OnCommStateChanged; only the
                    // setter's update reports the move to Idle, and only when the old state was
                    // not a send-request state.
                    this.eCS = CommunicationState.Idle;
                    TimeScan.Stop();
                }

                else if (StateFeedback == CommunicationState.SendWriteError)
                {
                    this.eCS = CommunicationState.Idle;
                    TimeScan.Stop();
                }


                else if (StateFeedback == CommunicationState.FailedReading)
                {
                    // As with success, the next tick publishes the failure and returns to Idle.
                    this.eCS = CommunicationState.FailedReading;
                    this.TimeScan.Start();
                }

                else if (StateFeedback == CommunicationState.FailedWriting)
                {
                    this.eCS = CommunicationState.FailedWriting;
                    this.TimeScan.Start();
                }

                else if (StateFeedback == CommunicationState.SendReadIsBusy)
                {
                    // Restarts the timer so the busy ticks begin counting toward the retry limit.
                    this.eCS = CommunicationState.SendReadIsBusy;
                    this.TimeScan.Start();
                }


                else if (StateFeedback == CommunicationState.SendWriteIsBusy)
                {
                    this.eCS = CommunicationState.SendWriteIsBusy;
                    this.TimeScan.Start();
                }

            }
        }

        /// <summary>
        /// Runs one step of the machine for the stored axis on each tick.
        /// </summary>
        private void TimeScan_Tick(object sender, EventArgs e)
        {   
            switch (this.eCS) // parameter Communication StateMachine
            {

                
                // Nothing is pending, so the timer stops.
                case CommunicationState.Idle:
                    this.TimeScan.Stop();
                    break;
                //Reeading State

                case CommunicationState.SendReadReq: //SendReadReq is the startState
                    // Reached again after a busy wait: the counter restarts, the request is
                    // republished, and the next tick publishes ReadFedback. The event fires while
                    // eCS is still SendReadReq.
                    this.ActDelayCountWhenBusy = 0;
                    this.args.eCS = this.eCS;
                    this.args.eActAxisRef = this.eActAxisRef;
                    this.TimeScan.Start();
                    if (this.OnCommStateChanged != null)
                        this.OnCommStateChanged(this, args);
                    this.eCS = CommunicationState.ReadFedback;
                    break;

                // Counts ticks from the last reset. When the count reaches 8 (8 > 7), the busy
                // state is published and the next tick sends the request again; the timer keeps
                // running throughout.
                case CommunicationState.SendReadIsBusy:
                    this.TimeScan.Start();
                    this.ActDelayCountWhenBusy++;

                    if (this.ActDelayCountWhenBusy > 7)
                    {
                        this.args.eCS = this.eCS;
                        this.args.eActAxisRef = this.eActAxisRef;
                        if (this.OnCommStateChanged != null)
                            this.OnCommStateChanged(this, args);
                        this.eCS = CommunicationState.SendReadReq;
                    }
                    break;

                // Publishes the attempt and waits, with the timer stopped, for ReqUpdate. eCS
                // already points to the enum member after this one, which an error feedback causes
                // the next tick to publish.
                case CommunicationState.ReadFedback:
                    this.args.eCS = this.eCS;
                    this.args.eActAxisRef = this.eActAxisRef;
                    this.TimeScan.Stop();
                    this.eCS = this.eCS + 1;
                    if (this.OnCommStateChanged != null)
                        this.OnCommStateChanged(this, args);
                    
                    break;

                // Later read attempts work the same way; after ReadFedback4, eCS becomes whatever
                // member follows it in the enum.
                case CommunicationState.ReadFedback2:
                case CommunicationState.ReadFedback3:
                case CommunicationState.ReadFedback4:
                    this.args.eCS = this.eCS;
                    this.args.eActAxisRef = this.eActAxisRef;
                    this.TimeScan.Stop();
                    this.eCS = this.eCS + 1;
                    if (this.OnCommStateChanged != null)
                        this.OnCommStateChanged(this, args);
                    
                    break;

                // Ends the read: the error is published and the machine is left Idle with the
                // timer stopped.
                case CommunicationState.ErrorReading:
                    Console.WriteLine("TimeScan_Tick : Error - 4 Reading Trials failed");
                    this.args.eCS = this.eCS;
                    this.args.eActAxisRef = this.eActAxisRef;
                    this.TimeScan.Stop();
                    this.eCS = CommunicationState.Idle;
                    if (this.OnCommStateChanged != null)
                        this.OnCommStateChanged(this, args);
                    break;

                // The timer stops and eCS is Idle before the event fires, so a handler can start a
                // new request with NewReq.
                case CommunicationState.SuccessReading:
                    this.TimeScan.Stop();
                    this.args.eCS = CommunicationState.SuccessReading;
                    this.args.eActAxisRef = this.eActAxisRef;
                    this.eCS = CommunicationState.Idle;
                    if (this.OnCommStateChanged != null)
                        this.OnCommStateChanged(this, args);
                    break;

                // Same ending as success, reporting FailedReading.
                case CommunicationState.FailedReading:
                    this.TimeScan.Stop();
                    this.args.eCS = this.eCS;
                    this.args.eActAxisRef = this.eActAxisRef;
                    this.eCS = CommunicationState.Idle;
                    if (this.OnCommStateChanged != null)
                        this.OnCommStateChanged(this, args);
                    break;


                //writing State

                case CommunicationState.SendWriteReq: //SendWriteReq is the startState
                    // Unlike the read side, eCS moves to WriteFeedback before the event, so a
                    // handler reading eCS sees WriteFeedback.
                    this.ActDelayCountWhenBusy = 0;
                    this.args.eCS = this.eCS;
                    this.args.eActAxisRef = this.eActAxisRef;
                    this.TimeScan.Start();
                    this.eCS = CommunicationState.WriteFeedback;
                    if (this.OnCommStateChanged != null)
                        this.OnCommStateChanged(this, args);
                    
                    break;

                // Same busy limit as on the read side, leading back to SendWriteReq.
                case CommunicationState.SendWriteIsBusy:
                    this.TimeScan.Start();
                    this.ActDelayCountWhenBusy++;
                    if (this.ActDelayCountWhenBusy > 7)
                    {
                        this.args.eCS = this.eCS;
                        this.args.eActAxisRef = this.eActAxisRef;
                        if (this.OnCommStateChanged != null)
                            this.OnCommStateChanged(this, args);
                        this.eCS = CommunicationState.SendWriteReq;
                    }
                    break;

                // All four write attempts share one case and advance to the next enum member, as
                // on the read side.
                case CommunicationState.WriteFeedback:
                case CommunicationState.WriteFeedback2:
                case CommunicationState.WriteFeedback3:
                case CommunicationState.WriteFeedback4:
                    this.args.eCS = this.eCS;
                    this.args.eActAxisRef = this.eActAxisRef;
                    this.TimeScan.Stop();
                    this.eCS = this.eCS + 1;
                    if (this.OnCommStateChanged != null)
                        this.OnCommStateChanged(this, args);
                    break;

                // Publishes the error and leaves the machine Idle with the timer stopped.
                case CommunicationState.ErrorWriting:
                    Console.WriteLine("TimeScan_Tick : Error - 4 Writing Trials failed");
                    this.args.eCS = this.eCS;
                    this.args.eActAxisRef = this.eActAxisRef;
                    this.TimeScan.Stop();
                    this.eCS = CommunicationState.Idle;
                    if (this.OnCommStateChanged != null)
                        this.OnCommStateChanged(this, args);
                    break;

                // Idle is set before the event, so a handler can start the next request.
                case CommunicationState.SuccessWriting:
                    this.TimeScan.Stop();
                    this.args.eCS = this.eCS;
                    this.args.eActAxisRef = this.eActAxisRef;
                    this.eCS = CommunicationState.Idle;
                    if (this.OnCommStateChanged != null)
                        this.OnCommStateChanged(this, args);
                    break;

                // Same ending as success, reporting FailedWriting.
                case CommunicationState.FailedWriting:
                    this.TimeScan.Stop();
                    this.args.eCS = this.eCS;
                    this.args.eActAxisRef = this.eActAxisRef;
                    this.eCS = CommunicationState.Idle;
                    if (this.OnCommStateChanged != null)
                        this.OnCommStateChanged(this, args);

                    break;

                // States with no case, such as AnalizeReading and AnalizeWriting, only log; the
                // timer is left as it was.
                default:
                    Console.WriteLine("TimeScan_Tick : No Defined CommunicationState");
                    break;
            }
        }

        /// <summary>
        /// True exactly when NewReq would accept a new request.
        /// </summary>
        public bool IsIdle
        {
            get
            {
                return (this.eCS == CommunicationState.Idle);
            }
        }

        #endregion



    }
}
