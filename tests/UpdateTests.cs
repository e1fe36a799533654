using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CameraStandIn;
using Xunit;

namespace SelraTia.Tests
{
    // Update and Verify from the window, against camera stand-ins of both series inside the subnet, one
    // outside it and one of a model that has no files.
    public class UpdateTests : IDisposable
    {
        readonly Camera c30 = new Camera("QUALEVO-C30", "00:11:1C:00:10:64", "192.168.10.100", "255.255.255.0");
        readonly Camera cg240 = new Camera("QUALEVO-CG240", "00:11:1C:00:10:65", "192.168.10.101", "255.255.255.0");
        readonly Camera outside = new Camera("QUALEVO-CG510", "00:11:1C:00:00:05", "10.0.0.5", "255.0.0.0");
        readonly Camera unknown = new Camera("QUALEVO-C50", "00:11:1C:00:10:66", "192.168.10.102", "255.255.255.0");

        public void Dispose()
        {
            c30.Stop();
            cg240.Stop();
            outside.Stop();
            unknown.Stop();
        }

        /// <summary>
        /// Compares only the flash bytes from address up to the resource's length.
        /// </summary>
        static void AssertHolds(Camera camera, string file, int address)
        {
            byte[] data = Window.Resource(file);
            Assert.Equal(data, camera.Flash.Skip(address).Take(data.Length));
        }

        static void AssertHoldsRegisters(Camera camera, string file)
        {
            // Lines starting with 3 or 8 are read as "address value" in hex, and each value must
            // be in the camera's register table.
            foreach (string line in Encoding.ASCII.GetString(Window.Resource(file)).Split('\n').Where(l => l.StartsWith("3") || l.StartsWith("8")))
            {
                string[] part = line.Split(' ');
                Assert.Equal(Convert.ToUInt32(part[1], 16), camera.Registers[Convert.ToUInt32(part[0], 16)]);
            }
        }

        [Fact]
        public void UpdateWritesTheModelsFilesAndVerifyComparesThem()
        {
            using (var window = new Window())
            {
                window.Camera("00:11:1C:00:10:64").Selected = true;
                Assert.Equal(new[] { "Done" }, window.Click("btnUpdate"));
                AssertHolds(c30, "C30FPGA_0002_0001Firm_1_0_2_0545", 0x000000);
                AssertHolds(c30, "xml_1_0_2", 0x300000);
                AssertHolds(c30, "url_1_0_2", 0x4F0000);
                AssertHoldsRegisters(c30, "QUALEVO_C30_14000010");
                // One message box holds a line per check, separated by carriage returns.
                Assert.Equal(new[] { "Verify FPAG OK.\rVerify XML OK.\rVerify URL OK.\rVerify ISC OK.\r" }, window.Click("btnVerify"));

                // One flipped byte in the FPGA region and one changed register make only the FPGA
                // and ISC checks fail. The ISC failure names the address, the expected value and
                // the value read.
                c30.Flash[0x100] ^= 0xFF;
                c30.Registers[0x80500004] = 0x31;
                Assert.Equal(new[] { "Verify FPAG Failed.\rVerify XML OK.\rVerify URL OK.\rVerify ISC Failed.\r" +
                    "Address: 0x80500004, expected: 0x00000030, read data: 0x31\n" }, window.Click("btnVerify"));
            }
        }

        [Fact]
        public void UpdateWritesTheSecondImageOnCgModels()
        {
            using (var window = new Window())
            {
                window.Camera("00:11:1C:00:10:65").Selected = true;
                Assert.Equal(new[] { "Done" }, window.Click("btnUpdate"));
                AssertHolds(cg240, "CG240_FPGA_06AE_Firm_1_0_0_063F", 0x000000);
                // CG models add a second FPGA image at 0x200000 and place the XML at 0x400000, and
                // Verify adds a 2nd FPAG line.
                AssertHolds(cg240, "CG240_SECOND_FPGA_06AE", 0x200000);
                AssertHolds(cg240, "QUJAKU_xml_1_0_0", 0x400000);
                AssertHolds(cg240, "QUJAKU_url_1_0_0", 0x4F0000);
                AssertHoldsRegisters(cg240, "QUALEVO_CG240_1500001F");
                Assert.Equal(new[] { "Verify FPAG OK.\rVerify 2nd FPAG OK.\rVerify XML OK.\rVerify URL OK.\rVerify ISC OK.\r" }, window.Click("btnVerify"));
            }
        }

        [Fact]
        public void UpdateRewritesARegionWhoseBlockDidNotStickAndGivesUpOnOneThatNeverDoes()
        {
            using (var window = new Window())
            {
                window.Camera("00:11:1C:00:10:64").Selected = true;
                // The camera drops the next write at 0x400, inside the FPGA image, and at
                // 0x300200, inside the XML. Both files still end up intact and Update says Done,
                // so the lost blocks were written again.
                c30.LostWrites[0x400] = 1;
                c30.LostWrites[0x300200] = 1;
                Assert.Equal(new[] { "Done" }, window.Click("btnUpdate"));
                AssertHolds(c30, "C30FPGA_0002_0001Firm_1_0_2_0545", 0x000000);
                AssertHolds(c30, "xml_1_0_2", 0x300000);

                // With int.MaxValue lost writes, the block at 0x400 never sticks, and Update gives
                // up with a failure.
                c30.LostWrites[0x400] = int.MaxValue;
                Assert.Equal(new[] { "Failed to write FPGA!" }, window.Click("btnUpdate"));
            }
        }

        [Fact]
        public void UpdateAndVerifyRefuseWithoutACameraOutsideTheSubnetAndForAModelWithoutFiles()
        {
            using (var window = new Window())
            {
                Assert.Equal(new[] { "Please select a camera!" }, window.Click("btnUpdate"));
                // Typing a MAC without selecting a row still leaves Verify showing no box at all.
                window.Get<TextBox>("txtbCamMac").Text = "00:11:1C:00:10:99";
                Assert.Empty(window.Click("btnVerify"));
                window.Camera("00:11:1C:00:00:05").Selected = true;
                Assert.Equal(new[] { "Please set camera's IP address by Force IP button first!" }, window.Click("btnUpdate"));
                window.Cameras.SelectedItems.Clear();
                window.Camera("00:11:1C:00:10:66").Selected = true;
                Assert.Equal(new[] { "This camera model is not supported!" }, window.Click("btnUpdate"));
                Assert.Equal(new[] { "This camera model is not supported!" }, window.Click("btnVerify"));
                // None of the refusals reached a camera: every register table is still empty.
                Assert.All(new[] { c30, cg240, outside, unknown }, camera => Assert.Empty(camera.Registers));
            }
        }

        [Fact]
        public void UpdateAndVerifyReportACameraThatDoesNotAnswer()
        {
            using (var window = new Window())
            {
                window.Camera("00:11:1C:00:10:64").Selected = true;
                // A stopped camera has closed its sockets, so every request goes unanswered.
                c30.Stop();
                Assert.Equal(new[] { "Failed to write FPGA!" }, window.Click("btnUpdate"));
                Assert.Equal(new[] { "Cannot retrieve the Privilege" }, window.Click("btnVerify"));
            }
        }
    }
}
