/*
 * Declares the data shapes for DPV1 parameter read and write requests over PROFIBUS or PROFINET.
 * It also declares the enums that label axes, fieldbus types, product lines, data formats,
 * parameter error codes and the steps of a request cycle. The packed request structs marshal byte
 * for byte in field order, so field order and types fix their binary image. The PROFINET packages
 * put a PNIO config record in front of the same DPV1 header and parameter address that the
 * PROFIBUS packages use. Wrapper structs pair an axis reference with both a read and a write
 * package of one bus type; no behaviour lives here.
 */
using System;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using TwinCAT.Ads.TypeSystem;

namespace AppSinamicFansRunTimeReset
{
    /// <summary>
    /// Marks whether a request reads or writes; None means no direction has been chosen.
    /// </summary>
    public enum CommDirection : ushort
    {
        None = 0x0000,
        Read = 0x0001,
        Write = 0x0002,
    }

    /// <summary>
    /// Read states occupy 0–70 and write states 100–160, so any nonzero value below 100 belongs to
    /// the read sequence. Phases are spaced by ten, with the feedback steps numbered one apart
    /// (40–43, 130–133).
    /// </summary>
    public enum CommunicationState : ushort
    {
        Idle = 0,		
        SendReadReq = 10,
        SendReadIsBusy = 20,
        SendReadError = 30,
        ReadFedback =40,    //Wait the Acknowledge
        ReadFedback2 =41,    //Wait the Acknowledge
        ReadFedback3 =42,    //Wait the Acknowledge
        ReadFedback4 =43,    //Wait the Acknowledge
        ErrorReading = 44,
        AnalizeReading = 50,
        SuccessReading = 60,
        FailedReading = 70,

        SendWriteReq = 100,
        SendWriteIsBusy = 110,
        SendWriteError = 120,
        WriteFeedback = 130,
        WriteFeedback2 = 131,
        WriteFeedback3 = 132,   
        WriteFeedback4 = 133,    //Wait the Acknowledge
        ErrorWriting =134,
        AnalizeWriting = 140,
        SuccessWriting = 150,
        FailedWriting = 160	
                   
    }

    /// <summary>
    /// Values 1–9 name drive axes and 10–11 name control units; the ushort backing matches the
    /// other numeric fields in ServoAxisRef.
    /// </summary>
    public enum AxisHardwareRef : ushort
    {
        None = 0,
        LineModule = 1,
        Conveyor = 2,
        ToolingPlateMaster = 3,
        ToolingPlateSlave = 4,
        ToolingCoolPick = 5,
        PumpMotor = 6,
        ClampLock = 7,
        MoldStroke = 8,
        Injection = 9,
        CU1 = 10,
        CU2 = 11,
    }

    /// <summary>
    /// Locates one axis by control unit number, axis role and axis ID.
    /// </summary>
    public struct ServoAxisRef
    {
        public ushort NoOfControlUnit;
        public AxisHardwareRef AxisHardwareRef;
        public ushort AxisID;
    }
    /// <summary>
    /// Pairs an axis reference with both a PROFIBUS read package and a write package, so either
    /// request can be built for the same axis.
    /// </summary>
    public struct S_T_Dpv1ReadReqPkgPBus
    {
        public ServoAxisRef AxisRef;
        public ST_Dpv1ReadReqPkgPBus ReadData;
        public ST_Dpv1WriteReqPkgPBus WriteData;
    }
    /// <summary>
    /// PROFINET counterpart of the wrapper above: one axis reference with both a read and a write
    /// package.
    /// </summary>
    public struct S_T_Dpv1ReadReqPkgPNET
    {
        public ServoAxisRef AxisRef;
        public ST_Dpv1ReadReqPkgPNET ReadData;
        public ST_Dpv1WriteReqPkgPNET WriteData;
    }
    /// <summary>
    /// Pack = 1 removes padding, so the bytes are the 20-byte PNIO config record, then the 4-byte
    /// DPV1 header, then the 6-byte parameter address: 30 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_Dpv1ReadReqPkgPNET
    {
        public ST_PNIOConfigRecord stDpv1FrameHeader;
        public ST_Dpv1Header stDpv1ReqHeader;
        public ST_Dpv1ParamAddr stDpv1ParameterSwap;
    }
    /// <summary>
    /// Adds the 6-byte value header after the read layout, giving 36 bytes against 30 for the read
    /// package.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_Dpv1WriteReqPkgPNET
    {
        public ST_PNIOConfigRecord stDpv1FrameHeader;
        public ST_Dpv1Header stDpv1ReqHeader;
        public ST_Dpv1ParamAddr stDpv1ParameterSwap;
        public ST_Dpv1ValueHeader stDpv1ValueHeader;
    }

    /// <summary>
    /// Same DPV1 header and parameter address as the PROFINET package but without the PNIO config
    /// record, so 10 bytes when marshaled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_Dpv1ReadReqPkgPBus
    {
        public ST_Dpv1Header stDpv1ReqHeader; 
        public ST_Dpv1ParamAddr stDpv1ParameterSwap;
    }

    /// <summary>
    /// Header, address and value header give 16 bytes, six more than the PROFIBUS read package.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_Dpv1WriteReqPkgPBus
    {
        public ST_Dpv1Header stDpv1ReqHeader;
        public ST_Dpv1ParamAddr stDpv1ParameterSwap;
        public ST_Dpv1ValueHeader stDpv1ValueHeader; //Anche se non necessario viene utilizzato al solo scopo di avere una dimensione simile alla struct SDpv1WriteReqPkgPNET
 
    }

    /// <summary>
    /// iRW, iNumOfAR, iAPI, iSlot and iSubSlot take 12 bytes, and the 8-byte record block follows,
    /// for 20 bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_PNIOConfigRecord
    {
        public UInt16 iRW;
        public UInt16 iNumOfAR;
        public UInt32 iAPI;
        public UInt16 iSlot;
        public UInt16 iSubSlot;
        public ST_PNIORecord stPNIORecord;
    }

    /// <summary>
    /// Four 16-bit fields, 8 bytes with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_PNIORecord
    {
        public UInt16 iIndex;
        public UInt16 iLength;
        public UInt16 iTransfer;
        public UInt16 iReserved;
    }

    /// <summary>
    /// iRequestID is an sbyte, unlike the three byte fields, so a stored value above 127 reads back
    /// negative.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_Dpv1Header
    {
        public byte iRequestRef;
        public sbyte iRequestID;
        public byte iAxis;
        public byte iNumOfParams;
    }
 
    /// <summary>
    /// Has no explicit packing, but byte, byte, ushort, ushort already align naturally to 6 bytes
    /// with no padding, so the packed packages above count it as 6 bytes.
    /// </summary>
    public struct ST_Dpv1ParamAddr
    {
        public byte iAttribute;
        public byte iNumOfElements;
        public UInt16 iParameterNumber;
        public UInt16 iSubIndex;
    }

    /// <summary>
    /// Extends the parameter address with data location, size, format, value count and error
    /// fields. It has no Pack attribute and nests a struct holding a bool, which marshals as four
    /// bytes by default, so its marshaled size is not the plain sum of field sizes.
    /// </summary>
    public struct ST_Dpv1ParamAddrEx
    {
        public byte iAttribute;
        public byte iNumOfElements;
        public UInt16 iParameterNumber;
        public UInt16 iSubIndex;
        public UInt32 iDataAddr;
        public UInt32 iDataSize;
        public E_PD_Datatype eFormat;
        public UInt16 iNumOfValues;
        public UInt32 iErrorValue;
        public ST_PD_Dpv1Error stError;
    }

    /// <summary>
    /// Codes are not contiguous; 11, 14–32, 45–49, 51 and 55–63 are unnamed, so casting an
    /// arbitrary number can yield a value with no name.
    /// </summary>
    public enum E_PD_Datatype : ushort
    {
        ePD_UNDEFINED = 0,
        ePD_BOOL = 1,
        ePD_INT08 = 2,
        ePD_INT16 = 3,
        ePD_INT32 = 4,
        ePD_UINT08 = 5,
        ePD_UINT16 = 6,
        ePD_UINT32 = 7,
        ePD_FLOAT = 8,
        ePD_VSTRING = 9,
        ePD_OCTSTRING = 10,
        ePD_TIMEOFDAY_WDI = 12,
        ePD_TIMEDIFF = 13,
        ePD_N2_16BIT = 33,
        ePD_N4_32BIT = 34,
        ePD_V2_BITSEQ = 35,
        ePD_L2_NIBBLE = 36,
        ePD_R2_RECIP_TC = 37,
        ePD_T2_TC_16BIT = 38,
        ePD_T2_TC_32BIT = 39,
        ePD_D2_TC = 40,
        ePD_E2_FIXPT_16 = 41,
        ePD_C2_FIXPT_32 = 42,
        ePD_X2_NV_16 = 43,
        ePD_X4_NV_32 = 44,
        ePD_DATE = 50,
        ePD_TIMEOFDAY_NODI = 52,
        ePD_TIMEDIFF_WDI = 53,
        ePD_TIMEDIFF_NODI = 54,
        ePD_ZERO = 64,
        ePD_BYTE = 65,
        ePD_WORD = 66,
        ePD_DWORD = 67,
        ePD_ERROR = 68
    }

    /// <summary>
    /// iFormat is a byte while E_PD_Datatype is ushort-backed, so a format code must be cast down
    /// to be stored here; every named code fits, the largest being 68.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_Dpv1ValueHeader
    {
        public byte iFormat;
        public byte iNumOfValues;
        public UInt32 Value;
    }

    /// <summary>
    /// Pairs an error flag with the error code reported for the parameter access.
    /// </summary>
    public struct ST_PD_Dpv1Error
    {
        public bool bError;
        public E_PD_Dpv1Error eErrorId;
    }

    /// <summary>
    /// Holds a string, so unlike the packed headers it has no fixed byte size and cannot be copied
    /// as a flat block.
    /// </summary>
    public struct ST_Dpv1ValueHeaderEx
    {
        public E_PD_Datatype eFormat;
        public byte iNumOfValues;
        public byte iOffset;	//Geht nicht in Bits
        public UInt16 iDataLen;
        public string strData;
    }


    /// <summary>
    /// Codes are sparse hex values, and 0x00 is a real error (ePD_Err_ParamNumber), so a zero code
    /// cannot mean "no error"; ST_PD_Dpv1Error carries bError for that.
    /// </summary>
    public enum E_PD_Dpv1Error : ushort
    {
        ePD_Err_ParamNumber = 0x00,
        ePD_Err_ParamReadOnly = 0x01,
        ePD_Err_ValueOutOfRange = 0x02,
        ePD_Err_InvalidSubIndex = 0x03,
        ePD_Err_NoArray = 0x04,
        ePD_Err_WrongDataType = 0x05,
        ePD_Err_OnlyResetPermitted = 0x06,
        ePD_Err_DescNotChangable = 0x07,
        ePD_Err_DescNotFound = 0x09,
        ePD_Err_NoPermissionToChange = 0x0b,
        ePD_Err_NoTextArray = 0x0f,
        ePD_Err_JobNotExecutable = 0x11,
        ePD_Err_ValueInvalid = 0x14,
        ePD_Err_ResponseToLong = 0x15,
        ePD_Err_ParamAddrInvalid = 0x16,
        ePD_Err_FormatInvalid = 0x17,
        ePD_Err_NumOfValuesInvalid = 0x18,
        ePD_Err_DriveObjNotExisting = 0x19,
        ePD_Err_ParamDeactivated = 0x65,
        ePD_Err_ParamNoWrIfEnabled = 0x6b,
        ePD_Err_ParamInvalidUnit = 0x6c,
        ePD_Err_ParamNoWrIfNotInitFbk = 0x6d,		//(not initialized fast backup)
        ePD_Err_ParamWrIfInitMtr = 0x6e,		//(not initialized motor)
        ePD_Err_ParamWrIfInitDrv = 0x6f,		//(not initialized drive)
        ePD_Err_ParamWrIfFastInit = 0x70,		//(fast initialization), command BACKUP is active
        ePD_Err_ParamWrIfReady = 0x71,		//(drive is initialized already, but drive is not ready)
        ePD_Err_ParamWrIfInitParamReset = 0x72,		//(not initialized parameter reset), command BACKUP is active
        ePD_Err_ParamWrIfInitSafety = 0x73,		//(not initialized safety technology)
        ePD_Err_ParamWrIfInitTechApp = 0x74,		//(not initialized technology application)
        ePD_Err_ParamWrIfInit = 0x75,		//(not yet initialized), service is active
        ePD_Err_ParamWrIfInitDwnLd = 0x76,		//(initialization after download of OA application)
        ePD_Err_ParamNoWrtIfDwnLd = 0x77,		//(download)
        ePD_Err_ParamWrIfInitDrvCfg = 0x78,		//(after drive configuration)
        ePD_Err_ParamWrIfInitSetDrvType = 0x79,		//(setting of drive type default rating)
        ePD_Err_ParamWrIfInitDatasetCfg = 0x7a,		//(after write the drive data set configuration)
        ePD_Err_ParamWrIfInitDevCfg = 0x7b,		//(after write the device configuration)
        ePD_Err_ParamWrIfInitDevDwnLd = 0x7c,		//(after device download)
        ePD_Err_ParamWrIfInitDevPrmReset = 0x7d,		//(after device parameter reset)
        ePD_Err_ParamWrIfInitDevReady = 0x7e,		//(after the writing of parameter 0971 = 1)
        ePD_Err_ParamWrIfInitDevice = 0x7f,		//(device was switched on or off)
        ePD_Err_ParamNoWriteIfDwnLd = 0x81,		//(download)
        ePD_Err_CtrlTakeOverBlocked = 0x82,		//(Control takeover blocked)
        ePD_Err_ParamBicoSetInvalid = 0x83,		//(Invalid set in the parameter for binector or connection)
        ePD_Err_ParamChangeBlocked = 0x84,			//(change lock)
        ePD_Err_ParamNoAccessDefined = 0x85,		//is defined.
        ePD_Err_BelowDefinedMinimum = 0xc8,		//below minimum limit is defined
        ePD_Err_AboveDefinedMaximum = 0xc9,		//beyond maximum limit is defined
        ePD_Err_WriteNotPermitted = 0xcc		//Write request not support
    }
    /// <summary>
    /// e_None = 0 is what a default MachineRef holds.
    /// </summary>
    public enum e_ProductLine : ushort
    {
        e_None = 0,
        e_HyPET_HPP = 1,
        e_HyPET4 = 2,
        e_HyPET_HPP4 = 3,
        e_HyPET_HPP5 = 4,
        e_HyCap3 = 5,
        e_HyCap4 = 6,
        e_HyCarton = 7,
        e_Barrier = 8,
        e_HyPET_HPP_RF = 9
    }

    /// <summary>
    /// Describes the target machine; in a default instance both strings are null and the enums are
    /// e_None and eFb_None.
    /// </summary>
    public struct MachineRef
    {
        public ushort NumOfControlUnits;
        public e_ProductLine eProductLine;
        public string ClampSize;
        public string IpAddressOfFieldBus;
        public e_FieldBusType eFieldBusType;
    }
    /// <summary>
    /// Zero is eFb_None, the value an unset MachineRef carries.
    /// </summary>
    public enum e_FieldBusType : ushort
    {
        eFb_None = 0,
        eFb_ProfiBus = 1,
        eFb_ProfiNet = 2,
        eFb_Other = 3
    }
    /// <summary>
    /// Nothing here sizes the two arrays; a default instance holds null references, so they must be
    /// allocated before use.
    /// </summary>
    public struct strParamProfiNetDPV1Comm
    {
        public AxisHardwareRef eAxisRef;
        public byte[] byte260_Dpv1ReqDataPNet;
        public byte[] byte240_Dpv1ResData;
    }
    /// <summary>
    /// ByValArray with SizeConst 240 makes the marshaler treat Value as an inline 240-byte block
    /// rather than a reference, so the struct marshals as exactly 240 bytes.
    /// </summary>
    public struct AR_Dpv1Buffer
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 240)]
        public byte[] Value;
    }
}
