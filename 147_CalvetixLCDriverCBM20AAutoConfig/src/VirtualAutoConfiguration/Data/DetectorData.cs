/*
 * Holds a detector entry of a virtual configuration whose component kind is chosen by the caller.
 * After the base writes the configuration data, UpdateCbmConfigData sets the ATTR_RF_HGLAMP bit in
 * both CbmData and Data. It does this only when the detector was built with RF flow cell control
 * enabled; both constructors default that flag to false.
 */
using Calvetix.LCDriver.VirtualMode;
using Calvetix.LCDriver.CompactVirtualMode;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CbmNet;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data
{
    public class DetectorData : VirtualAutoConfigDataBase
    {
        /// <summary>
        /// RF電源フローセルコントロール有無
        /// </summary>
        private bool _supportsRFFlowCellControl;

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <param name="typeID">機種ID</param>
        /// <param name="name">正式モデル名</param>
        /// <param name="shortName">略称名</param>
        public DetectorData(byte deviceID, EnumVirtualComponent type, int typeID,
            string name, string shortName, bool supportsRFFlowCellControl=false)

            : base(deviceID, type, typeID, name, shortName)
        {
            _supportsRFFlowCellControl = supportsRFFlowCellControl; 

        }
        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <param name="typeID">機種ID</param>
        /// <param name="name">正式モデル名</param>
        public DetectorData(byte deviceID, EnumVirtualComponent type, int typeID,
            string name, bool supportsRFFlowCellControl = false)
            : base(deviceID, type, typeID, name, string.Empty)
        {
            _supportsRFFlowCellControl = supportsRFFlowCellControl;
        }

        /// <summary>
        /// 仮想コンフィグレーションに格納されているパラメータをCbmConfigDataに反映する
        /// </summary>
        /// <param name="configData">更新するConfigData</param>
        public override void UpdateCbmConfigData(ref CbmConfigData configData)
        {
            // The base update runs first, so the bit is ORed into the values the base has written
            // rather than set before them.
            base.UpdateCbmConfigData(ref configData);
            if (_supportsRFFlowCellControl)
            {
                // OR keeps every attribute bit already present; the same bit is set in both
                // fields.
                configData.CbmData |= CbmAttr.ATTR_RF_HGLAMP;
                configData.Data |= CbmAttr.ATTR_RF_HGLAMP;
            }
        }
    }
}
