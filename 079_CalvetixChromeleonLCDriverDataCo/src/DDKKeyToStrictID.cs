/*
 * Builds and parses the prefixed DDK IDs used by the driver, of the form unit ID plus device
 * order, a dot, an optional "@Time." segment for non-initial values, and then the DDK key.
 * ToStrictDDKID assembles such an ID from the device settings, and ToDDKKey strips the prefix
 * again.
 */
using System;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using System.Text;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// DDKでのIDを厳格化する変換クラス
    /// </summary>
    public class DDKKeyToStrictID
    {
        /// <summary>
        /// 装置モジュールの情報をもとにDDKのキーから厳格化したDDKのキーを作成
        /// </summary>
        /// <param name="deviceSettings"></param>
        /// <param name="ddkKey"></param>
        /// <param name="isInitial"></param>
        /// <returns></returns>
        public string ToStrictDDKID(IDeviceSettings deviceSettings, string ddkKey, bool isInitial)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(deviceSettings.UnitID);
            builder.Append(deviceSettings.DeviceOrder);
            builder.Append(".");
            if (!isInitial)
            {//初期値ではない場合
                builder.Append("@Time.");
            }
            builder.Append(ddkKey);
            return builder.ToString();
        }
        /// <summary>
        /// 厳格化したIDからDDKのキーを抽出
        /// </summary>
        /// <param name="ddkID"></param>
        /// <returns></returns>
        public string ToDDKKey(string ddkID)
        {
            string[] ddkIDParts = ddkID.Split(new string[] { "." }, StringSplitOptions.None);
            // An ID without a dot has no prefix and is returned unchanged.
            if (ddkIDParts.Count() <= 1)
            {
                return ddkID;
            }
            // With exactly one dot the second part is the key, so "U1.Flow" gives "Flow".
            if (ddkIDParts.Count() == 2)
            {
                return ddkIDParts[1];
            }
            int iStart = ddkIDParts[1] != "@Time" ? 1 : 2;
            StringBuilder ddkKeyBuilder = new StringBuilder();
            for (int i = iStart; i < ddkIDParts.Count(); i++)
            {
                ddkKeyBuilder.Append(ddkIDParts[i]);
                if (i != ddkIDParts.Count() - 1)
                {
                    ddkKeyBuilder.Append(".");
                }
            }
            return ddkKeyBuilder.ToString();
        }
    }
}
