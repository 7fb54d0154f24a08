/*
 * Holds the FLD entry of a virtual configuration. UpdateCbmConfigData lets the base write the
 * configuration data, then sets the ATTR_RF_HGLAMP bit in both CbmData and Data only when the
 * entry's DeviceID is 54.
 */
using Calvetix.LCDriver.VirtualMode;
using Calvetix.LCDriver.CompactVirtualMode;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CbmNet;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data
{
    public class FLDetectorData : VirtualAutoConfigDataBase
    {
        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <param name="typeID">機種ID</param>
        /// <param name="name">正式モデル名</param>
        public FLDetectorData(byte deviceID, int typeID, string name)
            : base(deviceID, EnumVirtualComponent.FLD, typeID, name)
        {
        }

        /// <summary>
        /// 仮想コンフィグレーションに格納されているパラメータをCbmConfigDataに反映する
        /// </summary>
        /// <param name="configData">更新するConfigData</param>
        public override void UpdateCbmConfigData(ref CbmConfigData configData)
        {
            base.UpdateCbmConfigData(ref configData);
            var deviceId = DeviceID;
            // Any other device ID leaves the base result untouched. The check reads DeviceID
            // rather than a constructor flag as DetectorData does.
            if (deviceId == 54)
            {
                configData.CbmData |= CbmAttr.ATTR_RF_HGLAMP;
                configData.Data |= CbmAttr.ATTR_RF_HGLAMP;
            }
        }
    }
}
