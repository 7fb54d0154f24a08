/*
 * Design-time data for the blend designer: a ConcentrationSettingControlData whose ComponentID
 * always reports ISO.
 */
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Pump.ParamTileUI.DesignTimeData
{
    /// <summary>
    /// ブレンドデザイナ用
    /// </summary>
    class ConcentrationSettingControlData : ParamTileUI.ConcentrationSettingControlData
    {
        public EnumComponentID ComponentID
        {
            get
            {
                return EnumComponentID.ISO;
            }
        }
    }
}
