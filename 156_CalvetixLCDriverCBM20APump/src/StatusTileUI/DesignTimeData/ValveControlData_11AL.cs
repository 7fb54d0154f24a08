/*
 * Returns a fixed solenoid valve model, FCV11AL, and a fixed valve position of 12. It builds three
 * valve labels from that position through the static label helpers of the parameter tile base
 * class.
 */
namespace Calvetix.LCDriver.CBM20A.Pump.StatusTileUI.DesignTimeData
{
    /// <summary>
    /// Cycloneの弁制御（11対応）デザイン時用クラス。
    /// </summary>
    internal class ValveControlData_11AL
        : Calvetix.LCDriver.CBM20A.Pump.ParamTileUI.ValveControlData_11AL
    {
        //CBM20A_PumpValveControlData_11ALf.Designerで参照しているためpublicにする。
        //ライブラリ参照している箇所はデザイン時呼出のため影響はなし
        public Calvetix.LCDriver.CommonData.EnumSolenoidValveModel SolenoidValveModel
        {
            get
            {
                return Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV11AL;
            }
        }

        /// <summary>
        /// 弁ポジションの取得。
        /// </summary>
        public int ValvePosition
        {
            // All three label properties below read this value, so changing it changes all three
            // labels together.
            get
            {
                return 12;
            }
        }

        public string ValvePositionLabel_Valve1
        {
            get
            {
                // Each label comes from its own static helper on the base class, called with the
                // fixed position. This class only picks which helper to call.
                return Calvetix.LCDriver.CBM20A.Pump.ParamTileUI.ValveControlData_11AL.GetValvePositonLabel_Valve1(this.ValvePosition);
            }
        }

        public string ValvePositionLabel_Valve2
        {
            get
            {
                return Calvetix.LCDriver.CBM20A.Pump.ParamTileUI.ValveControlData_11AL.GetValvePositonLabel_Valve2(this.ValvePosition);
            }
        }

        public string ValvePositionLabel_Valve3
        {
            get
            {
                return Calvetix.LCDriver.CBM20A.Pump.ParamTileUI.ValveControlData_11AL.GetValvePositonLabel_Valve3(this.ValvePosition);
            }
        }
    }
}
