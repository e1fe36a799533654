using System;
using System.Net;

namespace SelraTia
{
	//NetworkInterfaceのリスト
	public class NIC_List
	{
		// IPアドレス
		public string ipAddress;

		// サブネットマスク
		public string subnetMask;

		// ブロードキャスト
		public string directedBroadcast;

		// IPのuint値取得
		public UInt32 getIPaddress()
		{
			IPAddress ipaddress = IPAddress.Parse(ipAddress);
			byte[] addressBytes = ipaddress.GetAddressBytes();
			UInt32 addressUInt = (UInt32)((addressBytes[0] << 24) + (addressBytes[1] << 16) + (addressBytes[2] << 8) + (addressBytes[3]));
			return addressUInt;
		}

		// サブネットマスクのuint値取得
		public UInt32 getsubnetMask()
		{
			IPAddress ipaddress = IPAddress.Parse(subnetMask);
			byte[] addressBytes = ipaddress.GetAddressBytes();
			UInt32 addressUInt = (UInt32)((addressBytes[0] << 24) + (addressBytes[1] << 16) + (addressBytes[2] << 8) + (addressBytes[3]));
			return addressUInt;
		}

		public UInt32 getStringToUInt32(string str)
		{
			// IPAddress.Parse throws FormatException when the text is not an address.
			IPAddress ipaddress = IPAddress.Parse(str);
			byte[] addressBytes = ipaddress.GetAddressBytes();
			UInt32 addressUInt = (UInt32)((addressBytes[0] << 24) + (addressBytes[1] << 16) + (addressBytes[2] << 8) + (addressBytes[3]));
			return addressUInt;
		}
	}

}
