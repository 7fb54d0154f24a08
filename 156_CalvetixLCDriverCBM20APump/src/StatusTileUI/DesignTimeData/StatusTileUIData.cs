/*
 * Serves as design-time data for the whole pump status tile. It returns fixed header values:
 * pending state, model name, flow, pressure with unit and limits, and pump on. It also builds the
 * child sample objects the tile binds to. The ComponentID getter is the one value passed down, so
 * every child created here carries Pump instead of its own default. Each child getter creates new
 * objects on every read, so nothing built here is shared between reads.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.Pump.ParamTileUI;

namespace Calvetix.LCDriver.CBM20A.Pump.StatusTileUI.DesignTimeData
{
    /// <summary>
    /// ポンプステータスタイルのDesignTimeData。
    /// </summary>
    internal class StatusTileUIData : CBM20A.Pump.StatusTileUIData
    {
        public EnumTileState TileState
        {
            get
            {
                return EnumTileState.Pending;
            }
        }

        /// <summary>
        /// Copied into every child sample built below. Changing it here changes the ComponentID of
        /// the concentration, mobile-phase, valve and blending samples together.
        /// </summary>
        public EnumComponentID ComponentID
        {
            get
            {
                return EnumComponentID.Pump;
            }
        }

        public bool CanDirectControl
        {
            get
            {
                return true;
            }
        }

        public string ModelName
        {
            get
            {
                return "LC-20AD";
            }
        }

        public string Flow
        {
            get
            {
                return "12.3456";
            }
        }
        public string Pressure
        {
            get
            {
                return "67890";
            }
        }

        /// <summary>
        /// Takes the unit text from UnitConverter for MegaPa rather than from a literal, so the
        /// preview shows whatever string the converter returns.
        /// </summary>
        public string PressureUnit
        {
            get
            {
                return UnitConverter.GetPressureUnitType(EnumPressureUnit.MegaPa);
            }
        }

        public string MinimumPressureLimit
        {
            get
            {
                return "0.0";
            }
        }

        public string MaximumPressureLimit
        {
            get
            {
                return "10.0";
            }
        }

        public bool PumpOn
        {
            get
            {
                return true;
            }
        }

        public ConcControlData ConcControlData
        {
            get
            {
                // Creates a new concentration sample on each read, with Pump replacing its ISO
                // default.
                return new ConcControlData() { ComponentID = ComponentID };
            }
        }

        public MobilePhaseControlData[] MobilePhaseControlData
        {
            get
            {
                // Creates one entry per pump, in index order A, B, C. Each entry takes its
                // UseBlending flag from the matching PumpX_UseBlending property below, so with the
                // current values only index 0 (pump A) has blending on.
                return new MobilePhaseControlData[] { new MobilePhaseControlData() { UseBlending = PumpA_UseBlending, ComponentID = ComponentID }, new MobilePhaseControlData() { UseBlending = PumpB_UseBlending, ComponentID = ComponentID }, new MobilePhaseControlData() { UseBlending = PumpC_UseBlending, ComponentID = ComponentID } };
            }
        }

        public ValveControlDataBase[] ValveControlData
        {
            get
            {
                // Creates one valve sample for each of three model classes, each given this tile's
                // ComponentID.
                return new ValveControlDataBase[] { new ValveControlData_10AL() { ComponentID = ComponentID }, new ValveControlData_11AL() { ComponentID = ComponentID }, new ValveControlData_11ALS() { ComponentID = ComponentID } };
            }
        }

        public SolventBlendingControlData[] SolventBlendingControlData
        {
            get
            {
                // Creates three blending samples, one per pump A to C. All three show the same
                // percentages and differ only in their array position.
                return new SolventBlendingControlData[] { new SolventBlendingControlData() { ComponentID = ComponentID }, new SolventBlendingControlData() { ComponentID = ComponentID }, new SolventBlendingControlData() { ComponentID = ComponentID } };
            }
        }

        /// <summary>
        /// Pumps A and B report a valve installed and pump C does not, so both states appear side
        /// by side in the preview.
        /// </summary>
        public bool PumpA_ValveInstalled
        {
            get
            {
                return true;
            }
        }

        public bool PumpB_ValveInstalled
        {
            get
            {
                return true;
            }
        }

        public bool PumpC_ValveInstalled
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Read when MobilePhaseControlData builds the pump A entry. Of the three UseBlending
        /// flags, only this one is true.
        /// </summary>
        public bool PumpA_UseBlending
        {
            get
            {
                return true;
            }
        }

        public bool PumpB_UseBlending
        {
            get
            {
                return false;
            }
        }

        public bool PumpC_UseBlending
        {
            get
            {
                return false;
            }
        }
    }
}
