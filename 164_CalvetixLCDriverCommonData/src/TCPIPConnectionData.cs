/*
 * Checks dotted IPv4 address text and turns it into an IPAddress. CheckData adds the null and
 * empty guard and the resource error message around CreateIPAddress, which does the splitting and
 * byte parsing.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace Calvetix.LCDriver.CommonData
{
    public class TCPIPConnectionData
    {
        /// <summary>
        /// Count of octets an address must have, used both for the byte buffer and for the required
        /// number of dot-separated parts.
        /// </summary>
        private static readonly int IPV = 4;

        public static bool CheckData(string addressText, out string errorMessage)
        {
            bool res = true;
            errorMessage = "";

            if (addressText == null || addressText == String.Empty)
            {
                res = false;
            }
            else
            {
                if (CreateIPAddress(addressText) == null)
                {
                    res = false;
                }
            }
            if (res == false)
            {
                errorMessage = Calvetix.LCDriver.CommonData.Properties.Resources.ErrorMessage_InvalidAddress;
            }
            return res;
        }

        public static IPAddress CreateIPAddress(string addressString)
        {
            byte[] bAddress = new byte[IPV];
            string[] bValue = addressString.Split('.');
            bool isIP = bValue.Length == IPV;
            for (int i = 0; i < IPV; i++)
            {
                // The && short-circuits once isIP is false, so bValue is never indexed past its
                // length when there are not exactly four parts.
                isIP = isIP && byte.TryParse(bValue[i], out bAddress[i]);
            }
            IPAddress address = null;
            if (isIP)
            {
                address = new IPAddress(bAddress);
            }
            return address;
        }
    }
}
