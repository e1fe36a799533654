/*
 * A Windows Forms tool that finds IP-enabled network adapters through WMI and sends a UDP packet
 * to port 3956 from each one. It keeps each accepted reply as a camera record and lets the user
 * give a listed camera a new address, write flash images and register settings taken from embedded
 * resources, or read those images back and compare them. ScanNIC fills nicList. ScanCamera then
 * walks the same WMI query, so the adapter at index i must be nicList[i]; this is why the camera
 * scan runs ScanNIC first. Selecting a list row copies the adapter address and camera MAC into
 * text boxes, and Force IP, Update and Verify find their camera and local endpoint through those
 * boxes rather than through the selection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using System.Management;
using System.Threading;
using System.Resources;
using SelraTia.Properties;
namespace SelraTia
{
    public partial class FormQUALEVO : Form
    {
        /// <summary>
        /// Sized for 10 adapters; ScanNIC resets it to 10 slots, adds a slot for each adapter past
        /// ten, and then trims it to the number of adapters found.
        /// </summary>
        public NIC_List[] nicList;
        /// <summary>
        /// Camera record built by ScanCamera from one discovery reply, stored in CAM_info and
        /// looked up later by its MAC text.
        /// </summary>
        public struct CAM_information
        {
            public uint NICIPAddress;
            public uint NICSubnetMask;
            public string VendorName;
            public string ModelName;
            public string MAC;
            public byte[] macByte;
            public bool DHCP;
            public bool PersistentIP;
            /// <summary>
            /// Host-order value of reply bytes 44..47, so the first octet is in the top byte; for
            /// example, bytes C0 A8 00 0A give 0xC0A8000A.
            /// </summary>
            public uint IPAddress;
            /// <summary>
            /// Host-order value of reply bytes 60..63, in the same layout as IPAddress.
            /// </summary>
            public uint SubnetMask;
            public uint Gateway;
            public string UDName;
            /// <summary>
            /// True when the camera address and the adapter address agree under the adapter's mask.
            /// Update refuses a camera with false, and the list colours its row.
            /// </summary>
            public bool stat;
            public string manufacturerInfo;
            /// <summary>
            /// Row index into resourceList and addressList, taken from the camera's place in the
            /// QUALEVO_C model names; 65535 when the model is not among them.
            /// </summary>
            public ushort resourceID;
        }
        /// <summary>
        /// Each scan fills this from slot 0 up to m_ulNumOfCamera. Slots past that count are not
        /// reset and keep whatever an earlier scan left there.
        /// </summary>
        CAM_information[] CAM_info;
        string[,] resourceList;
        /// <summary>
        /// Flash start addresses, one row per model in resourceList order. Columns 0 to 3 go with
        /// the FPGA, second FPGA, XML and URL images; the register file has no address because it
        /// is sent register by register.
        /// </summary>
        uint[,] addressList;
        /// <summary>
        /// Number of valid CAM_info entries from the last ScanCamera, which sets it to zero before
        /// it counts replies.
        /// </summary>
        public uint m_ulNumOfCamera;
        /// <summary>
        /// ScanCamera sets this to zero and returns it.
        /// </summary>
        public uint m_ulNumOfNGCamera;
        /// <summary>
        /// Set to zero at the start of ScanCamera and raised once per adapter it walks.
        /// </summary>
        int m_iSelectedNIC;
        string[] IPAddressList;
        // --- Constructor ---
        public FormQUALEVO()
        {
            nicList = new NIC_List[10];
            // Room for 64 camera records across all adapters in one scan.
            CAM_info = new CAM_information[64];
            // One row per model, in the same order as the QUALEVO_C names in ScanCamera, so resourceID
            // indexes this table directly. Columns are FPGA image, second FPGA image ("" when the
            // model has none), XML, URL and register file. All are names of embedded resources.
            resourceList = new string[,] { 
                { 
                    "C30FPGA_0002_0001Firm_1_0_2_0545",
                    "",
                    "xml_1_0_2",
                    "url_1_0_2",
                    "QUALEVO_C30_14000010"
                },
                { 
                    "C30FPGA_0002_0001Firm_1_0_2_0545",     
                    "",
                    "xml_1_0_2",
                    "url_1_0_2",
                    "QUALEVO_C30C_14000010"
                },
                { 
                    "C32FPGA_0002_0001Firm_1_0_2_0545",
                    "",       
                    "xml_1_0_2",
                    "url_1_0_2",
                    "QUALEVO_C32_14000010"
                },
                { 
                    "C32FPGA_0002_0001Firm_1_0_2_0545",    
                    "",        
                    "xml_1_0_2",
                    "url_1_0_2",
                    "QUALEVO_C32C_14000010"
                },
                { 
                    "C130FPGA_0002_0001Firm_1_0_2_0545",    
                    "",        
                    "xml_1_0_2",
                    "url_1_0_2",
                    "QUALEVO_C130_14000010"
                },
                { 
                     "C130FPGA_0002_0001Firm_1_0_2_0545",    
                     "",       
                     "xml_1_0_2",
                     "url_1_0_2",
                     "QUALEVO_C130C_14000010"
                },
                { 
                     "CG240_FPGA_06AE_Firm_1_0_0_063F",    
                     "CG240_SECOND_FPGA_06AE",        
                     "QUJAKU_xml_1_0_0",
                     "QUJAKU_url_1_0_0",
                     "QUALEVO_CG240_1500001F"
                },
                { 
                     "CG240_FPGA_06AE_Firm_1_0_0_063F",    
                     "CG240_SECOND_FPGA_06AE",        
                     "QUJAKU_xml_1_0_0",
                     "QUJAKU_url_1_0_0",
                     "QUALEVO_CG240C_1500001F"
                },
                { 
                     "CG510_FPGA_06AE_Firm_1_0_0_063F",    
                     "CG510_SECOND_FPGA_06AE",        
                     "QUJAKU_xml_1_0_0",
                     "QUJAKU_url_1_0_0",
                     "QUALEVO_CG510_1500001F"
                },
                { 
                     "CG510_FPGA_06AE_Firm_1_0_0_063F",    
                     "CG510_SECOND_FPGA_06AE",        
                     "QUJAKU_xml_1_0_0",
                     "QUJAKU_url_1_0_0",
                     "QUALEVO_CG510C_1500001F"
                }
            };
            // Rows line up with resourceList. The six C-series rows have no second image, so their
            // column 1 is not used. The four CG rows put the second image at 0x00200000 and the
            // XML at 0x00400000.
            addressList = new uint[10, 4]{
                {0x00000000,0x00000000,0x00300000,0x004F0000},
                {0x00000000,0x00000000,0x00300000,0x004F0000},
                {0x00000000,0x00000000,0x00300000,0x004F0000},
                {0x00000000,0x00000000,0x00300000,0x004F0000},
                {0x00000000,0x00000000,0x00300000,0x004F0000},
                {0x00000000,0x00000000,0x00300000,0x004F0000},
                {0x00000000,0x00200000,0x00400000,0x004F0000},
                {0x00000000,0x00200000,0x00400000,0x004F0000},
                {0x00000000,0x00200000,0x00400000,0x004F0000},
                {0x00000000,0x00200000,0x00400000,0x004F0000}
            };
            IPAddressList = new string[5];
            // Must run before the combo box and list view setup below, because it creates those
            // controls.
            InitializeComponent();
            //---------------------- Combo box -----------------------
            cmbCSeries.DropDownStyle = ComboBoxStyle.DropDownList;
            // Each series list holds one description string, and index 0 is selected. Update and
            // Verify take their files from resourceList, not from these combo boxes.
            string[] cSeriesVersions = { "FPGA:0002-0001, Firmware:1.0.2.0545, XML:1.0.2, ISC:14000010"
                            };
            foreach (string s in cSeriesVersions)
            {
                cmbCSeries.Items.Add(s);
            }
            cmbCSeries.SelectedIndex = 0;
            cmbCGSeries.DropDownStyle = ComboBoxStyle.DropDownList;
            string[] cgSeriesVersions = { "FPGA:06AE, Firmware:1.0.0.063F, XML:1.0.0, ISC:1500001F"
                            };
            foreach (string s in cgSeriesVersions)
            {
                cmbCGSeries.Items.Add(s);
            }
            cmbCGSeries.SelectedIndex = 0;
            listViewCam.Scrollable = true;
            listViewNic.GridLines = true;
            listViewCam.GridLines = true;
            foreach (ColumnHeader columnHeader in listViewCam.Columns)
            {
                // A width of -2 makes WinForms size each column to fit its header and contents.
                columnHeader.Width = -2;
            }

            // Runs a full adapter and camera scan before the form is shown. Because ScanCamera
            // sleeps one second per adapter, startup takes at least that long.
            btnScanCam_Click(btnScanCam, null);

        }
        ~FormQUALEVO()
        {
        }
        // ----------------------------------------
        //                  function
        // ----------------------------------------
        bool CheckAddress(ulong ip1, ulong mask1, ulong ip2, ulong mask2)
        {
            if (ip1 == ip2)
                return false;
            if ((ip1 & mask1) == (ip2 & mask2))
                return true;
            else
                return false;
        }

        // IPAddress → String
        static public string IntToIp(ulong ipInt)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append((ipInt >> 24) & 0xFF).Append(".");
            sb.Append((ipInt >> 16) & 0xFF).Append(".");
            sb.Append((ipInt >> 8) & 0xFF).Append(".");
            sb.Append(ipInt & 0xFF);
            return sb.ToString();
        }
        static public string Chr(int asciiCode)
        {
            // Only codes 0 to 255 are accepted. ASCIIEncoding turns bytes above 127 into "?", and
            // any other code throws.
            if (asciiCode >= 0 && asciiCode <= 255)
            {
                System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
                byte[] byteArray = new byte[] { (byte)asciiCode };
                string strCharacter = asciiEncoding.GetString(byteArray);
                return (strCharacter);
            }
            else
            {
                throw new System.Exception("ASCII Code is not valid.");
            }
        }

        // ---------------------------------------
        //    Scan NIC
        // ---------------------------------------
        public void ScanNIC()
        {
            // Empties the previous result before it is rebuilt from WMI.
            Array.Clear(nicList, 0, nicList.Length);
            // A previous scan may have shrunk the array to the adapter count, so it is first grown
            // back to 10 slots. An eleventh adapter and more get a slot each.
            Array.Resize(ref nicList, 10);
            // Only adapters with IP enabled are listed. ScanCamera runs the same query and expects
            // the results in the same order.
            ManagementObjectSearcher objMOS = new ManagementObjectSearcher("select * from Win32_NetworkAdapterConfiguration where IPEnabled = True");

            int i = 0;
            foreach (ManagementObject objMO in objMOS.Get())
            {
                if (i == nicList.Length)
                {
                    Array.Resize(ref nicList, i + 1);
                }
                nicList[i] = new NIC_List();
                string[] ipAddress = (string[])objMO["IPAddress"];
                // Only the first entry of the adapter's IPAddress and IPSubnet arrays is kept.
                nicList[i].ipAddress = ipAddress[0];
                System.Net.IPAddress ip = System.Net.IPAddress.Parse(nicList[i].ipAddress);
                byte[] ipAddress_byte = ip.GetAddressBytes();

                string[] subnetMask = (string[])objMO["IPSubnet"];
                nicList[i].subnetMask = subnetMask[0];
                System.Net.IPAddress mask = System.Net.IPAddress.Parse(nicList[i].subnetMask);
                byte[] subnetMask_byte = mask.GetAddressBytes();

                byte[] directedBroadcast =
                {
                        (byte)((ipAddress_byte[0] & subnetMask_byte[0]) | ~subnetMask_byte[0]),
                        (byte)((ipAddress_byte[1] & subnetMask_byte[1]) | ~subnetMask_byte[1]),
                        (byte)((ipAddress_byte[2] & subnetMask_byte[2]) | ~subnetMask_byte[2]),
                        (byte)((ipAddress_byte[3] & subnetMask_byte[3]) | ~subnetMask_byte[3])
                };
                nicList[i].directedBroadcast = string.Format("{0:D}.{1:D}.{2:D}.{3:D}",
                    directedBroadcast[0],
                    directedBroadcast[1],
                    directedBroadcast[2],
                    directedBroadcast[3]
                    );
                ++i;
            }
            // Trims the array to the adapters found, so nicList.Length is the adapter count, or
            // zero when there is none.
            Array.Resize(ref nicList, i);
        }
        public ulong ScanCamera(string strIPAddress)
        {
            // Request sent unchanged from every adapter; replies are read into a 256-byte buffer.
            byte[] tx_bytes = new byte[] { 0x42, 0x11, 0x00, 0x02, 0x00, 0x00, 0x00, 0x01 };
            byte[] rx_byte = new byte[256];
            m_ulNumOfNGCamera = 0;
            m_ulNumOfCamera = 0;
            m_iSelectedNIC = 0;
            ManagementObjectSearcher objMOS = new ManagementObjectSearcher("select * from Win32_NetworkAdapterConfiguration where IPEnabled = True");
            // Indexes nicList in step with the WMI results, which requires a ScanNIC run just
            // before.
            int i = 0;
            foreach (ManagementObject objMO in objMOS.Get())
            {
                // Model names in the same order as the resourceList rows, so a name's index is its
                // resourceID.
                string[] QUALEVO_C = { "QUALEVO-C30", "QUALEVO-C30C", "QUALEVO-C32", "QUALEVO-C32C", "QUALEVO-C130", "QUALEVO-C130C", "QUALEVO-CG240", "QUALEVO-CG240C", "QUALEVO-CG510", "QUALEVO-CG510C" };
                Socket listenSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // Binding to the adapter's own address with port 0 lets the system pick a port and
                // sends the request out through that adapter.
                listenSocket.Bind(new IPEndPoint(IPAddress.Parse(nicList[i].ipAddress), 0));
                listenSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
                // The destination is the address built from the Destination Address boxes, which
                // default to 255.255.255.255.
                IPEndPoint tx_iep = new IPEndPoint(IPAddress.Parse(strIPAddress), 3956);
                listenSocket.SendTo(tx_bytes, tx_iep);
                // Switched to non-blocking after the send, so Available and Receive below do not
                // wait.
                listenSocket.Blocking = false;

                string cameraModelName ="";
                // Gives the cameras one second to reply. The loop below only drains what has
                // already arrived in that time.
                Thread.Sleep(1000);
                // At most 64 reads per adapter, with no wait between attempts, so a reply that
                // comes after the sleep is missed.
                for (int j = 0; j < 64; j++)
                {
                    // A reply is read only when at least 256 bytes are queued. Receive puts one
                    // datagram into rx_byte, cut off at 256 bytes.
                    if (listenSocket.Available >= 256)
                    {
                        listenSocket.Receive(rx_byte, 256, SocketFlags.None);
                        // The first two bytes are big-endian. On a little-endian host, ToInt16
                        // reads them reversed, and NetworkToHostOrder swaps them back; bytes 00 03
                        // give 3.
                        ushort command = (ushort)IPAddress.NetworkToHostOrder(
                               BitConverter.ToInt16(
                                  rx_byte.Take(2).ToArray(),
                                  0)
                            );
                        if (command == 0)
                        {
                            ushort status = (ushort)IPAddress.NetworkToHostOrder(
                                BitConverter.ToInt16(
                                    rx_byte.Skip(2).Take(2).ToArray(),
                                    0)
                        );
                            // A reply is kept only when its first word is 0 and its second word is
                            // 3.
                            if (status == 3)
                            {
                                uint ipAddress = nicList[i].getIPaddress();
                                CAM_info[m_ulNumOfCamera].NICIPAddress = ipAddress;
                                // A 32-byte field at offset 112 with trailing NULs trimmed. It
                                // must match a QUALEVO_C entry exactly to get a supported
                                // resourceID.
                                cameraModelName = System.Text.Encoding.ASCII.GetString(rx_byte, 112, 32).Trim('\0');
                                CAM_info[m_ulNumOfCamera].ModelName = cameraModelName;
                                // A model not in QUALEVO_C gives -1 from IndexOf, which is stored as
                                // 65535.
                                CAM_info[m_ulNumOfCamera].resourceID = (ushort)Array.IndexOf(QUALEVO_C, cameraModelName);

                                // Formatted as six upper-case hex pairs joined by colons. Update
                                // and Verify compare this string with txtbCamMac, which is filled
                                // from this list column.
                                byte[] macbyte = rx_byte.Skip(18).Take(6).ToArray();
                                CAM_info[m_ulNumOfCamera].MAC = string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}",
                                        macbyte[0],
                                        macbyte[1],
                                        macbyte[2],
                                        macbyte[3],
                                        macbyte[4],
                                        macbyte[5]
                                        );
                                byte[] IP_Addr = rx_byte.Skip(44).Take(4).ToArray();
                                CAM_info[m_ulNumOfCamera].IPAddress = (uint)IPAddress.NetworkToHostOrder(
                                   BitConverter.ToInt32(
                                      IP_Addr,
                                      0)
                                );

                                // A 48-byte ASCII field at offset 176, NUL-trimmed.
                                CAM_info[m_ulNumOfCamera].manufacturerInfo = System.Text.Encoding.ASCII.GetString(rx_byte, 176, 48).Trim('\0');

                                byte[] SubnetMask = rx_byte.Skip(60).Take(4).ToArray();
                                CAM_info[m_ulNumOfCamera].SubnetMask = (uint)IPAddress.NetworkToHostOrder(
                                   BitConverter.ToInt32(
                                      SubnetMask,
                                      0)
                                );


                                uint nicIP, nicSM, camIP;
                                nicIP = nicList[i].getStringToUInt32(nicList[i].ipAddress);
                                nicSM = nicList[i].getsubnetMask();
                                camIP = CAM_info[m_ulNumOfCamera].IPAddress;
                                if ((camIP & nicSM) == (nicIP & nicSM)) // In-subnet
                                {
                                    CAM_info[m_ulNumOfCamera].stat = true;
                                }
                                else // out-of subnet
                                {
                                    CAM_info[m_ulNumOfCamera].stat = false;
                                }
                                // Advances only for accepted replies, so the next accepted reply,
                                // from any adapter, fills the next slot.
                                m_ulNumOfCamera++;
                            }
                        }
                    }
                }
                i++;
                // Each adapter gets its own socket, closed before the next adapter is tried.
                listenSocket.Close();
                m_iSelectedNIC++;
            }
            // Returns the value set to zero at the top. Callers read m_ulNumOfCamera and CAM_info
            // for results.
            return m_ulNumOfNGCamera;
        }

        // ---------------------------------------
        //    Scan NIC button pushed
        // ---------------------------------------
        private void btnScanNic_Click(object sender, EventArgs e)
        {
            // Refreshes only the adapter list; the camera list and CAM_info are left as they were.
            ScanNIC();
            listViewNic.Items.Clear();
            // IP address list 
            for (int i = 0; i < nicList.Length; ++i)
            {
                var lvi = new ListViewItem();
                lvi.Text = nicList[i].ipAddress;
                lvi.SubItems.Add(nicList[i].subnetMask);
                lvi.SubItems.Add(nicList[i].directedBroadcast);
                listViewNic.Items.Add(lvi);
            }
        }

        // ---------------------------------------
        //    Scan Camera button pushed
        // ---------------------------------------
        private void btnScanCam_Click(object sender, EventArgs e)
        {
            // Both lists are cleared and the adapters rescanned, so nicList matches the WMI order
            // ScanCamera walks.
            listViewNic.Items.Clear();
            listViewCam.Items.Clear();
            ScanNIC();

            string strIPaddress = string.Format("{0}.{1}.{2}.{3}", txtbDesAddr_1.Text, txtbDesAddr_2.Text, txtbDesAddr_3.Text, txtbDesAddr_4.Text);
            ScanCamera(strIPaddress);

            // IP address list 
            for (int i = 0; i < nicList.Length; ++i)
            {
                var lvi = new ListViewItem();
                lvi.Text = nicList[i].ipAddress;
                lvi.SubItems.Add(nicList[i].subnetMask);
                lvi.SubItems.Add(nicList[i].directedBroadcast);
                listViewNic.Items.Add(lvi);
            }
            foreach (ColumnHeader columnHeader in listViewNic.Columns)
            {
                columnHeader.Width = -2;
            }
            // Display the serached camera list
            for (int i = 0; i < m_ulNumOfCamera; ++i)
            {
                var lvi = new ListViewItem();
                string dottedAddress;

                // For a value with the first octet in the top byte, such as 0xC0A8000A, the swap
                // on a little-endian host followed by GetBytes gives C0 A8 00 0A, which prints as
                // 192.168.0.10.
                byte[] IP_Addr = System.BitConverter.GetBytes(IPAddress.NetworkToHostOrder((Int32)CAM_info[i].NICIPAddress));
                if (!BitConverter.IsLittleEndian)
                {
                    System.Array.Reverse(IP_Addr);
                }
                dottedAddress = string.Format("{0:D}.{1:D}.{2:D}.{3:D}",
                    IP_Addr[0],
                    IP_Addr[1],
                    IP_Addr[2],
                    IP_Addr[3]
                    );
                lvi.Text = dottedAddress;
                lvi.SubItems.Add(CAM_info[i].ModelName);
                lvi.SubItems.Add(CAM_info[i].MAC);

                // The value is host order with the first octet in the top byte. GetBytes on a
                // little-endian host gives 0A 00 A8 C0, and the reverse restores 192.168.0.10.
                IP_Addr = System.BitConverter.GetBytes(CAM_info[i].IPAddress);
                if (BitConverter.IsLittleEndian)
                {
                    System.Array.Reverse(IP_Addr);
                }
                dottedAddress = string.Format("{0:D}.{1:D}.{2:D}.{3:D}",
                    IP_Addr[0],
                    IP_Addr[1],
                    IP_Addr[2],
                    IP_Addr[3]
                    );
                lvi.SubItems.Add(dottedAddress);




                IP_Addr = System.BitConverter.GetBytes(CAM_info[i].SubnetMask);
                if (BitConverter.IsLittleEndian)
                {
                    System.Array.Reverse(IP_Addr);
                }
                dottedAddress = string.Format("{0:D}.{1:D}.{2:D}.{3:D}",
                    IP_Addr[0],
                    IP_Addr[1],
                    IP_Addr[2],
                    IP_Addr[3]
                    );
                lvi.SubItems.Add(dottedAddress);

                listViewCam.Items.Add(lvi);

                // Items were added in CAM_info order after the clear, so row i belongs to camera
                // i.
                if (!CAM_info[i].stat) // out-of-subnet
                {
                    listViewCam.Items[i].BackColor = System.Drawing.Color.PeachPuff;
                }


            }
            foreach (ColumnHeader columnHeader in listViewCam.Columns)
            {
                columnHeader.Width = -2;
            }
        }

        // ---------------------------------------
        //    Update button pushed
        // ---------------------------------------
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Starts with a null MAC, which never equals the text box; an empty box or unknown MAC
            // therefore reaches the message below.
            CAM_information camInfo = new CAM_information();

            // Searches all 64 slots, including ones the latest scan did not fill.
            foreach (CAM_information tcamInfo in CAM_info)
            {
                if (tcamInfo.MAC == txtbCamMac.Text)
                {
                    camInfo = tcamInfo;
                    break;
                }
            }
            if (camInfo.MAC != txtbCamMac.Text)
            {
                MessageBox.Show("Please select a camera!");
                return;
            }
            // Update needs the camera to be reachable from its adapter's subnet; Force IP is what
            // moves it there.
            if (!camInfo.stat)
            {
                MessageBox.Show("Please set camera's IP address by Force IP button first!");
                return;
            }
            // A model that is not in resourceList has resourceID 65535 and no files.
            if (camInfo.resourceID >= resourceList.GetLength(0))
            {
                MessageBox.Show("This camera model is not supported!");
                return;
            }
            // Disables every top-level control, and through the group box its children, until each
            // return path below enables them again.
            foreach (Control uiParts in this.Controls)
            {
                uiParts.Enabled = false;
            }

            ushort resourceID = camInfo.resourceID;
            String FpgaFileName = resourceList[resourceID, 0];
            Byte[] Fpga = (byte[])Resources.ResourceManager.GetObject(FpgaFileName);
     

            String FpgaFileName2 = resourceList[resourceID, 1];
            Byte[] Fpga2 = (byte[])Resources.ResourceManager.GetObject(FpgaFileName2);
   

            String XMLFileName = resourceList[resourceID, 2];
            Byte[] xml = (byte[])Resources.ResourceManager.GetObject(XMLFileName);
    

            String URLFileName = resourceList[resourceID, 3];
            Byte[] url = (byte[])Resources.ResourceManager.GetObject(URLFileName);

            String RegisterFileName = resourceList[resourceID, 4];
            Byte[] RegisterFile = (byte[])Resources.ResourceManager.GetObject(RegisterFileName);



            uint cameraIP = camInfo.IPAddress;
            string cameraIPAddress = IPAddress.Parse(cameraIP.ToString()).ToString();


            Socket listenSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            listenSocket.Blocking = false;
            // The local endpoint is the adapter address shown in txtbNicIp, so the camera's list
            // row must be selected first.
            IPEndPoint NIC_iep = new IPEndPoint(IPAddress.Parse(txtbNicIp.Text), 0);
            listenSocket.Bind(NIC_iep);
            IPEndPoint CAM_iep = new IPEndPoint(IPAddress.Parse(cameraIPAddress), 3956);
            EndPoint rx_ep = CAM_iep;

            uint Value = 0;
            // Register address written with 2 before any flash access. It is set back to 0 on
            // every return after that write.
            uint ControlChannelPrivilege = 0x00000A00;


            CExecUpdateOperation updateOp = new CExecUpdateOperation();
            updateOp.write_reg(listenSocket, cameraIPAddress, ControlChannelPrivilege, 2, rx_ep);
            updateOp.read_reg(listenSocket, cameraIPAddress, ControlChannelPrivilege, ref Value, rx_ep);
            // The register at 0xA00000F0 is read, and when it is not zero its own value is written
            // back to it.
            updateOp.read_reg(listenSocket, cameraIPAddress, 0xA00000F0, ref Value, rx_ep);

            if (Value != 0)
            {
                updateOp.write_reg(listenSocket, cameraIPAddress, 0xA00000F0, Value, rx_ep);
            }

            // Writes 30000 to register 0x938 before the long flash transfers start.
            updateOp.write_reg(listenSocket, cameraIPAddress, 0x00000938, 30000, rx_ep);
            
            // A non-zero result counts as failure. Progress goes to the status label and progress
            // bar.
            ushort ret = updateOp.write_flash_mem(listenSocket, cameraIPAddress, Fpga, rx_ep, addressList[resourceID, 0], toolStripStatusLabel1, toolStripProgressBar1);
            // On failure, 0xA00000F0 is cleared and the privilege register is set back to 0 before
            // the socket is closed and the controls are enabled again.
            if (ret != 0)
            {
                MessageBox.Show("Failed to write FPGA!");
                updateOp.write_reg(listenSocket, cameraIPAddress, 0xA00000F0, 0x00000000, rx_ep);
                updateOp.write_reg(listenSocket, cameraIPAddress, ControlChannelPrivilege, 0x000000, rx_ep);
                listenSocket.Close();

                foreach (Control uiParts in this.Controls)
                {
                    uiParts.Enabled = true;
                }
                return;
            }
            // Only rows with a second image name, the CG models, write the second FPGA image at
            // addressList column 1.
            if (FpgaFileName2 != "")
            {
                ret = updateOp.write_flash_mem(listenSocket, cameraIPAddress, Fpga2, rx_ep, addressList[resourceID, 1], toolStripStatusLabel1, toolStripProgressBar1);
                if (ret != 0)
                {
                    MessageBox.Show("Failed to write FPGA!");
                    updateOp.write_reg(listenSocket, cameraIPAddress, 0xA00000F0, 0x00000000, rx_ep);
                    updateOp.write_reg(listenSocket, cameraIPAddress, ControlChannelPrivilege, 0x000000, rx_ep);
                    listenSocket.Close();
                    foreach (Control uiParts in this.Controls)
                    {
                        uiParts.Enabled = true;
                    }
                    return;
                }
            }
            // XML and URL images go to addressList columns 2 and 3, in that order.
            updateOp.write_flash_mem(listenSocket, cameraIPAddress, xml, rx_ep, addressList[resourceID, 2], toolStripStatusLabel1, toolStripProgressBar1);
            updateOp.write_flash_mem(listenSocket, cameraIPAddress, url, rx_ep, addressList[resourceID, 3], toolStripStatusLabel1, toolStripProgressBar1);

            // The register file resource is split into text lines, which write_reg_to_ISC sends to
            // the camera.
            string[] strRegister = updateOp.ASCIIToString(RegisterFile);
            updateOp.write_reg_to_ISC(listenSocket, cameraIPAddress, strRegister, rx_ep, toolStripStatusLabel1, toolStripProgressBar1);

            // Sets the privilege register back to 0 once every write has been issued.
            updateOp.write_reg(listenSocket, cameraIPAddress, ControlChannelPrivilege, 0x000000, rx_ep);

            updateOp.read_reg(listenSocket, cameraIPAddress, ControlChannelPrivilege, ref Value, rx_ep);
            listenSocket.Close();


            foreach (Control uiParts in this.Controls)
            {
                uiParts.Enabled = true;
            }

            MessageBox.Show("Done");
        }

        // ---------------------------------------
        //    Verify button pushed
        // ---------------------------------------
        private void btnVerify_Click(object sender, EventArgs e)
        {
            String strMAC = txtbCamMac.Text;
            int i = 0;

            //Get the camInfo from the respective index
            if (strMAC =="") return;
            // Finds the first slot whose MAC text matches the box; slots with a null MAC never
            // match.
            for (i = 0; i < CAM_info.Length; ++i)
            {
                if (strMAC == CAM_info[i].MAC)
                {
                    break;
                }
            }
            // As with an empty MAC, a MAC that no scanned camera has does nothing.
            if (i == CAM_info.Length) return;
            ushort resourceID = CAM_info[i].resourceID;
            if (resourceID >= resourceList.GetLength(0))
            {
                MessageBox.Show("This camera model is not supported!");
                return;
            }



            String FpgaFileName = resourceList[resourceID, 0];
            Byte[] Fpga = (byte[])Resources.ResourceManager.GetObject(FpgaFileName);
       

            String FpgaFileName2 = resourceList[resourceID, 1];
            Byte[] Fpga2 = (byte[])Resources.ResourceManager.GetObject(FpgaFileName2);
    

            String XMLFileName = resourceList[resourceID, 2];
            Byte[] xml = (byte[])Resources.ResourceManager.GetObject(XMLFileName);
  

            String URLFileName = resourceList[resourceID, 3];
            Byte[] url = (byte[])Resources.ResourceManager.GetObject(URLFileName);

            String RegisterFileName = resourceList[resourceID, 4];
            Byte[] RegisterFile = (byte[])Resources.ResourceManager.GetObject(RegisterFileName);



            uint cameraIP = CAM_info[i].IPAddress;
            string cameraIPAddress = IPAddress.Parse(cameraIP.ToString()).ToString();


            Socket listenSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            listenSocket.Blocking = false;
            IPEndPoint NIC_iep = new IPEndPoint(IPAddress.Parse(txtbNicIp.Text), 0);
            listenSocket.Bind(NIC_iep);
            IPEndPoint CAM_iep = new IPEndPoint(IPAddress.Parse(cameraIPAddress), 3956);
            EndPoint rx_ep = CAM_iep;


            uint Value = 0;
            CExecUpdateOperation updateOp = new CExecUpdateOperation();
            // Unlike Update, Verify does not check stat. It stops here, before any control is
            // disabled, when the privilege write fails.
            if (updateOp.write_reg(listenSocket, cameraIPAddress, 0x00000A00, 2, rx_ep) != 0)
            {
                MessageBox.Show("Cannot retrieve the Privilege");
                listenSocket.Close();
                return;
            }


            updateOp.read_reg(listenSocket, cameraIPAddress, 0xA00000F0, ref Value, rx_ep);


            if (Value != 0)
            {
                updateOp.write_reg(listenSocket, cameraIPAddress, 0xA00000F0, Value, rx_ep);
            }
            // Controls are disabled only after the privilege is held, so the early return above
            // leaves them usable.
            foreach (Control uiParts in this.Controls)
            {
                uiParts.Enabled = false;
            }

            updateOp.write_reg(listenSocket, cameraIPAddress, 0x00000938, 30000, rx_ep);


            // Each read buffer is the size of the embedded image, so the same byte count that
            // Update wrote is read back. A missing second image gives an empty buffer.
            byte[] rx_b_Fpga = new byte[Fpga.Length];
            byte[] rx_b_Fpga2 = new byte[Fpga2 != null ? Fpga2.Length : 0];
            byte[] rx_b_XML = new byte[xml.Length];
            byte[] rx_b_Url = new byte[url.Length];


            // Reads each region from the same addressList columns Update writes to, in the same
            // order.
            updateOp.read_flash_mem(listenSocket, cameraIPAddress, ref rx_b_Fpga, rx_ep, addressList[resourceID, 0], toolStripStatusLabel1, toolStripProgressBar1);
            if (FpgaFileName2 != "")
            {
                updateOp.read_flash_mem(listenSocket, cameraIPAddress, ref rx_b_Fpga2, rx_ep, addressList[resourceID, 1], toolStripStatusLabel1, toolStripProgressBar1);
            }
            updateOp.read_flash_mem(listenSocket, cameraIPAddress, ref rx_b_XML, rx_ep, addressList[resourceID, 2], toolStripStatusLabel1, toolStripProgressBar1);
            updateOp.read_flash_mem(listenSocket, cameraIPAddress, ref rx_b_Url, rx_ep, addressList[resourceID, 3], toolStripStatusLabel1, toolStripProgressBar1);


            string strVerifyMessage = "";
            bool ok;

            // Each embedded image is compared with what was read, and one line per image is added
            // to the message.
            ok = updateOp.IsEqualOfReadResAndWriteRes(Fpga, rx_b_Fpga);
            if (ok)
                strVerifyMessage += "Verify FPAG OK." + '\r';
            else
                strVerifyMessage += "Verify FPAG Failed." + '\r';
            if (FpgaFileName2 != "")
            {
                ok = updateOp.IsEqualOfReadResAndWriteRes(Fpga2, rx_b_Fpga2);
                if (ok)
                    strVerifyMessage += "Verify 2nd FPAG OK." + '\r';
                else
                    strVerifyMessage += "Verify 2nd FPAG Failed." + '\r';
            }
            ok = updateOp.IsEqualOfReadResAndWriteRes(xml, rx_b_XML);
            if (ok)
                strVerifyMessage += "Verify XML OK." + '\r';
            else
                strVerifyMessage += "Verify XML Failed." + '\r';
            ok = updateOp.IsEqualOfReadResAndWriteRes(url, rx_b_Url);
            if (ok)
                strVerifyMessage += "Verify URL OK." + '\r';
            else
                strVerifyMessage += "Verify URL Failed." + '\r';

            {
                //Format the IS Configuration binary string
                string[] strISCVerify = updateOp.ASCIIToString(RegisterFile);
                // read_Verify_ISC receives a slot for difference text per line, since every line
                // may differ. All are appended to the message, and unused slots add nothing.
                string[] strDiff = new string[strISCVerify.Length];

                // Reads the registers named in the register file lines and returns false on a
                // mismatch, filling strDiff with the differences.
                ok = updateOp.read_Verify_ISC(listenSocket, cameraIPAddress, strISCVerify, rx_ep, strDiff, toolStripStatusLabel1, toolStripProgressBar1);

                if (ok)
                    strVerifyMessage += "Verify ISC OK.\r";
                else
                {
                    strVerifyMessage += "Verify ISC Failed.\r";
                    for (int t = 0; t < strDiff.Count(); ++t)
                    {
                        strVerifyMessage += strDiff[t];
                    }
                }
            }
            //Now release your privileges
            updateOp.write_reg(listenSocket, cameraIPAddress, 0x00000A00, 0x000000, rx_ep);
            // Reads the privilege register back after setting it to 0, before the socket is
            // closed.
            updateOp.read_reg(listenSocket, cameraIPAddress, 0x00000A00, ref Value, rx_ep);
            listenSocket.Close();
            
            

            // The message box is modal, so the controls stay disabled until it is closed.
            MessageBox.Show(strVerifyMessage);
            foreach (Control uiParts in this.Controls)
            {
                uiParts.Enabled = true;
            }
        }

        // ---------------------------------------
        //    Force IP Press
        // ---------------------------------------
        private void btnForceIp_Click(object sender, EventArgs e)
        {
            //get the IP address
            if (txtbCamMac.Text.Length == 0)
                return;

            // Expects the colon-separated hex form from the camera list. A part that is not hex
            // makes Convert.ToByte throw.
            string[] macs = txtbCamMac.Text.Split(':');
            byte[] macBytes = new byte[6];

            for (int i = 0; i < macs.Length; i++)
                macBytes[i] = Convert.ToByte(macs[i], 16);

            string strIPAddress = string.Format("{0}.{1}.{2}.{3}",
                txtbNewIp_1.Text, txtbNewIp_2.Text, txtbNewIp_3.Text, txtbNewIp_4.Text
                );
            string strSubnetAddress = string.Format("{0}.{1}.{2}.{3}",
                txtbNewSubnet_1.Text, txtbNewSubnet_2.Text, txtbNewSubnet_3.Text, txtbNewSubnet_4.Text
                );

            uint ipAddress = BitConverter.ToUInt32(IPAddress.Parse(strIPAddress).GetAddressBytes(), 0);
            uint subnet = BitConverter.ToUInt32(IPAddress.Parse(strSubnetAddress).GetAddressBytes(), 0);
            //transmit the IP address

            CExecUpdateOperation updateOp = new CExecUpdateOperation();
            // Sends the new address from the adapter in txtbNicIp. A result of 0 counts as
            // success.
            ushort res = updateOp.forceIP(txtbNicIp.Text, macBytes, ipAddress, subnet, 0);

            if (res == 0)
            {
                // A successful Force IP rescans, so the list and CAM_info show the camera at its
                // new address.
                btnScanCam_Click(btnScanCam, null);
            }
            else
            {
                MessageBox.Show("Failed to Force Ip!");
            }
        }

        // ---------------------------------------
        //    Camera Selected
        // ---------------------------------------
        private void listViewCam_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedItems = listViewCam.SelectedItems;

            // The event also fires when the selection is cleared, and then there is nothing to
            // copy.
            if (selectedItems.Count == 0)
                return;

            // Column 0 of a camera row is the address of the adapter that received its reply.
            txtbNicIp.Text = selectedItems[0].SubItems[0].Text;
            string[] nicOctets = txtbNicIp.Text.Split('.');


            // Stays empty when no nicList entry has that address, which leaves every new-IP octet
            // editable.
            string[] SubnetMask = new string[4] { "", "", "", "" };

            foreach (NIC_List nl in nicList)
            {
                if (nl.ipAddress == txtbNicIp.Text)
                {
                    SubnetMask = nl.subnetMask.Split('.');
                    break;
                }
            }

            // Column 2 is the camera MAC, and column 3 below is its current IP.
            string strBuf = selectedItems[0].SubItems[2].Text;
            txtbCamMac.Text = strBuf;

            txtbNewSubnet_1.Text = SubnetMask[0];
            txtbNewSubnet_2.Text = SubnetMask[1];
            txtbNewSubnet_3.Text = SubnetMask[2];
            txtbNewSubnet_4.Text = SubnetMask[3];
            strBuf = selectedItems[0].SubItems[3].Text;
            string strIP = strBuf;

            string[] camOctets = strIP.Split('.');

            if (SubnetMask[0] == "255")
            {
                txtbNewIp_1.Text = nicOctets[0];
                txtbNewIp_1.ReadOnly = true;
            }
            else
            {
                txtbNewIp_1.Text = camOctets[0];
                txtbNewIp_1.ReadOnly = false;
            }
            if (SubnetMask[1] == "255")
            {
                txtbNewIp_2.Text = nicOctets[1];
                txtbNewIp_2.ReadOnly = true;
            }
            else
            {
                txtbNewIp_2.Text = camOctets[1];
                txtbNewIp_2.ReadOnly = false;
            }
            if (SubnetMask[2] == "255")
            {
                txtbNewIp_3.Text = nicOctets[2];
                txtbNewIp_3.ReadOnly = true;
            }
            else
            {
                txtbNewIp_3.Text = camOctets[2];
                txtbNewIp_3.ReadOnly = false;
            }
            if (SubnetMask[3] == "255")
            {
                txtbNewIp_4.Text = nicOctets[3];
                txtbNewIp_4.ReadOnly = true;
            }
            else
            {
                txtbNewIp_4.Text = camOctets[3];
                txtbNewIp_4.ReadOnly = false;
            }
        }

    }
}
