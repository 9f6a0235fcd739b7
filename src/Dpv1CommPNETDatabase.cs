using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using TwinCAT.Ads;

namespace AppSinamicFansRunTimeReset
{
    //Ads Configuration Change Event
    public class AdsConfUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the ADS result of the step being reported: an AdsErrorCode cast to int, or, on the
        /// ReadWrite and Read paths, the integer those calls return.
        /// </summary>
        public int AdsFuncFeedback { get; set; }
        /// <summary>
        /// Dpv1CommPNETDatabase sets this to 1 after a read request is sent, 2 after a read reply
        /// is fetched, 3 after a write request is sent, 4 after a write reply is fetched, and 5
        /// when a read has been validated.
        /// </summary>
        public int AdsFuncUseRef { get; set; }
        /// <summary>
        /// Axis the reported step belongs to; its integer value indexes DriveAxisCommSetup.
        /// </summary>
        public AxisHardwareRef AxisRef { get; set; }
    }

    //Values of AdsConfUpdateEventArgs.AdsFuncUseRef (5: reading done)
    public static class AdsFunctionUseRef
    {
        /// <summary>
        /// Dpv1CommPNETDatabase writes these numbers as literals and does not refer to these
        /// constants, so changing a value here does not change what it reports.
        /// </summary>
        public const int ReadAdsState = 1;
        public const int ReadDeviceInfo = 2;
        public const int ReadRunTimeCntVal = 3;
        public const int ResetRunTimeCntVal = 4;
    }

    /// <summary>
    /// Keeps one request package per axis in DriveAxisCommSetup, indexed by the integer value of
    /// AxisHardwareRef. It also owns the two ADS clients: one for the drive side and one for the
    /// PLC symbols.
    /// </summary>
    class Dpv1CommPNETDatabase
    {
        /// <summary>
        /// Subscribers receive this object as me and the shared AdsComUpdateArgs instance as e.
        /// </summary>
        public delegate void AdsConfUpdate(object me, AdsConfUpdateEventArgs e);
        /// <summary>
        /// Raised synchronously from inside the send and verify methods and from the SuccessReading
        /// branch. The same args object is reused for every raise, so a subscriber that keeps e
        /// sees it overwritten by the next step and should copy any values it needs.
        /// </summary>
        public event AdsConfUpdate OnAdsConfUpdate; 
        /// <summary>
        /// Created once in the constructor and refilled field by field before every raise of
        /// OnAdsConfUpdate.
        /// </summary>
        private AdsConfUpdateEventArgs AdsComUpdateArgs;


        /// <summary>
        /// For ProfiNet Only Port number
        /// </summary>
        private uint _PortNo = 4230;

        /// <summary>
        /// Data for each CTRL.DriveAxis[i]
        /// </summary>
        public Dpv1ReadReqPkgPNETData[] DriveAxisCommSetup = new Dpv1ReadReqPkgPNETData[10];

        /// <summary>
        /// Talks to the drive side at MyNetId and MyPort. Each send and verify method connects it
        /// only when it is not yet connected, and PortNoFromPLC disconnects it so the next request
        /// reconnects with the new address.
        /// </summary>
        private TcAdsClient adsClient;
        /// <summary>
        /// Separate client used only to read configuration symbols from the PLC in PortNoFromPLC
        /// and DriveIdFromPLC.
        /// </summary>
        private TcAdsClient adsClientPLC;
        /// <summary>
        /// Two-byte buffer shared by the PROFINET port read and the PROFIBUS slave address read.
        /// </summary>
        private AdsStream dataStream4PortNo;
        /// <summary>
        /// Two-byte buffer for the count of PROFIBUS networks read in PortNoFromPLC.
        /// </summary>
        private AdsStream dataStream4NoOfProfibusCard;
        /// <summary>
        /// One-byte buffer for the drive id read by DriveIdFromPLC.
        /// </summary>
        private AdsStream dataStream4AxisID;

        /// <summary>
        /// ADS Client Port
        /// </summary>
        private AmsPort MyPort;

        /// <summary>
        /// ADS Client Net Id
        /// </summary>
        private AmsNetId MyNetId;

        /// <summary>
        /// Ams Net Id of TwinCat3
        /// </summary>
        private string _AmsNetIdProfiNet = "";

        /// <summary>
        /// Ams Net Id of TwinCat3
        /// </summary>
        private string NetId;

        /// <summary>
        /// Data Read Stream
        /// </summary>
        private strParamProfiNetDPV1Comm ReadWriteStreams;

        /// <summary>
        /// State Machine for Data Exchange
        /// </summary>
        public Dpv1CommSerializer Dpv1Handler;

        /// <summary>
        /// Reference of Machine Platform configuration
        /// </summary>
        private MachineRef MachineSpec;

        /// <summary>
        /// Copy of IsConfig flags
        /// </summary>
        private bool[] _IsConfig;

        /// <summary>
        /// Allocates the buffers and clients and fills the request table. No connection is opened
        /// here, and MachineSpec stays unset until ChangePlatformConfig or PortNoFromPLC runs.
        /// </summary>
        public Dpv1CommPNETDatabase()
        {
            // Ten flags, one for each slot of DriveAxisCommSetup; the IsConfig getter refreshes
            // this same array and returns it.
            _IsConfig = new bool[10];

            //Communication Object
            adsClient = new TcAdsClient();
            adsClientPLC = new TcAdsClient();
            //Data Stream
            dataStream4PortNo = new AdsStream(sizeof(System.Int16));
            // Both two-byte streams are sized for a System.Int16 read; the axis id stream holds a
            // single byte.
            dataStream4NoOfProfibusCard = new AdsStream(sizeof(System.Int16));
            dataStream4AxisID = new AdsStream(sizeof(System.Byte));

            //Command Data Streams for Drive PIM
            //Read Only data transfer
            //------Byte Offset:  | Parameters
            //------0             | ControlWord : Get Drive Parameter
            //------2             | Parameter Number : 3 - 6287
            //------4             | Parameter Index : 0, 255
            //------6             | No of Parameters : 251
            //------8             | Parameter Format : 0
            //------10            | No of Values : 0
            //------12            | Values : Empty
            ReadWriteStreams = new strParamProfiNetDPV1Comm();
            // Nine of the ten slots receive a package built with identical arguments, differing
            // only in the axis. An AxisHardwareRef value without a slot here leaves a null entry,
            // and every method below indexes this array without a null check, so only these nine
            // axes may be requested.
            DriveAxisCommSetup[(int)(AxisHardwareRef.LineModule)] =  
                new Dpv1ReadReqPkgPNETData(0, 1, 16, 1, 251, 0, AxisHardwareRef.LineModule, false);
            //To List
            DriveAxisCommSetup[(int)(AxisHardwareRef.Conveyor)] =  
                new Dpv1ReadReqPkgPNETData(0, 1, 16, 1, 251, 0, AxisHardwareRef.Conveyor, false);
            //Mold Plate
            DriveAxisCommSetup[(int)(AxisHardwareRef.ToolingPlateMaster)] =  
                new Dpv1ReadReqPkgPNETData(0, 1, 16, 1, 251, 0, AxisHardwareRef.ToolingPlateMaster, false);
            //Ejector Plate
            DriveAxisCommSetup[(int)(AxisHardwareRef.ToolingPlateSlave)] =  
                new Dpv1ReadReqPkgPNETData(0, 1, 16, 1, 251, 0, AxisHardwareRef.ToolingPlateSlave, false);

            //Tooling CoolingPick
            DriveAxisCommSetup[(int)(AxisHardwareRef.ToolingCoolPick)] =
                new Dpv1ReadReqPkgPNETData(0, 1, 16, 1, 251, 0, AxisHardwareRef.ToolingCoolPick, false);

            //Tooling PickLowpressPump
            DriveAxisCommSetup[(int)(AxisHardwareRef.PumpMotor)] =
                new Dpv1ReadReqPkgPNETData(0, 1, 16, 1, 251, 0, AxisHardwareRef.PumpMotor, false);

            //Clamping Lock
            DriveAxisCommSetup[(int)(AxisHardwareRef.ClampLock)] =  
                new Dpv1ReadReqPkgPNETData(0, 1, 16, 1, 251, 0, AxisHardwareRef.ClampLock, false);
            //Mold Stoke
            DriveAxisCommSetup[(int)(AxisHardwareRef.MoldStroke)] =  
                new Dpv1ReadReqPkgPNETData(0, 1, 16, 1, 251, 0, AxisHardwareRef.MoldStroke, false);
            //Injection
            DriveAxisCommSetup[(int)(AxisHardwareRef.Injection)] =  
                new Dpv1ReadReqPkgPNETData(0, 1, 16, 1, 251, 0, AxisHardwareRef.Injection, false);

            //Instantiate state machine for Data Exchange
            Dpv1Handler = new Dpv1CommSerializer();
            // Every read or write to a drive in this class starts from this handler, so nothing is
            // sent to a drive unless the serializer changes state.
            Dpv1Handler.OnCommStateChanged +=
                new Dpv1CommSerializer.CommStateChanged(Dpv1Handler_OnCommStateChanged);
            
            //Event Param
            AdsComUpdateArgs = new AdsConfUpdateEventArgs();
        }


        /// <summary>
        /// Execute based on Dpv1Handler state machine
        /// </summary>
        public void Dpv1Handler_OnCommStateChanged(object sender, 
            CommStateChangedEventArgs e)
        {
            // The axis comes from the serializer's event, so it names the request currently in
            // progress rather than any caller argument.
            AxisHardwareRef eCurAxis = e.eActAxisRef;
            int iCurAxis;
            byte[] Request;
            int iReqLength;
            // Receives the PROFIBUS part of a read request; its ten bytes match the ten that
            // ReadParamPB sends.
            byte[] tempResultStream = new byte[10];
            byte[] tempWriteStream;
            byte[] tempReadFBStream;
            // Receives the PROFIBUS part of a write request; its sixteen bytes match the sixteen
            // that WriteParamPB sends.
            byte[] tempWriteStreamPB = new byte[16];
            // Passed to VerifyCommunicationPB exactly as allocated here, in place of the axis
            // frame header used on PROFINET.
            byte[] tempHeaderStreamPB = new byte[11];
            
            // Idle, FailedReading and FailedWriting do nothing here. The send states transmit the
            // axis package, the feedback states fetch and check the reply, and the success states
            // finish the cycle.
            switch (e.eCS)
            {
                case CommunicationState.Idle:
                    break;
                case CommunicationState.SendReadReq:
                    iCurAxis = (int)(e.eActAxisRef);
                    Request = DriveAxisCommSetup[iCurAxis].ReadDataStream;
                    iReqLength = Request.Length;

                    if (MachineSpec.eFieldBusType == e_FieldBusType.eFb_ProfiBus)
                    {
                        // PROFIBUS sends only the bytes after the first 20 of the package. For a
                        // 30-byte request, bytes 20 to 29 are copied into positions 0 to 9. If
                        // fewer than ten bytes remain, the tail of tempResultStream stays zero; if
                        // more remain, Array.Copy throws ArgumentException.
                        Array.Copy(Request, 20, tempResultStream, 0, iReqLength - 20);
                        ReadParamPB(eCurAxis, NetId, tempResultStream);
                    }
                    else
                    {
                        // PROFINET passes the whole package on. ReadParam sends its first 30
                        // bytes, so the package must be at least that long.
                        ReadParam(eCurAxis, NetId, Request);
                    }
                    
                    break;
                // All four feedback states are handled identically here; which of them is
                // reported, and how often, depends only on the serializer.
                case CommunicationState.ReadFedback:
                case CommunicationState.ReadFedback2:
                case CommunicationState.ReadFedback3:
                case CommunicationState.ReadFedback4:

                    iCurAxis = (int)(e.eActAxisRef);
                    // On PROFINET the reply is requested with the axis read header, of which
                    // VerifyCommunication sends the first 20 bytes.
                    tempReadFBStream = DriveAxisCommSetup[iCurAxis].FrameHeaderRead;
                    if (MachineSpec.eFieldBusType == e_FieldBusType.eFb_ProfiBus)
                    {
                        VerifyCommunicationPB(eCurAxis, CommDirection.Read, tempHeaderStreamPB);
                    }
                    else
                    {
                        VerifyCommunication(eCurAxis, CommDirection.Read, tempReadFBStream);
                    }
                    
                    break;
                // ErrorReading only logs; no state update or event is sent from this branch.
                case CommunicationState.ErrorReading:
                    Console.WriteLine("Dpv1Handler_OnCommStateChanged : Error, reading failed");
                    break;
                case CommunicationState.SuccessReading:
                    // Reports a validated read with AdsFuncUseRef 5 and NoError for the axis named
                    // by the serializer event.
                    AdsComUpdateArgs.AdsFuncFeedback = (int)AdsErrorCode.NoError;
                    AdsComUpdateArgs.AdsFuncUseRef = 5;
                    AdsComUpdateArgs.AxisRef = eCurAxis;
                    if (OnAdsConfUpdate != null) OnAdsConfUpdate(this, AdsComUpdateArgs);
                    break;
                // FailedReading ends the read with no event of its own. Subscribers learn of the
                // failure only from the AdsFuncFeedback already raised by the send or verify
                // method.
                case CommunicationState.FailedReading:
                    break;
                case CommunicationState.SendWriteReq:
                    iCurAxis = (int)(e.eActAxisRef);
                    tempWriteStream = DriveAxisCommSetup[iCurAxis].WriteDataStream;
                    iReqLength = tempWriteStream.Length;

                    if (MachineSpec.eFieldBusType == e_FieldBusType.eFb_ProfiBus)
                    {
                        // PROFIBUS sends the write package from byte 20 on. For a 36-byte package,
                        // bytes 20 to 35 fill all sixteen positions of tempWriteStreamPB. A
                        // shorter tail leaves the last positions zero, and a tail longer than
                        // sixteen makes Array.Copy throw.
                        Array.Copy(tempWriteStream, 20, tempWriteStreamPB, 0, iReqLength - 20);
                        WriteParamPB(eCurAxis, NetId, tempWriteStreamPB);
                    }
                    else
                    {
                        // PROFINET passes the whole package; WriteParam sends its first 36 bytes.
                        WriteParam(eCurAxis, NetId, tempWriteStream);
                    }
                    

                    break;
                case CommunicationState.WriteFeedback:
                case CommunicationState.WriteFeedback2:
                case CommunicationState.WriteFeedback3:
                case CommunicationState.WriteFeedback4:
                    iCurAxis = (int)(e.eActAxisRef);
                    // Byte 14 of the axis write header is set to 16 on every feedback pass before
                    // the header is sent on PROFINET. The PROFIBUS branch ignores this header.
                    tempWriteStream = DriveAxisCommSetup[iCurAxis].FrameHeaderWrite;
                    tempWriteStream[14] = (byte)16; //add writing byte
                    
                    if (MachineSpec.eFieldBusType == e_FieldBusType.eFb_ProfiBus)
                    {
                        VerifyCommunicationPB(eCurAxis, CommDirection.Write, tempHeaderStreamPB);
                    }
                    else
                    {
                        VerifyCommunication(eCurAxis, CommDirection.Write, tempWriteStream);
                    }
                    
                    break;
                // ErrorWriting only logs, like ErrorReading, and sends no state update.
                case CommunicationState.ErrorWriting:
                    Console.WriteLine("Dpv1Handler_OnCommStateChanged : Error, writing failed");
                    break;
                case CommunicationState.SuccessWriting:
                    // After a successful reset the same axis is read back using the current NetId.
                    // ReadoutActFanRuntime starts that read only if the serializer already reports
                    // idle at this moment; otherwise no readback happens.
                    ReadoutActFanRuntime(eCurAxis, NetId); //Immediatly read back
                    break;
                // FailedWriting ends the write with no event and no readback.
                case CommunicationState.FailedWriting:
                    break;
                default:
                    // Any state not listed above is only logged.
                    Console.WriteLine("Dpv1Handler_OnCommStateChanged : No Defined CommunicationState");
                    break;
            }

        }

        /// <summary>
        /// Stores the platform reference whose eFieldBusType chooses PROFIBUS or PROFINET framing
        /// on every later state change. PortNoFromPLC replaces it as well.
        /// </summary>
        public void ChangePlatformConfig(MachineRef _MachineSpec)
        {
            MachineSpec = _MachineSpec;
        }

        /// <summary>
        /// Request Set Only
        /// </summary>
        public void ChangeAxisConfig(AxisHardwareRef eAxisRef, byte iDriveId, bool bIsConfig, e_FieldBusType FieldBusType)
        {
            int iCurAxis = (int)(eAxisRef);
            // The cast enum indexes DriveAxisCommSetup directly, so the axis must be one of the
            // nine filled in the constructor.
            DriveAxisCommSetup[iCurAxis].ChangeConfig(iDriveId, bIsConfig);
            // The FieldBusType is kept on the package. The handler above still chooses the framing
            // from MachineSpec, not from this value.
            DriveAxisCommSetup[iCurAxis].FieldBusType = FieldBusType;

        }

        /// <summary>
        /// Call 
        /// </summary>
        public void ReadoutActFanRuntime(AxisHardwareRef eAxisRef, string IpAddress)
        {
            // The address string is stored even when no request starts. It reaches MyNetId only
            // while MyNetId is still null; after that, the address from the first call or from
            // PortNoFromPLC stays in use.
            NetId = IpAddress; //Probablist
            // A request that arrives while the serializer is busy is dropped, not queued, and the
            // caller gets no signal that it was ignored.
            if (Dpv1Handler.IsIdle)
            {
                Dpv1Handler.NewReq(eAxisRef, CommDirection.Read);
            }
            else
            {
                NetId = IpAddress;
            }
            
        }

        /// <summary>
        /// Call 
        /// </summary>
        public void ReceiveActFanRuntime(AxisHardwareRef eAxisRef, string IpAddress)
        {
        }

        /// <summary>
        /// Changes the actual runtime to the last fan running hour.
        /// </summary>
        /// <param name="eAxisRef">The e axis ref.</param>
        /// <param name="IpAddress">The ip address.</param>
        public void ResetFanRuntime(AxisHardwareRef eAxisRef, string IpAddress)
        {
            // As with reads, the address is stored but feeds MyNetId only while MyNetId is null.
            NetId = IpAddress; //Probablist
            if (Dpv1Handler.IsIdle)
            {
                // Starts a write for the axis using its package from DriveAxisCommSetup. On
                // SuccessWriting the handler then reads the same axis back.
                Dpv1Handler.NewReq(eAxisRef, CommDirection.Write);
            }
            else
            {
                NetId = IpAddress;
            }
            
        }

        /// <summary>
        /// Prints a fixed text only; the two handlers below do the same.
        /// </summary>
        private void DriveAxisCommSetup_ConfigHasChanged(object sender, ConfigHasChangedEventArgs e)
        {
            Console.WriteLine("Middle Class");
        }

        private void DriveAxisCommSetup_ChangeOfCommunicationProgress(object sender, CommunicationProgressEventArgs e)
        {
            Console.WriteLine("Middle Class");
        }

        /// <summary>
        /// Additional Carefull Processess Required
        /// For value OfMemory
        /// </summary>
        private void DriveAxisCommSetup_RunTimeUpdate(object sender, RunTimeUpdateEventArgs e)
        {
            
            
            Console.WriteLine("Middle Class");
        }

        /// <summary>
        /// Read params: PROFIBUS
        /// </summary>
        private void ReadParamPB(AxisHardwareRef eAxisRef, string IpAddress, byte[] SendStream)
        {
            //Save reading request
            ReadWriteStreams.eAxisRef = eAxisRef; //Axis Selection after the reading
            // The axis and request are saved in ReadWriteStreams before anything is sent, so they
            // reflect the last attempt even when it fails.
            ReadWriteStreams.byte260_Dpv1ReqDataPNet = SendStream;
            //Configure Communication connection
            //configureing physical ip address
            MyPort = (AmsPort)PortNo;
            // MyPort is rebuilt from PortNo on every call, but MyNetId is parsed only once. An
            // exception from the AmsNetId constructor is raised outside the try block and reaches
            // the state handler.
            if (MyNetId == null) MyNetId = new AmsNetId(IpAddress);

            //Send data
            //Modified Stream Length: 10 byte packed with header
            AdsStream ReadMsgStreamPB = new AdsStream(10);

            //Write data to stream
            ReadMsgStreamPB.Position = 0;
            // Exactly ten bytes are written, so SendStream must hold at least ten; the handler
            // always passes a ten-byte buffer.
            ReadMsgStreamPB.Write(SendStream, 0, 10);

            //send write command
            if (!adsClient.IsConnected)
            {
                // The client connects only if it is not already connected. An existing connection
                // keeps its address and port until PortNoFromPLC calls Disconnect, even if PortNo
                // has changed since.
                adsClient.Connect(MyNetId, MyPort);
            }

            if (adsClient.IsConnected)
            {
                try
                {
                    // Sends the ten bytes with a plain ADS write to index group 0, offset 0x2F. No
                    // reply is read here, and on success no serializer state is sent, only the
                    // event with AdsFuncUseRef 1.
                    adsClient.Write(0, 0x2F, ReadMsgStreamPB, 0, 10);
                    AdsComUpdateArgs.AdsFuncFeedback = (int)AdsErrorCode.NoError;
                    AdsComUpdateArgs.AdsFuncUseRef = 1;
                    AdsComUpdateArgs.AxisRef = eAxisRef;
                    if (OnAdsConfUpdate != null) OnAdsConfUpdate(this, AdsComUpdateArgs);
                }
                catch (AdsErrorException AdsExcept)
                {
                    // The error code is published first with AdsFuncUseRef 1 and then mapped to a
                    // serializer state: DeviceBusy gives SendReadIsBusy, and any code not listed
                    // gives FailedReading.
                    AdsErrorCode OutputErrorReport = AdsExcept.ErrorCode;

                    AdsComUpdateArgs.AdsFuncFeedback = (int)OutputErrorReport;
                    AdsComUpdateArgs.AdsFuncUseRef = 1;
                    AdsComUpdateArgs.AxisRef = eAxisRef;
                    if (OnAdsConfUpdate != null) OnAdsConfUpdate(this, AdsComUpdateArgs);

                    switch (OutputErrorReport)
                    {
                        case AdsErrorCode.NoError:
                            Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.SendWriteIsBusy);
                            break;
                        case AdsErrorCode.DeviceBusy:
                            Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.SendReadIsBusy);
                            break;
                        default:
                            Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.FailedReading);
                            break;
                    }

                }
            }
            else
            {
                // Without a connection the read is reported as FailedReading, and OnAdsConfUpdate
                // is not raised.
                Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.FailedReading);
            }
        }

        /// <summary>
        /// Read params: ProifNet
        /// </summary>
        private void ReadParam(AxisHardwareRef eAxisRef, string IpAddress, byte[] SendStream)
        {
            //Save reading request
            ReadWriteStreams.eAxisRef = eAxisRef; //Axis Selection after the reading
            ReadWriteStreams.byte260_Dpv1ReqDataPNet = SendStream;
            //Configure Communication connection
            //configureing physical ip address
            MyPort = (AmsPort)PortNo;
            if (MyNetId == null) MyNetId = new AmsNetId(IpAddress);

            //Send data
            //Ads Stream for writing + reading = 30 Bytes
            AdsStream WriteMsgStream = new AdsStream(30);

            //Allocate buffer for reading
            //Read Length : 240 Bytes
            AdsStream AnswerMsgStream = new AdsStream(240);

            //Write data to stream
            WriteMsgStream.Position = 0;
            // Sends the first 30 bytes of the package. A shorter SendStream makes the stream write
            // throw before any connection is attempted.
            WriteMsgStream.Write(SendStream, 0, 30);
            
            //send write command
            if (!adsClient.IsConnected)
            {
                adsClient.Connect(MyNetId, MyPort);
            }

            if (adsClient.IsConnected)
            {
                try
                {
                    // A combined ADS read-write on index group 0xF823, offset 0: 30 request bytes
                    // go out and up to 240 bytes come back into AnswerMsgStream. That answer is
                    // not kept; VerifyCommunication fetches the drive reply later.
                    int ReturnVal = 
                        adsClient.ReadWrite(0xF823, 0x00, AnswerMsgStream, 0, 240, 
                        WriteMsgStream, 0, 30);
                    // The integer that ReadWrite returns is published as AdsFuncFeedback. When it
                    // equals the DeviceBusy or DeviceAccessDenied code, the serializer is told
                    // SendReadIsBusy; any other value sends no state update.
                    AdsComUpdateArgs.AdsFuncFeedback = ReturnVal;
                    AdsComUpdateArgs.AdsFuncUseRef = 1;
                    AdsComUpdateArgs.AxisRef = eAxisRef;
                    if (OnAdsConfUpdate != null) OnAdsConfUpdate(this, AdsComUpdateArgs);
                    if (ReturnVal == (int)AdsErrorCode.DeviceBusy ||
                        ReturnVal == (int)AdsErrorCode.DeviceAccessDenied)
                    {
                        Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.SendReadIsBusy);
                    }
                }
                catch (AdsErrorException AdsExcept)
                {
                    // On exception, the code is published with AdsFuncUseRef 1. DeviceBusy then
                    // gives SendReadIsBusy, and any code not listed gives FailedReading.
                    AdsErrorCode OutputErrorReport = AdsExcept.ErrorCode;

                    AdsComUpdateArgs.AdsFuncFeedback = (int)OutputErrorReport;
                    AdsComUpdateArgs.AdsFuncUseRef = 1;
                    AdsComUpdateArgs.AxisRef = eAxisRef;
                    if (OnAdsConfUpdate != null) OnAdsConfUpdate(this, AdsComUpdateArgs);

                    switch (OutputErrorReport)
                    {
                        case AdsErrorCode.NoError:
                            Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.SendWriteIsBusy);
                            break;
                        case AdsErrorCode.DeviceBusy:
                            Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.SendReadIsBusy);
                            break;
                        default:
                            Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.FailedReading);
                            break;
                    }

                }
            }
            else
            {
                Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.FailedReading);
            }
        }

        /// <summary>
        /// Write params: PROFIBUS
        /// </summary>
        private void WriteParamPB(AxisHardwareRef eAxisRef, string IpAddress, byte[] WriteStream)
        {
            //Save reading request
            ReadWriteStreams.eAxisRef = eAxisRef; //Axis Selection after the reading
            // Read and write requests are stored in the same field, so ReadWriteStreams holds
            // whichever request was sent last.
            ReadWriteStreams.byte260_Dpv1ReqDataPNet = WriteStream;

            //Configure Communication connection
            //configureing physical ip address
            MyPort = (AmsPort)PortNo;
            if (MyNetId == null) MyNetId = new AmsNetId(IpAddress);

            //Send data
            //Ads Stream for writing + reading
            AdsStream WriteMsgStream = new AdsStream(16);

            //Write data to stream
            WriteMsgStream.Position = 0;
            // Exactly 16 bytes are sent, matching the buffer the handler builds from the package
            // tail.
            WriteMsgStream.Write(WriteStream, 0, 16);

            //send write command
            if (!adsClient.IsConnected)
            {
                adsClient.Connect(MyNetId, MyPort);
            }

            if (adsClient.IsConnected)
            {
                try
                {
                    // A plain ADS write to index group 0, offset 0x2F, as for PROFIBUS reads.
                    // Success is published with AdsFuncUseRef 3 and sends no serializer state.
                    adsClient.Write(0, 0x2F, WriteMsgStream, 0, 16);
                    AdsComUpdateArgs.AdsFuncFeedback = (int)AdsErrorCode.NoError;
                    AdsComUpdateArgs.AdsFuncUseRef = 3;
                    AdsComUpdateArgs.AxisRef = eAxisRef;
                    if (OnAdsConfUpdate != null) OnAdsConfUpdate(this, AdsComUpdateArgs);
                }
                catch (AdsErrorException AdsExcept)
                {
                    AdsErrorCode OutputErrorReport = AdsExcept.ErrorCode;

                    AdsComUpdateArgs.AdsFuncFeedback = (int)OutputErrorReport;
                    AdsComUpdateArgs.AdsFuncUseRef = 3;
                    AdsComUpdateArgs.AxisRef = eAxisRef;
                    if (OnAdsConfUpdate != null) OnAdsConfUpdate(this, AdsComUpdateArgs);

                    // The code is published with AdsFuncUseRef 3. DeviceBusy then maps to
                    // SendWriteIsBusy, and any code not listed maps to FailedWriting.
                    switch (OutputErrorReport)
                    {
                        case AdsErrorCode.NoError:
                            Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.SendWriteIsBusy);
                            break;
                        case AdsErrorCode.DeviceBusy:
                            Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.SendWriteIsBusy);
                            break;
                        default:
                            Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.FailedWriting);
                            break;
                    }

                }
            }
            else
            {
                // Without a connection the write is reported as FailedWriting, and no event is
                // raised.
                Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.FailedWriting);
            }
        }

        /// <summary>
        /// Write params: PROFINET
        /// </summary>
        private void WriteParam(AxisHardwareRef eAxisRef, string IpAddress, byte[] WriteStream)
        {
            //Save reading request
            ReadWriteStreams.eAxisRef = eAxisRef; //Axis Selection after the reading
            ReadWriteStreams.byte260_Dpv1ReqDataPNet = WriteStream;

            //Configure Communication connection
            //configureing physical ip address
            MyPort = (AmsPort)PortNo;
            if (MyNetId == null) MyNetId = new AmsNetId(IpAddress);

            //Send data
            //Ads Stream for writing + reading
            AdsStream WriteMsgStream = new AdsStream(36);

            //Allocate buffer for reading
            //byte240_Dpv1ResData
            AdsStream AnswerMsgStream = new AdsStream(240);

            //Write data to stream
            WriteMsgStream.Position = 0;
            // Sends the first 36 bytes of the package, six more than a PROFINET read; the package
            // must be at least that long or the stream write throws.
            WriteMsgStream.Write(WriteStream, 0, 36);

            //send write command
            if (!adsClient.IsConnected)
            {
                adsClient.Connect(MyNetId, MyPort);
            }

            if (adsClient.IsConnected)
            {
                try
                {
                    // Uses the same index group and offset as ReadParam. The 240-byte answer is
                    // discarded here, and the write is checked later by VerifyCommunication.
                    int ReturnVal = 
                        adsClient.ReadWrite(0xF823, 0x00, AnswerMsgStream, 0, 240, 
                        WriteMsgStream, 0, 36);
                    AdsComUpdateArgs.AdsFuncFeedback = ReturnVal;
                    AdsComUpdateArgs.AdsFuncUseRef = 3;
                    AdsComUpdateArgs.AxisRef = eAxisRef;
                    if (OnAdsConfUpdate != null) OnAdsConfUpdate(this, AdsComUpdateArgs);
                    // Only a return value equal to DeviceBusy updates the serializer, to
                    // SendWriteIsBusy. Unlike ReadParam, DeviceAccessDenied is not checked here.
                    if (ReturnVal == (int)AdsErrorCode.DeviceBusy)
                    {
                        Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.SendWriteIsBusy);
                    }
                }
                catch (AdsErrorException AdsExcept)
                {
                    AdsErrorCode OutputErrorReport = AdsExcept.ErrorCode;

                    AdsComUpdateArgs.AdsFuncFeedback = (int)OutputErrorReport;
                    AdsComUpdateArgs.AdsFuncUseRef = 3;
                    AdsComUpdateArgs.AxisRef = eAxisRef;
                    if (OnAdsConfUpdate != null) OnAdsConfUpdate(this, AdsComUpdateArgs);

                    // Same mapping as WriteParamPB: DeviceBusy gives SendWriteIsBusy and unlisted
                    // codes give FailedWriting, after publishing with AdsFuncUseRef 3.
                    switch (OutputErrorReport)
                    {
                        case AdsErrorCode.NoError:
                            Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.SendWriteIsBusy);
                            break;
                        case AdsErrorCode.DeviceBusy:
                            Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.SendWriteIsBusy);
                            break;
                        default:
                            Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.FailedWriting);
                            break;
                    }

                }
            }
            else
            {
                Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.FailedWriting);
            }
        }

        /// <summary>
        /// Verify Communication after Profibus.
        /// </summary>
        private void VerifyCommunicationPB(AxisHardwareRef eAxisRef, CommDirection eDir, byte[] SendStream)
        {
            // Holds the byte returned by the package validate call. Both outcomes of the write
            // branch below send ErrorWriting, so this value does not change the state sent.
            byte ReadFeedbackError = 0; //default

            //Save reading request
            ReadWriteStreams.eAxisRef = eAxisRef; //Axis Selection after the reading

            //Configure Communication connection
            //configureing physical ip address
            MyPort = (AmsPort)PortNo;
            // Parses the NetId stored by the last ReadoutActFanRuntime or ResetFanRuntime, but
            // only if MyNetId has not been set yet.
            if (MyNetId == null) MyNetId = new AmsNetId(NetId);

            //Ads Stream for writing Header + reading
            AdsStream WriteMsgStreamPB = new AdsStream(10);

            //Allocate buffer for reading
            //byte240_Dpv1ResData
            AdsStream AnswerMsgStreamPB = new AdsStream(240);

            //Write data to stream
            WriteMsgStreamPB.Position = 0;
            WriteMsgStreamPB.Write(SendStream, 0, 10);

            //send write command
            if (!adsClient.IsConnected)
            {
                adsClient.Connect(MyNetId, MyPort);
            }

            // Without a connection the verify step reports an Error state for its direction, not
            // the Failed state that the send methods use.
            if (adsClient.IsConnected)
            {
                try
                {
                    // Reads up to 240 bytes from index group 0, offset 0x2F. The integer returned
                    // is published as AdsFuncFeedback, with AdsFuncUseRef 2 for reads and 4 for
                    // writes.
                    int ReturnVal = adsClient.Read(0, 0x2F, AnswerMsgStreamPB, 0, 240);
                    AdsComUpdateArgs.AdsFuncFeedback = ReturnVal;
                    if (eDir == CommDirection.Read)
                    {
                        AdsComUpdateArgs.AdsFuncUseRef = 2;
                    }
                    else
                    {
                        AdsComUpdateArgs.AdsFuncUseRef = 4;
                    }
                    AdsComUpdateArgs.AxisRef = eAxisRef;
                    if (OnAdsConfUpdate != null) OnAdsConfUpdate(this, AdsComUpdateArgs);
                    // A return value equal to DeviceBusy ends the step as ErrorReading or
                    // ErrorWriting without looking at the reply.
                    if (ReturnVal == (int)AdsErrorCode.DeviceBusy)
                    {
                        if (eDir == CommDirection.Read)
                        {
                            Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.ErrorReading);
                        }
                        else if (eDir == CommDirection.Write)
                        {
                            Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.ErrorWriting);
                        }
                    }
                    else
                    {
                        //Copy result to local result
                        ReadWriteStreams.byte240_Dpv1ResData = AnswerMsgStreamPB.ToArray();

                        //Check PROFIBUS respose
                        if (eDir == CommDirection.Read)
                        {
                            // The whole reply array is handed to the axis package for checking.
                            // The decision below rests on that package's LastReqFeedbackOk, read
                            // right after the validate call, rather than on the byte it returns.
                            ReadFeedbackError = DriveAxisCommSetup[(int)(eAxisRef)].
                        ValidateReadFeedback(ReadWriteStreams.byte240_Dpv1ResData);
                        }
                        else if (eDir == CommDirection.Write)
                        {
                            ReadFeedbackError = DriveAxisCommSetup[(int)(eAxisRef)].
                            ValidateWriteFeedback(ReadWriteStreams.byte240_Dpv1ResData);
                        }

                        //Check Feedback Status
                        if (!DriveAxisCommSetup[(int)(eAxisRef)].LastReqFeedbackOk)
                        {
                            //Feedback failed
                            if (eDir == CommDirection.Read)
                            {
                                // A failed check on a read gives ErrorReading. A failed check on a
                                // write gives ErrorWriting whether or not ReadFeedbackError equals
                                // ePD_ERROR.
                                Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.ErrorReading);
                            }
                            else if (eDir == CommDirection.Write)
                            {
                                if (ReadFeedbackError == (byte)E_PD_Datatype.ePD_ERROR)
                                {
                                    Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.ErrorWriting);
                                }
                                else
                                {
                                    Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.ErrorWriting);
                                }
                            }

                        }
                        else
                        {
                            if (eDir == CommDirection.Read)
                            {
                                // ReqUpdate runs before UpdateFanRuntime. If the serializer raises
                                // SuccessReading within that call, the OnAdsConfUpdate subscribers
                                // that see AdsFuncUseRef 5 run before the value from this reply is
                                // stored.
                                Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.SuccessReading);

                                DriveAxisCommSetup[(int)(eAxisRef)].UpdateFanRuntime(
                                    ReadWriteStreams.byte240_Dpv1ResData); //Update fan runtime
                            }
                            else if (eDir == CommDirection.Write)
                            {
                                Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.SuccessWriting);
                            }
                            else
                            {
                                //Do Nothing
                            }

                            //Done
                        }
                    }
                }
                catch (AdsErrorException AdsExcept)
                {
                    // Exceptions fall into two groups. NoError, DeviceBusy and DeviceAccessDenied
                    // give the Error state of the direction, and any other code gives the Failed
                    // state. In both cases the code is published first.
                    AdsErrorCode OutputErrorReport = AdsExcept.ErrorCode;

                    AdsComUpdateArgs.AdsFuncFeedback = (int)OutputErrorReport;
                    if (eDir == CommDirection.Read)
                    {
                        AdsComUpdateArgs.AdsFuncUseRef = 2;
                    }
                    else
                    {
                        AdsComUpdateArgs.AdsFuncUseRef = 4;
                    }
                    AdsComUpdateArgs.AxisRef = eAxisRef;
                    if (OnAdsConfUpdate != null) OnAdsConfUpdate(this, AdsComUpdateArgs);

                    switch (OutputErrorReport)
                    {
                        case AdsErrorCode.NoError:
                        case AdsErrorCode.DeviceBusy:
                        case AdsErrorCode.DeviceAccessDenied:
                            if (eDir == CommDirection.Read)
                            {
                                Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.ErrorReading);
                            }
                            else if (eDir == CommDirection.Write)
                            {
                                Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.ErrorWriting);
                            }
                            break;
                        default:
                            if (eDir == CommDirection.Read)
                            {
                                Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.FailedReading);
                            }
                            else if (eDir == CommDirection.Write)
                            {
                                Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.FailedWriting);
                            }
                            break;
                    }

                }

            }
            else
            {
                //not connected
                Dpv1Handler.ReqUpdate(eAxisRef,
                    eDir == CommDirection.Write ? CommunicationState.ErrorWriting : CommunicationState.ErrorReading);
            }
        }

        /// <summary>
        /// Verify Communication after Profinet.
        /// </summary>
        private void VerifyCommunication(AxisHardwareRef eAxisRef, CommDirection eDir, byte[] SendStream)
        {
            // Follows the same flow as VerifyCommunicationPB, except that the reply is fetched
            // with a ReadWrite that sends the first 20 bytes of the axis header.
            byte ReadFeedbackError = 0; //default

            //Save reading request
            ReadWriteStreams.eAxisRef = eAxisRef; //Axis Selection after the reading

            //Configure Communication connection
            //configureing physical ip address
            MyPort = (AmsPort)PortNo;
            if (MyNetId == null) MyNetId = new AmsNetId(NetId);

            //Ads Stream for writing + reading
            AdsStream WriteMsgStream = new AdsStream(20);

            //Allocate buffer for reading
            //Read Length : 240 Bytes
            AdsStream AnswerMsgStream = new AdsStream(240);

            //Write data to stream
            WriteMsgStream.Position = 0;
            // SendStream must hold at least 20 bytes; the handler passes FrameHeaderRead or
            // FrameHeaderWrite here.
            WriteMsgStream.Write(SendStream, 0, 20);

            //send write command
            if (!adsClient.IsConnected)
            {
                adsClient.Connect(MyNetId, MyPort);
            }

            if (adsClient.IsConnected)
            {
                try
                {
                    // Index group 0xF823, offset 0, as in the PROFINET send methods; up to 240
                    // reply bytes land in AnswerMsgStream.
                    int ReturnVal = adsClient.ReadWrite(0xF823, 0x00, AnswerMsgStream, 0, 240, WriteMsgStream, 0, 20);
                    AdsComUpdateArgs.AdsFuncFeedback = ReturnVal;
                    if (eDir == CommDirection.Read)
                    {
                        AdsComUpdateArgs.AdsFuncUseRef = 2;
                    }
                    else
                    {
                        AdsComUpdateArgs.AdsFuncUseRef = 4;
                    }
                    AdsComUpdateArgs.AxisRef = eAxisRef;
                    if (OnAdsConfUpdate != null) OnAdsConfUpdate(this, AdsComUpdateArgs);
                    // Only the DeviceBusy value ends the step early with an Error state. Any other
                    // return value, including DeviceAccessDenied, goes on to validation.
                    if (ReturnVal == (int)AdsErrorCode.DeviceBusy)
                    {
                        if (eDir == CommDirection.Read)
                        {
                            Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.ErrorReading);
                        }
                        else if (eDir == CommDirection.Write)
                        {
                            Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.ErrorWriting);
                        }
                    }
                    else
                    {
                        //Copy result to local result
                        ReadWriteStreams.byte240_Dpv1ResData = AnswerMsgStream.ToArray();

                        //Check PROFINET respose
                        if (eDir == CommDirection.Read)
                        {
                            // The reply is stored in ReadWriteStreams and validated by the axis
                            // package, and the outcome is taken from LastReqFeedbackOk.
                            ReadFeedbackError = DriveAxisCommSetup[(int)(eAxisRef)].
                        ValidateReadFeedback(ReadWriteStreams.byte240_Dpv1ResData);
                        }
                        else if (eDir == CommDirection.Write)
                        {
                            ReadFeedbackError = DriveAxisCommSetup[(int)(eAxisRef)].
                            ValidateWriteFeedback(ReadWriteStreams.byte240_Dpv1ResData);
                        }

                        //Check Feedback Status
                        if (!DriveAxisCommSetup[(int)(eAxisRef)].LastReqFeedbackOk)
                        {
                            //Feedback failed
                            if (eDir == CommDirection.Read)
                            {
                                Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.ErrorReading);
                            }
                            else if (eDir == CommDirection.Write)
                            {
                                if (ReadFeedbackError == (byte)E_PD_Datatype.ePD_ERROR)
                                {
                                    Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.ErrorWriting);
                                }
                                else
                                {
                                    Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.ErrorWriting);
                                }
                            }

                        }
                        else
                        {
                            if (eDir == CommDirection.Read)
                            {
                                // As on PROFIBUS, the serializer is told of success before
                                // UpdateFanRuntime stores the value from the reply.
                                Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.SuccessReading);

                                DriveAxisCommSetup[(int)(eAxisRef)].UpdateFanRuntime(
                                    ReadWriteStreams.byte240_Dpv1ResData); //Update fan runtime
                            }
                            else if (eDir == CommDirection.Write)
                            {
                                Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.SuccessWriting);
                            }
                            else
                            {
                                //Do Nothing
                            }

                            //Done
                        }
                    }
                }
                catch(AdsErrorException AdsExcept)
                {
                    // The exception mapping matches VerifyCommunicationPB: busy-type codes give
                    // Error states and all other codes give Failed states.
                    AdsErrorCode OutputErrorReport = AdsExcept.ErrorCode;

                    AdsComUpdateArgs.AdsFuncFeedback = (int)OutputErrorReport;
                    if (eDir == CommDirection.Read)
                    {
                        AdsComUpdateArgs.AdsFuncUseRef = 2;
                    }
                    else
                    {
                        AdsComUpdateArgs.AdsFuncUseRef = 4;
                    }
                    AdsComUpdateArgs.AxisRef = eAxisRef;
                    if (OnAdsConfUpdate != null) OnAdsConfUpdate(this, AdsComUpdateArgs);

                    switch (OutputErrorReport)
                    {
                        case AdsErrorCode.NoError:
                        case AdsErrorCode.DeviceBusy:
                        case AdsErrorCode.DeviceAccessDenied:
                            if (eDir == CommDirection.Read)
                            {
                                Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.ErrorReading);
                            }
                            else if (eDir == CommDirection.Write)
                            {
                                Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.ErrorWriting);
                            }
                            break;
                        default:
                            if (eDir == CommDirection.Read)
                            {
                                Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.FailedReading);
                            }
                            else if (eDir == CommDirection.Write)
                            {
                                Dpv1Handler.ReqUpdate(eAxisRef, CommunicationState.FailedWriting);
                            }
                            break;
                    }

                }

            }
            else
            {
                //not connected
                Dpv1Handler.ReqUpdate(eAxisRef,
                    eDir == CommDirection.Write ? CommunicationState.ErrorWriting : CommunicationState.ErrorReading);
            }
        }

        /// <summary>
        /// Get the IsConfig flags
        /// New reference, not linked, no change to hardware
        /// </summary>
        public bool[] IsConfig
        {
            // Copies the current IsConfig of each of the nine filled packages into _IsConfig and
            // returns that same array. Every call therefore gets the same instance, and a caller
            // holding an earlier result sees it overwritten on the next get.
            get
            {
                _IsConfig[(int)AxisHardwareRef.LineModule] =  
                    DriveAxisCommSetup[(int)AxisHardwareRef.LineModule].IsConfig;
                _IsConfig[(int)AxisHardwareRef.Conveyor] =  
                    DriveAxisCommSetup[(int)AxisHardwareRef.Conveyor].IsConfig;
                _IsConfig[(int)AxisHardwareRef.ToolingPlateMaster] =  
                    DriveAxisCommSetup[(int)AxisHardwareRef.ToolingPlateMaster].IsConfig;
                _IsConfig[(int)AxisHardwareRef.ToolingPlateSlave] =  
                    DriveAxisCommSetup[(int)AxisHardwareRef.ToolingPlateSlave].IsConfig;

                _IsConfig[(int)AxisHardwareRef.ToolingCoolPick] =
                    DriveAxisCommSetup[(int)AxisHardwareRef.ToolingCoolPick].IsConfig;
                _IsConfig[(int)AxisHardwareRef.PumpMotor] =
                    DriveAxisCommSetup[(int)AxisHardwareRef.PumpMotor].IsConfig;

                _IsConfig[(int)AxisHardwareRef.ClampLock] =  
                    DriveAxisCommSetup[(int)AxisHardwareRef.ClampLock].IsConfig;
                _IsConfig[(int)AxisHardwareRef.MoldStroke] =  
                    DriveAxisCommSetup[(int)AxisHardwareRef.MoldStroke].IsConfig;
                _IsConfig[(int)AxisHardwareRef.Injection] =  
                    DriveAxisCommSetup[(int)AxisHardwareRef.Injection].IsConfig;

                return _IsConfig;
            }
        }



        /// <summary>
        /// For ProfiNet Only Port number
        /// </summary>
        public uint PortNo
        {
            get { return _PortNo; }
            // A new value reaches MyPort at the start of the next send or verify call. A connected
            // adsClient still keeps its old port until it is disconnected.
            set { _PortNo = value; }
        }

        /// <summary>
        /// Ams Net Id of TwinCat3
        /// </summary>
        public string AmsNetIdProfiNet
        {
            get { return _AmsNetIdProfiNet; }
            // Only stores the string; MyNetId is not rebuilt from it.
            set { _AmsNetIdProfiNet = value; }
        }


        /// <summary>
        /// Reads the target port and AMS Net Id from PLC symbols for the fieldbus named in
        /// MachineDef. MachineDef is stored as MachineSpec even when the PLC cannot be reached.
        /// </summary>
        public void PortNoFromPLC(string AmsNetIdSymbol, MachineRef MachineDef)
        {
            int hNewVarHandle = 0;
            uint Data16 = 0;
            int iProfiNo = 0;

            MachineSpec = MachineDef;

            if (!adsClientPLC.IsConnected)
            {
                // The PLC client connects to a fixed AMS address and port 801. If the connection
                // fails, port and Net Id stay as they were.
                adsClientPLC.Connect("127.0.0.1.1.1", 801);
            }

            // For bus types other than PROFINET and PROFIBUS nothing is read, and port and Net Id
            // stay unchanged.
            if (adsClientPLC.IsConnected)
            {
                // The same two-byte reader serves the PROFINET port read and the PROFIBUS slave
                // address read.
                AdsBinaryReader PortNoReader = new AdsBinaryReader(dataStream4PortNo);
                
                //Only works with ProfiNet
                if (MachineSpec.eFieldBusType == e_FieldBusType.eFb_ProfiNet)
                {
                    //Port for ProfiNet
                    try
                    {
                        // Each handle is created, used for one read and deleted. The two try
                        // blocks are independent, so the Net Id is still read if the port read
                        // fails.
                        hNewVarHandle = adsClientPLC.CreateVariableHandle(
                            "Ctrl.EtherCatMonitoring.iSinamicsAdsPort");
                        adsClientPLC.Read(hNewVarHandle, dataStream4PortNo);
                        adsClientPLC.DeleteVariableHandle(hNewVarHandle);
                        // The Int16 is cast to uint, so a negative value wraps around: -1 becomes
                        // 4294967295.
                        Data16 = (uint)PortNoReader.ReadInt16();
                        // The stream is rewound after each read so the next ReadInt16 through the
                        // same reader starts at byte 0.
                        dataStream4PortNo.Position = 0;

                        _PortNo = Data16;
                        Console.WriteLine("Port number is {0}", _PortNo);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Port Reading Error: {0}", ex.Message);
                    }

                    //Ams Net Id

                    try
                    {
                        // Up to 31 bytes of the string symbol are read, and ReadChars then takes
                        // as many ASCII characters as Read reports.
                        AdsStream workStream = new AdsStream(31);
                        BinaryReader AdsReader = new BinaryReader(workStream, Encoding.ASCII);

                        hNewVarHandle =
                            adsClientPLC.CreateVariableHandle(AmsNetIdSymbol);
                        int length = adsClientPLC.Read(hNewVarHandle, workStream);
                        adsClientPLC.DeleteVariableHandle(hNewVarHandle);
                        string result = new string(AdsReader.ReadChars(length));
                        // The text is cut at the first NUL. If there is none, IndexOf returns -1
                        // and Substring throws; the catch logs it and MyNetId stays unchanged.
                        result = result.Substring(0, result.IndexOf('\0'));

                        // MyNetId is replaced and adsClient disconnected, so the next send or
                        // verify call reconnects with this address and the current PortNo.
                        MyNetId = new AmsNetId(result);
                        adsClient.Disconnect(); //next request goes to this card

                        _AmsNetIdProfiNet = result;
                        Console.WriteLine("AdsNetId is {0}", result);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("AdsNetId Reading Error: {0}", ex.Message);
                    }
                }
                else if (MachineSpec.eFieldBusType == e_FieldBusType.eFb_ProfiBus)
                {
                    AdsBinaryReader NrOfProfibusReader = new AdsBinaryReader(dataStream4NoOfProfibusCard);

                    //only works with PB
                    try
                    {
                        hNewVarHandle = adsClientPLC.CreateVariableHandle(
                            "Ctrl.ServoDrives[1].ServoDrivesS120.sParamHmiS120.iProfibusSlaveAdr");
                        adsClientPLC.Read(hNewVarHandle, dataStream4PortNo);
                        adsClientPLC.DeleteVariableHandle(hNewVarHandle);
                        // The slave address becomes the port by adding 4096; address 3 gives port
                        // 4099.
                        Data16 = (uint)PortNoReader.ReadInt16();
                        Data16 = Data16 + 4096;
                        dataStream4PortNo.Position = 0;

                        _PortNo = Data16;
                        Console.WriteLine("Port number is {0}", _PortNo);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Port Reading Error: {0}", ex.Message);
                    }

                    //Only works with PB
                    try
                    {
                        AdsStream workStream = new AdsStream(31);
                        BinaryReader AdsReader = new BinaryReader(workStream, Encoding.ASCII);
                        //Acquisit number of profibus card
                        hNewVarHandle =
                            adsClientPLC.CreateVariableHandle("Ctrl.sParamHmi.iNumProfibusNetworks");
                        adsClientPLC.Read(hNewVarHandle, dataStream4NoOfProfibusCard);
                        adsClientPLC.DeleteVariableHandle(hNewVarHandle);
                        // The network count selects the card symbol: a count of 2 builds
                        // Ctrl.ProfibusCard[2].aNetId.
                        iProfiNo = NrOfProfibusReader.ReadInt16();
                        
                        dataStream4NoOfProfibusCard.Position = 0;

                        string strProfibusAddrExpression = string.Format("Ctrl.ProfibusCard[{0}].aNetId",
                            iProfiNo.ToString());

                        hNewVarHandle =
                            adsClientPLC.CreateVariableHandle(strProfibusAddrExpression);
                        
                        int length = adsClientPLC.Read(hNewVarHandle, workStream);
                        adsClientPLC.DeleteVariableHandle(hNewVarHandle);
                        string result = new string(AdsReader.ReadChars(length));
                        // Same NUL trimming as on PROFINET, and the result is also stored in
                        // _AmsNetIdProfiNet on this bus.
                        result = result.Substring(0, result.IndexOf('\0'));

                        MyNetId = new AmsNetId(result);
                        adsClient.Disconnect(); //next request goes to this card

                        _AmsNetIdProfiNet = result;
                        Console.WriteLine("AdsNetId is {0}", result);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("AdsNetId Reading Error: {0}", ex.Message);
                    }
                }
                else
                {
                    //e_FieldBusType.eFb_TechnologyBoardPMSM or 
                    // e_FieldBusType.eFb_EtherCAT
                }

            }


        }


        /// <summary>
        /// Reads one byte from the given PLC symbol and returns it as the drive id. The result is 0
        /// when the PLC is not connected or the read fails, so 0 cannot be told apart from a real
        /// id of 0.
        /// </summary>
        public int DriveIdFromPLC(string strIdSymbol)
        {
            int hNewVarHandle = 0;
            uint Data8 = 0;
            if (!adsClientPLC.IsConnected)
            {
                adsClientPLC.Connect("127.0.0.1.1.1", 801);
            }

            if (adsClientPLC.IsConnected)
            {
                AdsBinaryReader DrvIdReader = new AdsBinaryReader(dataStream4AxisID);

                //Axis Id
                try
                {
                    hNewVarHandle = adsClientPLC.CreateVariableHandle(strIdSymbol);
                    adsClientPLC.Read(hNewVarHandle, dataStream4AxisID);
                    adsClientPLC.DeleteVariableHandle(hNewVarHandle);
                    // ReadByte takes the byte at the current position, and the position is reset
                    // afterwards so a later call on the same stream starts at byte 0 again.
                    Data8 = DrvIdReader.ReadByte();
                    dataStream4AxisID.Position = 0;
                    Console.WriteLine("ID is {0} for {1}", Data8, strIdSymbol);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Id Reading Error: {0}", ex.Message);
                }

                return (int)Data8;
            }
            else
            {
                return (int)Data8;
            }
        }

    }
}
