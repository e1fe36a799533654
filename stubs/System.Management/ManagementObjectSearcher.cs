// Stand-in for Windows' WMI, which Mono does not implement. It answers the one query the form
// runs, "select * from Win32_NetworkAdapterConfiguration where IPEnabled = True", from this
// machine's own adapters: one object per non-loopback adapter with an IPv4 address.
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        public ManagementObjectSearcher(string queryString)
        {
        }

        public ManagementObject[] Get()
        {
            var adapters = new List<ManagementObject>();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                UnicastIPAddressInformation[] v4 = nic.GetIPProperties().UnicastAddresses
                    .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork).ToArray();
                if (v4.Length == 0)
                    continue;
                adapters.Add(new ManagementObject(
                    v4.Select(a => a.Address.ToString()).ToArray(),
                    v4.Select(a => a.IPv4Mask.ToString()).ToArray()));
            }
            return adapters.ToArray();
        }
    }

    public class ManagementObject
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        internal ManagementObject(string[] ipAddress, string[] ipSubnet)
        {
            properties["IPAddress"] = ipAddress;
            properties["IPSubnet"] = ipSubnet;
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }
}
