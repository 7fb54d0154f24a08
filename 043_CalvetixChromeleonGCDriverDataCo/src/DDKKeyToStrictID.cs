/*
 * Builds full DDK IDs from a device's unit ID, device order and a DDK key, and strips such IDs
 * back to the key.
 */
using System;
using System.Linq;
using System.Text;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    public class DDKKeyToStrictID
    {
        public string ToStrictDDKID(IDeviceSettings deviceSettings, string ddkKey, bool isInitial)
        {
            var builder = new StringBuilder();
            builder.Append(deviceSettings.UnitID);

            // deviceSettingsとして区別されていないネストされているDevice情報はNumber化できない。
            // ddkKeyに段が合わせて含まれているはずにおまかせします。
            builder.Append(deviceSettings.DeviceOrder);
            builder.Append(".");

            // Non-initial values get the "@Time." segment between the device prefix and the key.
            if (isInitial == false)
            {
                builder.Append("@Time.");
            }

            builder.Append(ddkKey);

            return builder.ToString();
        }

        public string ToDDKKey(string ddkID)
        {
            var idArray = ddkID.Split(new[] { '.' });

            if (idArray.Count() <= 1)
            {
                return ddkID;
            }

            if (idArray.Count() == 2)
            {
                return idArray[1];
            }


            var startIndex = idArray[1] != "@Time" ? 1 : 2;

            var builder = new StringBuilder();
            for (int i = startIndex; i < idArray.Count(); i++)
            {
                builder.Append(idArray[i]);
                if (i != idArray.Count() - 1)
                {
                    builder.Append(".");
                }
            }

            return builder.ToString();
        }
    }

}
