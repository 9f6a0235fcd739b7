/*
 * Carries one step of a DPV1 read or write exchange: the axis, the state the serializer is
 * reporting, and the direction. Progress turns that state into a percentage for display. Read and
 * write states share one scale, so only eCS has to be set before the args are raised.
 */
using TwinCAT;
using TwinCAT.Ads;
using System;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;


namespace AppSinamicFansRunTimeReset
{
    //Events created to communicate with the comm managers (ADS and Serializer)
    public class CommStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Axis the reported step belongs to; the serializer copies its current axis here before
        /// each raise.
        /// </summary>
        public AxisHardwareRef eActAxisRef { get; set; }
        /// <summary>
        /// State being reported; Progress is derived from it again on every read.
        /// </summary>
        public CommunicationState eCS;
        /// <summary>
        /// The serializer fills this only on the update args, copied from its own public eCD field.
        /// </summary>
        public CommDirection eCD;
        /// <summary>
        /// Last computed percentage, kept between reads so that a state with no mapping returns the
        /// previous value; starts at 0.
        /// </summary>
        private short _progress;
        /// <summary>
        /// Derived on each read: 20 when a request is sent, 10 while busy or when sending fails,
        /// 30, 40, 50 and 60 for the four feedback steps, 70 while analysing, 80 on error, 100 on
        /// success and 0 on failure. The getter also stores the result in _progress.
        /// </summary>
        public short Progress
        {
            get
            {
                switch (this.eCS)
                {

                    // Idle assigns nothing, so it returns what the previous state gave; after
                    // SuccessReading then Idle the value stays 100, and on a fresh instance it is
                    // 0.
                    case CommunicationState.Idle:
                        break;
                    case CommunicationState.SendReadReq:
                        _progress = 20;
                        break;
                    case CommunicationState.SendReadIsBusy:
                        _progress = 10;
                        break;
                    case CommunicationState.SendReadError:
                        _progress = 10;
                        break;
                    case CommunicationState.ReadFedback:
                        _progress = 30;
                        break;
                    case CommunicationState.ReadFedback2:
                        _progress = 40;
                        break;
                    case CommunicationState.ReadFedback3:
                        _progress = 50;
                        break;
                    case CommunicationState.ReadFedback4:
                        _progress = 60;
                        break;
                    case CommunicationState.ErrorReading:
                        _progress = 80;
                        break;
                    case CommunicationState.FailedReading:
                        _progress = 0;
                        break;
                    case CommunicationState.AnalizeReading:
                        _progress = 70;
                        break;
                    case CommunicationState.SuccessReading:
                        _progress = 100;
                        break;


                    case CommunicationState.SendWriteReq:
                        _progress = 20;
                        break;
                    case CommunicationState.SendWriteError:
                        _progress = 10;
                        break;
                    case CommunicationState.SendWriteIsBusy:
                        _progress = 10;
                        break;
                    case CommunicationState.WriteFeedback:
                        _progress = 30;
                        break;
                    case CommunicationState.WriteFeedback2:
                        _progress = 40;
                        break;
                    case CommunicationState.WriteFeedback3:
                        _progress = 50;
                        break;
                    case CommunicationState.WriteFeedback4:
                        _progress = 60;
                        break;
                    case CommunicationState.ErrorWriting:
                        _progress = 80;
                        break;
                    case CommunicationState.AnalizeWriting:
                        _progress = 70;
                        break;
                    case CommunicationState.SuccessWriting:
                        _progress = 100;
                        break;
                    case CommunicationState.FailedWriting:
                        _progress = 0;
                        break;

                }
                return _progress;
            }
        }


        /// <summary>
        /// All members start at their defaults; the serializer fills them before each raise.
        /// </summary>
        public CommStateChangedEventArgs()
        { }
    }
}
