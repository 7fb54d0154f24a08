/*
 * Returns the FCV11ALS valve model and a fixed valve position of 1. It builds a single label from
 * that position with the base class's static label helper.
 */
namespace Calvetix.LCDriver.CBM20A.Pump.StatusTileUI.DesignTimeData
{
    /// <summary>
    /// Cycloneの弁制御デザイン時用クラス。
    /// </summary>
    internal class ValveControlData_11ALS
        : Calvetix.LCDriver.CBM20A.Pump.ParamTileUI.ValveControlData_11ALS
    {
        //CBM20A_PumpValveControlData_11ALSf.Designerで参照しているためpublicにする。
        //ライブラリ参照している箇所はデザイン時呼出のため影響はなし
        public Calvetix.LCDriver.CommonData.EnumSolenoidValveModel SolenoidValveModel
        {
            get
            {
                return Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV11ALS;
            }
        }

        /// <summary>
        /// 弁ポジションの取得。
        /// </summary>
        public int ValvePosition
        {
            get
            {
                // This value is passed straight to the label helper below.
                return 1;
            }
        }

        public string ValvePositionLabel
        {
            get
            {
                // The label is computed on each read from the fixed position, not stored.
                return Calvetix.LCDriver.CBM20A.Pump.ParamTileUI.ValveControlData_11ALS.GetValvePositonLabel(this.ValvePosition);
            }
        }
    }
}
