/*
 * Finds one network adapter and reports its MAC and IPv4 address as strings. Both public methods
 * pick the adapter again on each call through the same filter, so they describe the same adapter
 * while the set of interfaces stays the same, and each returns an empty string when no adapter
 * qualifies.
 */
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace DordaVik.Common
{
    /// <summary>
    /// 本机信息：网卡MAC地址与IP地址（签到、设备编号用）
    /// </summary>
    class ComputerInfo
    {
        //第一块已启用的非回环网卡
        private NetworkInterface GetAdapter()
        {
            // Takes the first interface, in enumeration order, that is up, is not loopback and has
            // a non-empty hardware address.
            return NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up
                && n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0);
        }

        //MAC地址，格式 XX-XX-XX-XX-XX-XX
        public string GetMAC()
        {
            NetworkInterface adapter = GetAdapter();
            if (adapter == null) return "";
            // Each byte becomes two uppercase hex digits, e.g. bytes 0 and 26 give "00-1A".
            return string.Join("-", adapter.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
        }

        //IPv4地址
        public string GetIP()
        {
            NetworkInterface adapter = GetAdapter();
            if (adapter == null) return "";
            UnicastIPAddressInformation ip = adapter.GetIPProperties().UnicastAddresses.FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork);
            return ip == null ? "" : ip.Address.ToString();
        }
    }
}
