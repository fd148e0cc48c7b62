using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace CyreZo
{
	public class DevicesUtil
	{
		/// <summary>
		/// Reads the IPv4 DHCP flag, mask and gateway of the adapter whose description contains
		/// <paramref name="adapter"/>; false and empty strings where there is no such adapter.
		/// </summary>
		public static bool getDHCPData(string adapter, out bool configured, out string mask, out string gateway)
		{
			configured = false;
			mask = "";
			gateway = "";
			foreach(NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
			{
				if(nic.Description == null || nic.Description.IndexOf(adapter, StringComparison.OrdinalIgnoreCase) < 0) continue;
				IPInterfaceProperties props = nic.GetIPProperties();
				configured = props.GetIPv4Properties().IsDhcpEnabled;
				foreach(UnicastIPAddressInformation addr in props.UnicastAddresses)
				{
					if(addr.Address.AddressFamily == AddressFamily.InterNetwork) mask = addr.IPv4Mask.ToString();
				}
				foreach(GatewayIPAddressInformation gw in props.GatewayAddresses)
				{
					if(gw.Address.AddressFamily == AddressFamily.InterNetwork) gateway = gw.Address.ToString();
				}
				return true;
			}
			return false;
		}
	}
}
