// Replacement for Beckhoff's TwinCAT.Ads (not served here): the AMS/TCP frame that the client and
// the router stand-in exchange. Written from this project's callers, not from Beckhoff's code.
using System;
using System.IO;

namespace TwinCAT
{
    /// <summary>
    /// One AMS/TCP packet: 6 byte AMS/TCP header, 32 byte AMS header, command data.
    /// </summary>
    internal class AmsFrame
    {
        public const ushort CmdRead = 2;
        public const ushort CmdWrite = 3;
        public const ushort CmdReadWrite = 9;
        public const ushort FlagsRequest = 0x0004;
        public const ushort FlagsResponse = 0x0005;

        public byte[] TargetNetId = new byte[6];
        public ushort TargetPort;
        public byte[] SourceNetId = new byte[6];
        public ushort SourcePort;
        public ushort CommandId;
        public ushort StateFlags;
        public uint ErrorCode;
        public uint InvokeId;
        public byte[] Data = new byte[0];

        /// <summary>
        /// Router port on 127.0.0.1: 48898 unless ADS_ROUTER_PORT names another.
        /// </summary>
        public static int RouterPort
        {
            get
            {
                string port = Environment.GetEnvironmentVariable("ADS_ROUTER_PORT");
                return string.IsNullOrEmpty(port) ? 48898 : int.Parse(port);
            }
        }

        public static byte[] ParseNetId(string netId)
        {
            string[] parts = netId.Split('.');
            if (parts.Length != 6) throw new FormatException("Invalid AMS NetId: " + netId);
            return Array.ConvertAll(parts, byte.Parse);
        }

        public void WriteTo(Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write((ushort)0);
            writer.Write((uint)(32 + Data.Length));
            writer.Write(TargetNetId);
            writer.Write(TargetPort);
            writer.Write(SourceNetId);
            writer.Write(SourcePort);
            writer.Write(CommandId);
            writer.Write(StateFlags);
            writer.Write((uint)Data.Length);
            writer.Write(ErrorCode);
            writer.Write(InvokeId);
            writer.Write(Data);
            writer.Flush();
        }

        /// <summary>
        /// Reads the next frame; null when the peer has closed the connection.
        /// </summary>
        public static AmsFrame ReadFrom(Stream stream)
        {
            byte[] tcpHeader = ReadExactly(stream, 6);
            if (tcpHeader == null) return null;
            byte[] packet = ReadExactly(stream, (int)BitConverter.ToUInt32(tcpHeader, 2));
            if (packet == null) return null;
            BinaryReader reader = new BinaryReader(new MemoryStream(packet));
            AmsFrame frame = new AmsFrame();
            frame.TargetNetId = reader.ReadBytes(6);
            frame.TargetPort = reader.ReadUInt16();
            frame.SourceNetId = reader.ReadBytes(6);
            frame.SourcePort = reader.ReadUInt16();
            frame.CommandId = reader.ReadUInt16();
            frame.StateFlags = reader.ReadUInt16();
            int length = (int)reader.ReadUInt32();
            frame.ErrorCode = reader.ReadUInt32();
            frame.InvokeId = reader.ReadUInt32();
            frame.Data = reader.ReadBytes(length);
            return frame;
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int done = 0;
            while (done < count)
            {
                int n = stream.Read(buffer, done, count - done);
                if (n == 0) return null;
                done += n;
            }
            return buffer;
        }
    }
}
