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
			foreach (NetworkInterface nw in NetworkInterface.GetAllNetworkInterfaces())
			{
				// Only wired Ethernet adapters are kept. The array has ten slots, so an eleventh
				// would throw.
				if (nw.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
				{
					// 有線LANのNICに絞る
					nw_if[net_adapters_count] = nw;
					net_adapters_count++;
				}
			}
		}
	}

}
