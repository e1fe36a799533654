using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CameraStandIn;
using Xunit;

namespace SelraTia.Tests
{
    // The window's start, scans, camera selection and Force IP, with one camera stand-in inside the
    // private network's subnet and one outside it.
    public class WindowTests : IDisposable
    {
        const string InsideMac = "00:11:1C:00:10:64";
        const string OutsideMac = "00:11:1C:00:00:05";
        readonly Camera inside = new Camera("QUALEVO-C30", InsideMac, "192.168.10.100", "255.255.255.0");
        readonly Camera outside = new Camera("QUALEVO-CG240", OutsideMac, "10.0.0.5", "255.0.0.0");

        public void Dispose()
        {
            inside.Stop();
            outside.Stop();
        }

        [Fact]
        public void StartListsTheAdapterAndTheFirmware()
        {
            using (var window = new Window())
            {
                Assert.Equal("192.168.10.1", window.Adapters.Items.Cast<ListViewItem>().Single().Text);
                // The combo texts match the resource names UpdateTests checks:
                // C30FPGA_0002_0001Firm_1_0_2_0545 and xml_1_0_2 give FPGA:0002-0001,
                // Firmware:1.0.2.0545 and XML:1.0.2.
                Assert.Equal("FPGA:0002-0001, Firmware:1.0.2.0545, XML:1.0.2, ISC:14000010", window.Get<ComboBox>("cmbCSeries").Text);
                Assert.Equal("FPGA:06AE, Firmware:1.0.0.063F, XML:1.0.0, ISC:1500001F", window.Get<ComboBox>("cmbCGSeries").Text);
            }
        }

        [Fact]
        public void ScanNicListsTheAdapter()
        {
            using (var window = new Window())
            {
                window.Adapters.Items.Clear();
                Assert.Empty(window.Click("btnScanNic"));
                Assert.Equal(new[] { "192.168.10.1", "255.255.255.0", "192.168.10.255" }, Window.Row(window.Adapters.Items.Cast<ListViewItem>().Single()));
            }
        }

        [Fact]
        public void ScanCameraListsBothAndShadesTheOneOutsideTheSubnet()
        {
            using (var window = new Window())
            {
                window.Cameras.Items.Clear();
                Assert.Empty(window.Click("btnScanCam"));
                // Both cameras are found, including the one whose address is outside the adapter's
                // network.
                Assert.Equal(2, window.Cameras.Items.Count);
                // A camera row is the adapter that found it, then model, MAC, IP and mask.
                Assert.Equal(new[] { "192.168.10.1", "QUALEVO-C30", InsideMac, "192.168.10.100", "255.255.255.0" }, Window.Row(window.Camera(InsideMac)));
                Assert.Equal(new[] { "192.168.10.1", "QUALEVO-CG240", OutsideMac, "10.0.0.5", "255.0.0.0" }, Window.Row(window.Camera(OutsideMac)));
                Assert.NotEqual(Color.PeachPuff, window.Camera(InsideMac).BackColor);
                Assert.Equal(Color.PeachPuff, window.Camera(OutsideMac).BackColor);
            }
        }

        [Fact]
        public void SelectingACameraLocksTheNewAddressToTheAdaptersNetwork()
        {
            using (var window = new Window())
            {
                window.Camera(OutsideMac).Selected = true;
                TextBox[] newIp = Enumerable.Range(1, 4).Select(i => window.Get<TextBox>("txtbNewIp_" + i)).ToArray();
                Assert.Equal(OutsideMac, window.Get<TextBox>("txtbCamMac").Text);
                Assert.Equal("192.168.10.1", window.Get<TextBox>("txtbNicIp").Text);
                Assert.Equal(new[] { "192", "168", "10", "5" }, newIp.Select(box => box.Text));
                Assert.Equal(new[] { true, true, true, false }, newIp.Select(box => box.ReadOnly));
                Assert.Equal(new[] { "255", "255", "255", "0" }, Enumerable.Range(1, 4).Select(i => window.Get<TextBox>("txtbNewSubnet_" + i).Text));
            }
        }

        [Fact]
        public void ForceIpMovesTheCameraIntoTheSubnet()
        {
            using (var window = new Window())
            {
                window.Camera(OutsideMac).Selected = true;
                Assert.Empty(window.Click("btnForceIp"));
                // The camera moves to the address composed on selection.
                Assert.Equal(IPAddress.Parse("192.168.10.5"), outside.IP);
                Assert.Equal(IPAddress.Parse("255.255.255.0"), outside.Mask);
                ListViewItem moved = window.Camera(OutsideMac);
                // The same row is updated in place and is no longer shaded.
                Assert.Equal(new[] { "192.168.10.5", "255.255.255.0" }, Window.Row(moved).Skip(3));
                Assert.NotEqual(Color.PeachPuff, moved.BackColor);
            }
        }

        [Fact]
        public void ForceIpDoesNothingWithoutACameraAndReportsOneThatDoesNotAnswer()
        {
            using (var window = new Window())
            {
                // With no camera selected, Force IP shows no box and leaves the camera where it
                // is.
                Assert.Empty(window.Click("btnForceIp"));
                Assert.Equal(IPAddress.Parse("10.0.0.5"), outside.IP);

                window.Camera(OutsideMac).Selected = true;
                outside.Stop();
                // A stopped camera gives no answer, so Force IP reports a failure.
                Assert.Equal(new[] { "Failed to Force Ip!" }, window.Click("btnForceIp"));
            }
        }
    }
}
