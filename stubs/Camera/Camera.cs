// Stand-in for a network camera, not a real one: it answers the GigE Vision control requests the
// form sends on UDP port 3956 (discovery, Force IP, register and memory reads and writes) and keeps
// its registers and flash in memory. The flash is reached through the 512-byte memory window at
// 0x8ffff800, at the flash address held in register 0xA0000000.
// Usage: mono Camera.exe <model name> <MAC aa:bb:cc:dd:ee:ff> <IP address> <subnet mask>
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CameraStandIn
{
    public class Camera
    {
        const int Port = 3956;
        const uint FlashAddress = 0xA0000000;
        const uint EraseAddress = 0xA0000004;
        const uint EraseStart = 0xA0000008;
        const uint FlashWindow = 0x8ffff800;

        public readonly byte[] Flash = Enumerable.Repeat((byte)0xFF, 0x800000).ToArray();
        public readonly Dictionary<uint, uint> Registers = new Dictionary<uint, uint>();
        // Flash addresses where the next writes do not stick, and how many; a test sets them.
        public readonly Dictionary<uint, int> LostWrites = new Dictionary<uint, int>();
        public IPAddress IP { get; private set; }
        public IPAddress Mask { get; private set; }
        readonly string model;
        readonly byte[] mac;
        readonly Socket broadcasts = Bind(IPAddress.Any);
        Socket own;
        readonly Thread serving;
        volatile bool running = true;

        static void Main(string[] args)
        {
            new Camera(args[0], args[1], args[2], args[3]);
            Console.WriteLine("Camera stand-in {0} {1} at {2}/{3}", args[0], args[1], args[2], args[3]);
            Thread.Sleep(Timeout.Infinite);
        }

        public Camera(string model, string mac, string ip, string mask)
        {
            this.model = model;
            this.mac = mac.Split(':').Select(b => Convert.ToByte(b, 16)).ToArray();
            IP = IPAddress.Parse(ip);
            Mask = IPAddress.Parse(mask);
            own = Bind(IP);
            // Mono compiles each path on its first use, which can take longer than the form waits
            // for an answer: answer a discovery and a Force IP to the same address once beforehand.
            var request = new byte[48];
            request[0] = 0x42;
            request[3] = 0x02;
            Answer(request, request.Length, false);
            request[3] = 0x04;
            this.mac.CopyTo(request, 10);
            IP.GetAddressBytes().CopyTo(request, 28);
            Mask.GetAddressBytes().CopyTo(request, 44);
            Answer(request, request.Length, false);
            serving = new Thread(Serve) { IsBackground = true };
            serving.Start();
        }

        public void Stop()
        {
            running = false;
            serving.Join();
            broadcasts.Close();
            own.Close();
        }

        static Socket Bind(IPAddress address)
        {
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            socket.Bind(new IPEndPoint(address, Port));
            return socket;
        }

        void Serve()
        {
            var request = new byte[1500];
            while (running)
            {
                var ready = new List<Socket> { broadcasts, own };
                Socket.Select(ready, null, null, 100000);
                foreach (Socket socket in ready)
                {
                    EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    int length = socket.ReceiveFrom(request, ref from);
                    byte[] reply = Answer(request, length, socket == own);
                    if (reply != null)
                        socket.SendTo(reply, from);
                }
                // After Force IP the camera answers unicast at its new address only.
                if (!((IPEndPoint)own.LocalEndPoint).Address.Equals(IP))
                {
                    own.Close();
                    own = Bind(IP);
                }
            }
        }

        byte[] Answer(byte[] request, int length, bool unicast)
        {
            if (length < 8 || request[0] != 0x42)
                return null;
            int command = request[2] << 8 | request[3];
            // Only discovery and Force IP come as broadcasts; the rest is for the camera's address.
            if (!unicast && command != 0x0002 && command != 0x0004)
                return null;
            switch (command)
            {
                case 0x0002:
                    return Reply(request, 0x0003, Discovery());
                case 0x0004:
                    if (!request.Skip(10).Take(6).SequenceEqual(mac))
                        return null;
                    IP = new IPAddress(request.Skip(28).Take(4).ToArray());
                    Mask = new IPAddress(request.Skip(44).Take(4).ToArray());
                    return Reply(request, 0x0005, new byte[0]);
                case 0x0080:
                    return Reply(request, 0x0081, BigEndian(ReadRegister(BigEndian(request, 8))));
                case 0x0082:
                    WriteRegister(BigEndian(request, 8), BigEndian(request, 12));
                    return Reply(request, 0x0083, new byte[4]);
                case 0x0084:
                    uint address = BigEndian(request, 8);
                    int count = request[14] << 8 | request[15];
                    return Reply(request, 0x0085, BigEndian(address).Concat(ReadMemory(address, count)).ToArray());
                case 0x0086:
                    WriteMemory(BigEndian(request, 8), request.Skip(12).Take(length - 12).ToArray());
                    return Reply(request, 0x0087, new byte[4]);
            }
            return null;
        }

        byte[] Discovery()
        {
            // Offsets below are those of the whole reply, less its 8-byte header.
            var payload = new byte[248];
            mac.CopyTo(payload, 18 - 8);
            IP.GetAddressBytes().CopyTo(payload, 44 - 8);
            Mask.GetAddressBytes().CopyTo(payload, 60 - 8);
            Encoding.ASCII.GetBytes(model).Take(32).ToArray().CopyTo(payload, 112 - 8);
            Encoding.ASCII.GetBytes("camera stand-in").CopyTo(payload, 176 - 8);
            return payload;
        }

        uint ReadRegister(uint address)
        {
            uint value;
            Registers.TryGetValue(address, out value);
            return value;
        }

        void WriteRegister(uint address, uint value)
        {
            Registers[address] = value;
            if (address == EraseStart && value == 1)
            {
                for (uint i = ReadRegister(EraseAddress), end = i + 0x10000; i < end; i++)
                    Flash[i] = 0xFF;
            }
        }

        byte[] ReadMemory(uint address, int count)
        {
            var data = new byte[count];
            if (address == FlashWindow)
            {
                uint at = ReadRegister(FlashAddress);
                Array.Copy(Flash, at, data, 0, count);
                Registers[FlashAddress] = at + (uint)count;
            }
            return data;
        }

        void WriteMemory(uint address, byte[] data)
        {
            if (address == FlashWindow)
            {
                uint at = ReadRegister(FlashAddress);
                int lost;
                if (LostWrites.TryGetValue(at, out lost) && lost > 0)
                    LostWrites[at] = lost - 1;
                else
                    data.CopyTo(Flash, at);
                Registers[FlashAddress] = at + (uint)data.Length;
            }
        }

        static uint BigEndian(byte[] bytes, int offset)
        {
            return (uint)(bytes[offset] << 24 | bytes[offset + 1] << 16 | bytes[offset + 2] << 8 | bytes[offset + 3]);
        }

        static byte[] BigEndian(uint value)
        {
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        static byte[] Reply(byte[] request, int answer, byte[] payload)
        {
            var header = new byte[] { 0, 0, (byte)(answer >> 8), (byte)answer, (byte)(payload.Length >> 8), (byte)payload.Length, request[6], request[7] };
            return header.Concat(payload).ToArray();
        }
    }
}
