/*
 * Gives a fixed solenoid-valve sample of model FCV10AL standing at position 3, for the valve part
 * of the pump status tile preview.
 */
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Pump.StatusTileUI.DesignTimeData
{
    /// <summary>
    /// LC-20AD のソレノイドバルブのDesignTimeData。
    /// </summary>
    internal class ValveControlData_10AL : CBM20A.Pump.ParamTileUI.ValveControlData_10AL
    {
        public EnumSolenoidValveModel SolenoidValveModel
        {
            get
            {
                return EnumSolenoidValveModel.FCV10AL;
            }
        }

        public int ValvePosition
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// Derived by passing ValvePosition to the inherited GetValvePositonLabel helper, so
        /// changing the position above also changes this label.
        /// </summary>
        public string ValvePositionLabel
        {
            get
            {
                return GetValvePositonLabel(ValvePosition);
            }
        }
    }
}
