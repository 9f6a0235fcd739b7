// Replacement for Beckhoff's TwinCAT.Ads (not served here): an ADS client that speaks AMS/TCP to the
// AMS router at 127.0.0.1 (port 48898, or ADS_ROUTER_PORT). Only the members this project calls.
using System;
using System.IO;
using System.Net.Sockets;
using TwinCAT.Ads.TypeSystem;

namespace TwinCAT.Ads
{
    public class TcAdsClient
    {
        /// <summary>
        /// This stub sends every request from a fixed source NetId and port, whereas Beckhoff's
        /// client has the router give it its own local NetId and a free AMS port.
        /// </summary>
        private static readonly byte[] LocalNetId = { 127, 0, 0, 1, 1, 1 };
        private const ushort LocalPort = 32905;

        private TcpClient router;
        private AmsNetId target;
        private AmsPort targetPort;
        private uint invokeId;

        public bool IsConnected
        {
            get { return router != null && router.Connected; }
        }

        /// <summary>
        /// Addresses the target through the router; a router that can't be reached leaves IsConnected false.
        /// </summary>
        public void Connect(AmsNetId netId, AmsPort port)
        {
            target = netId;
            targetPort = port;
            try
            {
                router = new TcpClient("127.0.0.1", AmsFrame.RouterPort);
            }
            catch (SocketException)
            {
                router = null;
            }
        }

        public void Connect(string netId, int port)
        {
            Connect(new AmsNetId(netId), (AmsPort)port);
        }

        public void Disconnect()
        {
            if (router != null) router.Close();
            router = null;
        }

        public int Read(int indexGroup, int indexOffset, AdsStream stream, int offset, int length)
        {
            BinaryWriter request = Request(12);
            request.Write(indexGroup);
            request.Write(indexOffset);
            request.Write(length);
            return CopyReadData(Send(AmsFrame.CmdRead, request), stream, offset);
        }

        public void Write(int indexGroup, int indexOffset, AdsStream stream, int offset, int length)
        {
            BinaryWriter request = Request(12 + length);
            request.Write(indexGroup);
            request.Write(indexOffset);
            request.Write(length);
            request.Write(stream.GetBuffer(), offset, length);
            Send(AmsFrame.CmdWrite, request);
        }

        public int ReadWrite(int indexGroup, int indexOffset, AdsStream rdStream, int rdOffset, int rdLength,
            AdsStream wrStream, int wrOffset, int wrLength)
        {
            BinaryWriter request = Request(16 + wrLength);
            request.Write(indexGroup);
            request.Write(indexOffset);
            request.Write(rdLength);
            request.Write(wrLength);
            request.Write(wrStream.GetBuffer(), wrOffset, wrLength);
            return CopyReadData(Send(AmsFrame.CmdReadWrite, request), rdStream, rdOffset);
        }

        public int CreateVariableHandle(string variableName)
        {
            byte[] name = SymbolAccess.EncodeName(variableName);
            AdsStream handle = new AdsStream(4);
            ReadWrite(SymbolAccess.HandleByName, 0, handle, 0, 4, new AdsStream(name), 0, name.Length);
            return BitConverter.ToInt32(handle.GetBuffer(), 0);
        }

        public void DeleteVariableHandle(int variableHandle)
        {
            Write(SymbolAccess.ReleaseHandle, 0, new AdsStream(BitConverter.GetBytes(variableHandle)), 0, 4);
        }

        /// <summary>
        /// Reads the value behind a handle into the stream from its start; the position is left as it is.
        /// </summary>
        public int Read(int variableHandle, AdsStream stream)
        {
            return Read(SymbolAccess.ValueByHandle, variableHandle, stream, 0, (int)stream.Length);
        }

        private static BinaryWriter Request(int size)
        {
            return new BinaryWriter(new MemoryStream(size));
        }

        private static int CopyReadData(byte[] response, AdsStream stream, int offset)
        {
            int length = BitConverter.ToInt32(response, 4);
            Array.Copy(response, 8, stream.GetBuffer(), offset, length);
            return length;
        }

        /// <summary>
        /// Sends one request and returns the response data; an AMS or ADS error throws AdsErrorException.
        /// </summary>
        private byte[] Send(ushort commandId, BinaryWriter request)
        {
            AmsFrame frame = new AmsFrame();
            frame.TargetNetId = target.GetBytes();
            frame.TargetPort = (ushort)targetPort;
            frame.SourceNetId = LocalNetId;
            frame.SourcePort = LocalPort;
            frame.CommandId = commandId;
            frame.StateFlags = AmsFrame.FlagsRequest;
            frame.InvokeId = ++invokeId;
            frame.Data = ((MemoryStream)request.BaseStream).ToArray();

            NetworkStream stream = router.GetStream();
            frame.WriteTo(stream);
            AmsFrame response = AmsFrame.ReadFrom(stream);
            if (response == null) throw new IOException("The AMS router closed the connection");
            if (response.ErrorCode != 0) throw new AdsErrorException((AdsErrorCode)response.ErrorCode);
            uint result = BitConverter.ToUInt32(response.Data, 0);
            if (result != 0) throw new AdsErrorException((AdsErrorCode)result);
            return response.Data;
        }
    }
}
