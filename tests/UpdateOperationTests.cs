using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using CameraStandIn;
using Xunit;

namespace SelraTia.Tests
{
    // The waits for a camera's replies in read_reg and forceIP, and Verify's reads that get none.
    public class UpdateOperationTests : IDisposable
    {
        readonly Camera camera = new Camera("QUALEVO-C30", "00:11:1C:00:10:64", "192.168.10.100", "255.255.255.0");
        readonly Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        readonly CExecUpdateOperation updateOp = new CExecUpdateOperation();

        public UpdateOperationTests()
        {
            socket.Blocking = false;
            // Port 0 lets the system choose a free local port; the camera's replies come back to
            // it.
            socket.Bind(new IPEndPoint(IPAddress.Parse("192.168.10.1"), 0));
        }

        public void Dispose()
        {
            socket.Close();
            camera.Stop();
        }

        uint ReadReg(string cameraIPAddress, uint address, out ushort result)
        {
            // The seed of 7 shows whether read_reg overwrote value: at the silent address the test
            // expects 7 back.
            uint value = 7;
            result = updateOp.read_reg(socket, cameraIPAddress, address, ref value, new IPEndPoint(IPAddress.Parse(cameraIPAddress), 3956));
            return value;
        }

        [Fact]
        public void ReadRegReturnsTheValueTheCameraHoldsAndKeepsItWithoutAnAnswer()
        {
            camera.Registers[0x00000938] = 30000;
            ushort result;
            Assert.Equal(30000u, ReadReg("192.168.10.100", 0x00000938, out result));
            Assert.Equal(0, result);
            // With no reply, read_reg returns 0xFFFF and leaves value at its seed.
            Assert.Equal(7u, ReadReg("192.168.10.200", 0x00000938, out result));
            Assert.Equal(0xFFFF, result);
        }

        [Fact]
        public void VerifyReadsThatGetNoReplyCountAsMismatches()
        {
            var ep = new IPEndPoint(IPAddress.Parse("192.168.10.200"), 3956);
            var label = new ToolStripStatusLabel();
            var bar = new ToolStripProgressBar();
            byte[] image = new byte[0x400];
            updateOp.read_flash_mem(socket, "192.168.10.200", ref image, ep, 0, label, bar);
            // image starts as 0x400 zero bytes, the same as the expected buffer, so False here
            // means unanswered reads count as mismatches.
            Assert.False(updateOp.IsEqualOfReadResAndWriteRes(new byte[0x400], image));
            Assert.False(updateOp.read_Verify_ISC(socket, "192.168.10.200", new[] { "30000010 00000000" }, ep, new string[10], label, bar));
        }

        [Fact]
        public void ForceIpMovesTheCameraToTheNewAddress()
        {
            // BitConverter reads the four address bytes in machine byte order, giving the uint
            // form forceIP takes.
            uint address = BitConverter.ToUInt32(IPAddress.Parse("192.168.10.7").GetAddressBytes(), 0);
            uint mask = BitConverter.ToUInt32(IPAddress.Parse("255.255.255.0").GetAddressBytes(), 0);
            Assert.Equal(0, updateOp.forceIP("192.168.10.1", new byte[] { 0x00, 0x11, 0x1C, 0x00, 0x10, 0x64 }, address, mask, 0));
            ushort result;
            // The read only succeeds once the camera's serving loop has rebound its unicast socket
            // to 192.168.10.7.
            ReadReg("192.168.10.7", 0x00000A00, out result);
            Assert.Equal(0, result);
        }
    }
}
