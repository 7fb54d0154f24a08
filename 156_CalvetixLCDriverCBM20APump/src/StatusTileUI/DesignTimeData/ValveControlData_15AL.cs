/*
 * Returns the FCV15AL valve model and a fixed valve position of 13. From that one position it
 * builds two labels, a main one and a rinse one, with the base class's static helpers.
 */
namespace Calvetix.LCDriver.CBM20A.Pump.StatusTileUI.DesignTimeData
{
    /// <summary>
    /// Cycloneの弁制御（15対応）デザイン時用クラス。
    /// </summary>
    internal class ValveControlData_15AL
        : Calvetix.LCDriver.CBM20A.Pump.ParamTileUI.ValveControlData_15AL
    {
        //CBM20A_PumpValveControlData_15ALf.Designerで参照しているためpublicにする。
        //ライブラリ参照している箇所はデザイン時呼出のため影響はなし
        public Calvetix.LCDriver.CommonData.EnumSolenoidValveModel SolenoidValveModel
        {
            get
            {
                return Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV15AL;
            }
        }

        /// <summary>
        /// 弁ポジションの取得。
        /// </summary>
        public int ValvePosition
        {
            get
            {
                // Both label properties below read this value, so the main label and the rinse
                // label always describe the same position.
                return 13;
            }
        }

        public string ValvePositionLabel
        {
            get
            {
                return Calvetix.LCDriver.CBM20A.Pump.ParamTileUI.ValveControlData_15AL.GetValvePositonLabel(this.ValvePosition);
            }
        }

        public string ValvePositionLabel_Rinse
        {
            get
            {
                // The rinse label comes from a separate helper, called with the same fixed
                // position as the main label.
                return Calvetix.LCDriver.CBM20A.Pump.ParamTileUI.ValveControlData_15AL.GetValvePositonLabel_Rinse(this.ValvePosition);
            }
        }
    }
}
