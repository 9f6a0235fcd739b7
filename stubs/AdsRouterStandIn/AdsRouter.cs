// Stand-in, not Beckhoff's or Siemens' software: it plays the TwinCAT AMS router on 127.0.0.1, the PLC
// (NetId 127.0.0.1.1.1, port 801) and the SINAMICS drive unit behind every field-bus card NetId that the
// PLC lists, so that the tool can run without a machine. Every answer comes from the machine file
// (see machine.txt) and what was written since, but for the "device busy" answers that a test asks for.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using TwinCAT;
using TwinCAT.Ads.TypeSystem;

namespace AdsRouterStandIn
{
    public class AdsRouter
    {
        private const string PlcNetId = "127.0.0.1.1.1";
        private const ushort PlcPort = 801;
        private const uint AmsErrTargetNotFound = 7;
        private const uint AdsErrInvalidGroup = 0x702;
        private const uint AdsErrSymbolNotFound = 0x710;
        private const uint AdsErrDeviceBusy = 0x708;
        private const int DriveRecordAccess = 0xF823;
        private const int ProfibusRecordOffset = 0x2F;
        private const byte FormatError = 0x44;
        private const byte FormatUInt32 = 0x07;
        private const byte ErrParamNumber = 0x00;
        private const byte ErrDriveObjNotExisting = 0x19;

        private readonly Dictionary<string, string> symbols = new Dictionary<string, string>();
        private readonly List<string> handles = new List<string>(); //by handle - 1, null once released
        private readonly HashSet<string> cardNetIds = new HashSet<string>();
        private readonly HashSet<int> driveObjects = new HashSet<int>();
        private readonly TcpListener listener;
        private byte[] lastResponse = new byte[0];

        /// <summary>
        /// Drive parameters by "DO&lt;id&gt;.p&lt;number&gt;", such as "DO2.p251".
        /// </summary>
        public readonly Dictionary<string, uint> Parameters = new Dictionary<string, uint>();

        /// <summary>
        /// NetId of the field-bus card that the last drive request was addressed to.
        /// </summary>
        public string DriveNetId { get; private set; }

        /// <summary>
        /// How many of the next drive requests the drive unit answers with "device busy" (set by a test).
        /// </summary>
        public int BusyRequests;

        /// <summary>
        /// PLC symbol handles created and not released yet.
        /// </summary>
        public int OpenHandles
        {
            get { return handles.FindAll(name => name != null).Count; }
        }

        public AdsRouter(string machineFile, int port)
        {
            foreach (string line in File.ReadAllLines(machineFile))
            {
                string[] entry = line.Trim().Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (entry.Length < 2 || entry[0].StartsWith("#")) continue;
                Match parameter = Regex.Match(entry[0], @"^DO(\d+)\.p(\d+)$");
                if (parameter.Success)
                {
                    int driveObject = int.Parse(parameter.Groups[1].Value);
                    driveObjects.Add(driveObject);
                    Parameters[ParameterKey(driveObject, int.Parse(parameter.Groups[2].Value))] = uint.Parse(entry[1].Trim());
                }
                else
                {
                    symbols[entry[0]] = entry[1].Trim();
                    if (entry[0].EndsWith("aNetId")) cardNetIds.Add(entry[1].Trim());
                }
            }
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: AdsRouterStandIn <machine file> [router port, 48898]");
                return;
            }
            AdsRouter standIn = new AdsRouter(args[0], args.Length > 1 ? int.Parse(args[1]) : 48898);
            standIn.Start();
            Console.WriteLine("AMS router stand-in listening on 127.0.0.1:{0}, machine file {1}", standIn.Port, args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        private static string ParameterKey(int driveObject, int number)
        {
            return string.Format("DO{0}.p{1}", driveObject, number);
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                //listener stopped
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    AmsFrame request;
                    while ((request = AmsFrame.ReadFrom(stream)) != null)
                    {
                        lock (this)
                        {
                            Answer(request).WriteTo(stream);
                        }
                    }
                }
            }
            catch (IOException)
            {
                //client gone
            }
        }

        private AmsFrame Answer(AmsFrame request)
        {
            AmsFrame response = new AmsFrame();
            response.TargetNetId = request.SourceNetId;
            response.TargetPort = request.SourcePort;
            response.SourceNetId = request.TargetNetId;
            response.SourcePort = request.TargetPort;
            response.CommandId = request.CommandId;
            response.StateFlags = AmsFrame.FlagsResponse;
            response.InvokeId = request.InvokeId;

            string netId = string.Join(".", request.TargetNetId);
            bool isPlc = netId == PlcNetId && request.TargetPort == PlcPort;
            // Only the PLC address is checked together with its port. A listed card NetId is
            // answered on any target port, whereas a real AMS router answers an unknown port with
            // an error.
            if (!isPlc && !cardNetIds.Contains(netId))
            {
                response.ErrorCode = AmsErrTargetNotFound;
                return response;
            }

            //Read: group, offset, read length; Write: group, offset, length, data;
            //ReadWrite: group, offset, read length, write length, data
            BinaryReader data = new BinaryReader(new MemoryStream(request.Data));
            int group = data.ReadInt32();
            int offset = data.ReadInt32();
            int readLength = request.CommandId == AmsFrame.CmdWrite ? 0 : data.ReadInt32();
            int writeLength = request.CommandId == AmsFrame.CmdRead ? 0 : data.ReadInt32();
            byte[] writeData = data.ReadBytes(writeLength);

            byte[] readData = new byte[0];
            uint result;
            if (isPlc)
                result = Plc(group, offset, readLength, writeData, ref readData);
            else
            {
                DriveNetId = netId;
                if (BusyRequests > 0)
                {
                    BusyRequests--;
                    result = AdsErrDeviceBusy;
                }
                else
                    result = DriveUnit(group, offset, writeData, ref readData);
            }
            if (readData.Length > readLength) Array.Resize(ref readData, readLength);

            MemoryStream answer = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(answer);
            writer.Write(result);
            if (request.CommandId != AmsFrame.CmdWrite)
            {
                writer.Write(readData.Length);
                writer.Write(readData);
            }
            response.Data = answer.ToArray();
            return response;
        }

        /// <summary>
        /// PLC: a new symbol handle by name each time, values by handle, release of a handle
        /// </summary>
        private uint Plc(int group, int offset, int readLength, byte[] writeData, ref byte[] readData)
        {
            if (group == SymbolAccess.HandleByName)
            {
                string name = Encoding.ASCII.GetString(writeData).TrimEnd('\0');
                if (!symbols.ContainsKey(name)) return AdsErrSymbolNotFound;
                handles.Add(name);
                readData = BitConverter.GetBytes(handles.Count);
                return 0;
            }
            if (group == SymbolAccess.ValueByHandle)
            {
                if (!IsOpenHandle(offset)) return AdsErrSymbolNotFound;
                string value = symbols[handles[offset - 1]];
                long number;
                readData = long.TryParse(value, out number) ? BitConverter.GetBytes(number) : Encoding.ASCII.GetBytes(value);
                Array.Resize(ref readData, readLength); //integers little-endian, strings zero-padded
                return 0;
            }
            if (group == SymbolAccess.ReleaseHandle)
            {
                int handle = BitConverter.ToInt32(writeData, 0);
                if (!IsOpenHandle(handle)) return AdsErrSymbolNotFound;
                handles[handle - 1] = null;
                return 0;
            }
            return AdsErrInvalidGroup;
        }

        private bool IsOpenHandle(int handle)
        {
            return handle >= 1 && handle <= handles.Count && handles[handle - 1] != null;
        }

        /// <summary>
        /// Drive unit: PROFINET write/read record (header of 20 bytes, then the DPV1 request),
        /// PROFIBUS DPV1 write/read at index offset 0x2F
        /// </summary>
        private uint DriveUnit(int group, int offset, byte[] writeData, ref byte[] readData)
        {
            if (group == DriveRecordAccess)
            {
                bool writeRecord = BitConverter.ToUInt16(writeData, 0) == 1;
                if (!writeRecord)
                {
                    readData = lastResponse;
                    return 0;
                }
                byte[] request = new byte[BitConverter.ToUInt16(writeData, 14)];
                Array.Copy(writeData, 20, request, 0, request.Length);
                lastResponse = ParameterRequest(request);
                return 0;
            }
            if (group == 0 && offset == ProfibusRecordOffset)
            {
                if (writeData.Length == 0)
                    readData = lastResponse;
                else
                    lastResponse = ParameterRequest(writeData);
                return 0;
            }
            return AdsErrInvalidGroup;
        }

        /// <summary>
        /// PROFIdrive request (big-endian): reference, id (1 read, 2 change), drive object, no of parameters,
        /// attribute, no of elements, parameter number, subindex, and for a change: format, no of values, value
        /// </summary>
        private byte[] ParameterRequest(byte[] request)
        {
            byte reference = request[0];
            byte requestId = request[1];
            byte driveObject = request[2];
            // Parameters are keyed by drive object and number alone. The attribute, element count,
            // subindex, any further parameters and, in a change, the format byte are never
            // checked, whereas a real PROFIdrive device evaluates the attribute and subindex.
            string key = ParameterKey(driveObject, (request[6] << 8) | request[7]);

            if (!Parameters.ContainsKey(key))
            {
                byte error = driveObjects.Contains(driveObject) ? ErrParamNumber : ErrDriveObjNotExisting;
                return new byte[] { reference, (byte)(requestId | 0x80), driveObject, 1, FormatError, 1, 0, error };
            }
            if (requestId == 2)
            {
                Parameters[key] = (uint)((request[12] << 24) | (request[13] << 16) | (request[14] << 8) | request[15]);
                return new byte[] { reference, requestId, driveObject, 1 };
            }
            uint value = Parameters[key];
            return new byte[] { reference, requestId, driveObject, 1, FormatUInt32, 1,
                (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }
    }
}
