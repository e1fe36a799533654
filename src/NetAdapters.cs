using System;
using System.Net.NetworkInformation;

namespace SelraTia
{
	public class NetAdapters
	{
		public int net_adapters_count;
		public NetworkInterface[] nw_if = new NetworkInterface[10];
		public byte[] receiveMsg;

		/// <summary>
		/// 初期化
		/// </summary>
		public void initial()
		{
			// Each call counts the adapters again from zero.
			net_adapters_count = 0;
			foreach (NetworkInterface nw in NetworkInterface.GetAllNetworkInterfaces())
			{
				// Only wired Ethernet adapters are kept. The array has ten slots, and an eleventh
				// adapter and more get a slot each.
				if (nw.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
				{
					// 有線LANのNICに絞る
					if (net_adapters_count == nw_if.Length)
					{
						Array.Resize(ref nw_if, net_adapters_count + 1);
					}
					nw_if[net_adapters_count] = nw;
					net_adapters_count++;
				}
			}
		}
	}

}
