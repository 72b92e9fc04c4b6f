using System;
using System.Net.NetworkInformation;

namespace RalteRex.DbClasses
{
    public class USBSerialNumber
    {
        /// <summary>
        /// The MAC address of the first network adapter that is up, loopback aside, as hex pairs
        /// joined by '-' (ApiClient keeps its digits); empty when there is none.
        /// </summary>
        public string GetSystemMACID()
        {
            foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (n.OperationalStatus != OperationalStatus.Up || n.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                byte[] mac = n.GetPhysicalAddress().GetAddressBytes();
                if (mac.Length > 0)
                    return BitConverter.ToString(mac);
            }
            return "";
        }
    }
}
