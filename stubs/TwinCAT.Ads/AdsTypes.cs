// Replacement for Beckhoff's TwinCAT.Ads (not served here): the small types this project calls.
using System;
using System.IO;

namespace TwinCAT.Ads
{
    /// <summary>
    /// Memory stream of a fixed length.
    /// </summary>
    public class AdsStream : MemoryStream
    {
        public AdsStream(int length) : this(new byte[length])
        {
        }

        internal AdsStream(byte[] data) : base(data, 0, data.Length, true, true)
        {
        }
    }

    public class AdsBinaryReader : BinaryReader
    {
        public AdsBinaryReader(AdsStream stream) : base(stream)
        {
        }
    }

    /// <summary>
    /// AMS NetId such as "5.12.34.56.1.1"; its text is checked when a request is addressed with it.
    /// </summary>
    public class AmsNetId
    {
        private readonly string netId;

        public AmsNetId(string netId)
        {
            this.netId = netId;
        }

        internal byte[] GetBytes()
        {
            return AmsFrame.ParseNetId(netId);
        }
    }

    public enum AmsPort
    {
    }

    public enum AdsErrorCode
    {
        NoError = 0,
        DeviceBusy = 0x708,
        DeviceAccessDenied = 0x723,
    }

    public class AdsErrorException : Exception
    {
        public AdsErrorException(AdsErrorCode errorCode)
            : base(string.Format("ADS error 0x{0:X}", (int)errorCode))
        {
            ErrorCode = errorCode;
        }

        public AdsErrorCode ErrorCode { get; private set; }
    }
}
