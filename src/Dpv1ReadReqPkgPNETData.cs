using System;
using System.Runtime.InteropServices;

namespace AppSinamicFansRunTimeReset
{
    //Events of the DPV1 request data of one axis
    public class ConfigHasChangedEventArgs : EventArgs
    {
        public AxisHardwareRef AxisRef { get; set; }
        public bool IsConfig { get; set; }
    }

    public class CommunicationProgressEventArgs : EventArgs
    {
        public AxisHardwareRef AxisRef { get; set; }
    }

    public class RunTimeUpdateEventArgs : EventArgs
    {
        public AxisHardwareRef AxisRef { get; set; }
        public uint RunTimeAct { get; set; }
    }

    /// <summary>
    /// DPV1 parameter requests (PROFIdrive parameter access) of one drive axis
    /// and the analysis of their responses
    /// </summary>
    public class Dpv1ReadReqPkgPNETData
    {
        public delegate void ConfigHasChanged(object sender, ConfigHasChangedEventArgs e);
        public event ConfigHasChanged OnConfigHasChanged;

        public delegate void CommunicationInProgress(object sender, CommunicationProgressEventArgs e);
        public event CommunicationInProgress OnChangeOfCommunicationProgress;

        public delegate void RunTimeUpdate(object sender, RunTimeUpdateEventArgs e);
        public event RunTimeUpdate OnRunTimeUpdate;

        /// <summary>
        /// PROFIdrive parameter access record
        /// </summary>
        private const UInt16 RecordIndex = 0xB02F;

        /// <summary>
        /// Result Length: Always 240 byte
        /// </summary>
        private const UInt16 ResponseLength = 240;

        private const UInt16 ReadRecord = 0;
        private const UInt16 WriteRecord = 1;
        private const sbyte ChangeParameter = 2;
        private const byte ResponseIdRead = 0x01;
        private const byte ResponseIdWrite = 0x02;

        /// <summary>
        /// Mutable struct kept in a field, so the assignments below change it in place; working on
        /// a local copy would lose them.
        /// </summary>
        private S_T_Dpv1ReadReqPkgPNET ReqPkg;

        /// <summary>
        /// Builds both requests once. The drive id in both headers stays 0 until ChangeConfig sets
        /// it.
        /// </summary>
        public Dpv1ReadReqPkgPNETData(byte iRequestRef, sbyte iRequestID, byte iAttribute, byte iNumOfElements,
            UInt16 iParameterNumber, UInt16 iSubIndex, AxisHardwareRef AxisHardwareRef, bool bIsConfig)
        {
            ReqPkg.AxisRef.AxisHardwareRef = AxisHardwareRef;

            //Read request: 4 byte header + 6 byte parameter address
            ReqPkg.ReadData.stDpv1FrameHeader = FrameHeader(WriteRecord, 10);
            // Both requests go out as a record write (WriteRecord); their answers are fetched
            // afterwards with FrameHeaderRead or FrameHeaderWrite.
            ReqPkg.ReadData.stDpv1ReqHeader.iRequestRef = iRequestRef;
            ReqPkg.ReadData.stDpv1ReqHeader.iRequestID = iRequestID;
            ReqPkg.ReadData.stDpv1ReqHeader.iNumOfParams = 1;
            ReqPkg.ReadData.stDpv1ParameterSwap.iAttribute = iAttribute;
            ReqPkg.ReadData.stDpv1ParameterSwap.iNumOfElements = iNumOfElements;
            // Stored byte-swapped so the little-endian marshalling sends it big-endian, e.g.
            // 0x1234 is kept as 0x3412 and goes out as 12 34.
            ReqPkg.ReadData.stDpv1ParameterSwap.iParameterNumber = Swap(iParameterNumber);
            ReqPkg.ReadData.stDpv1ParameterSwap.iSubIndex = Swap(iSubIndex);

            //Write request: the same parameter changed to one UINT32 value 0
            ReqPkg.WriteData.stDpv1FrameHeader = FrameHeader(WriteRecord, 16);
            // The read header is copied first and only the request id is overridden afterwards;
            // swapping these two steps would lose the change.
            ReqPkg.WriteData.stDpv1ReqHeader = ReqPkg.ReadData.stDpv1ReqHeader;
            ReqPkg.WriteData.stDpv1ReqHeader.iRequestID = ChangeParameter;
            ReqPkg.WriteData.stDpv1ParameterSwap = ReqPkg.ReadData.stDpv1ParameterSwap;
            ReqPkg.WriteData.stDpv1ValueHeader.iFormat = (byte)E_PD_Datatype.ePD_UINT32;
            ReqPkg.WriteData.stDpv1ValueHeader.iNumOfValues = 1;
            // 0 reads the same in either byte order, so it is written without swapping.
            ReqPkg.WriteData.stDpv1ValueHeader.Value = 0;

            IsConfig = bIsConfig;
        }

        public bool IsConfig { get; private set; }

        public e_FieldBusType FieldBusType { get; set; }

        /// <summary>
        /// True when the last response came from the requested drive object with a positive response id
        /// </summary>
        public bool LastReqFeedbackOk { get; private set; }

        /// <summary>
        /// The drive id goes into AxisRef, which ValidateFeedback compares against, and into both
        /// request headers; all three must stay equal. The event fires only after all are updated.
        /// </summary>
        public void ChangeConfig(byte iDriveId, bool bIsConfig)
        {
            ReqPkg.AxisRef.AxisID = iDriveId;
            ReqPkg.ReadData.stDpv1ReqHeader.iAxis = iDriveId;
            ReqPkg.WriteData.stDpv1ReqHeader.iAxis = iDriveId;
            IsConfig = bIsConfig;

            ConfigHasChangedEventArgs args = new ConfigHasChangedEventArgs();
            args.AxisRef = ReqPkg.AxisRef.AxisHardwareRef;
            args.IsConfig = bIsConfig;
            if (OnConfigHasChanged != null) OnConfigHasChanged(this, args);
        }

        /// <summary>
        /// Each get marshals a new 30 byte array: 20 byte record header plus the 10 byte request.
        /// </summary>
        public byte[] ReadDataStream
        {
            get { return ToBytes(ReqPkg.ReadData); }
        }

        /// <summary>
        /// 36 bytes: 20 byte record header plus the 16 byte request.
        /// </summary>
        public byte[] WriteDataStream
        {
            get { return ToBytes(ReqPkg.WriteData); }
        }

        /// <summary>
        /// Read record header to fetch the response of the read request
        /// </summary>
        public byte[] FrameHeaderRead
        {
            // The header is passed by value, so turning it into a 240 byte read leaves the stored
            // request unchanged.
            get { return ReadRecordHeader(ReqPkg.ReadData.stDpv1FrameHeader); }
        }

        /// <summary>
        /// Read record header to fetch the response of the write request
        /// </summary>
        public byte[] FrameHeaderWrite
        {
            get { return ReadRecordHeader(ReqPkg.WriteData.stDpv1FrameHeader); }
        }

        /// <summary>
        /// Checks the response of the read request; returns its format byte (68 = error)
        /// </summary>
        public byte ValidateReadFeedback(byte[] Response)
        {
            return ValidateFeedback(Response, ResponseIdRead);
        }

        /// <summary>
        /// Checks the response of the write request; returns its format byte (68 = error)
        /// </summary>
        public byte ValidateWriteFeedback(byte[] Response)
        {
            return ValidateFeedback(Response, ResponseIdWrite);
        }

        /// <summary>
        /// Response of the read request: 4 byte header, format, no of values, value (big-endian)
        /// </summary>
        public void UpdateFanRuntime(byte[] Response)
        {
            RunTimeUpdateEventArgs args = new RunTimeUpdateEventArgs();
            args.AxisRef = ReqPkg.AxisRef.AxisHardwareRef;
            // Bytes 6 to 9 hold the value most significant first, e.g. 00 00 01 2C gives 300.
            // Needs at least 10 bytes. The cast keeps all 32 bits even when byte 6 is 0x80 or
            // more.
            args.RunTimeAct = (uint)((Response[6] << 24) | (Response[7] << 16) | (Response[8] << 8) | Response[9]);
            if (OnRunTimeUpdate != null) OnRunTimeUpdate(this, args);
        }

        private byte ValidateFeedback(byte[] Response, byte iResponseId)
        {
            // Byte 1 is the response id, byte 2 the drive id. A response shorter than 5 bytes
            // throws here.
            LastReqFeedbackOk = (Response[1] == iResponseId) && (Response[2] == ReqPkg.AxisRef.AxisID);

            // Fires on every check, whether it passed or not.
            CommunicationProgressEventArgs args = new CommunicationProgressEventArgs();
            args.AxisRef = ReqPkg.AxisRef.AxisHardwareRef;
            if (OnChangeOfCommunicationProgress != null) OnChangeOfCommunicationProgress(this, args);

            return Response[4];
        }

        private static ST_PNIOConfigRecord FrameHeader(UInt16 iRW, UInt16 iRecordLength)
        {
            // NumOfAR, API, slot, transfer and reserved stay 0; only subslot, index, length and
            // direction are set.
            ST_PNIOConfigRecord header = new ST_PNIOConfigRecord();
            header.iRW = iRW;
            header.iSubSlot = 1;
            header.stPNIORecord.iIndex = RecordIndex;
            header.stPNIORecord.iLength = iRecordLength;
            return header;
        }

        private static byte[] ReadRecordHeader(ST_PNIOConfigRecord header)
        {
            header.iRW = ReadRecord;
            // 240 is the largest response fetched; matches the AR_Dpv1Buffer size.
            header.stPNIORecord.iLength = ResponseLength;
            return ToBytes(header);
        }

        /// <summary>
        /// PROFIdrive words are big-endian
        /// </summary>
        private static UInt16 Swap(UInt16 Value)
        {
            // The cast drops the bits shifted past 16, e.g. 0x1234 gives 0x3412.
            return (UInt16)((Value >> 8) | (Value << 8));
        }

        private static byte[] ToBytes<T>(T Data) where T : struct
        {
            byte[] bytes = new byte[Marshal.SizeOf(typeof(T))];
            // Pinned so the GC cannot move the array while StructureToPtr writes into it; finally
            // releases the pin even when marshalling throws.
            GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                Marshal.StructureToPtr(Data, handle.AddrOfPinnedObject(), false);
            }
            finally
            {
                handle.Free();
            }
            return bytes;
        }
    }
}
