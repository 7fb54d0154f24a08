using System;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GCInstallInfoUI
{
    /// <summary>
    ///  GC-2010 Plus Injection Port Data
    /// </summary>
    public class GCZInjPortData
    {
        private InjNo _injPort;
        private CARPort _carPort;
        private HeaterPort _heaterPort;
        private HeaterType _heaterType;
        private HeaterPort _heater2Port;
        private HeaterType _heater2Type;
        private FlowIFSlotNoExternal _flowSlot;
        /// <summary>
        /// A new port is treated as a main injection port until IsSub is set.
        /// </summary>
        private bool _isSub = false;

        /// <summary>
        /// Injection Port 
        /// </summary>
        public InjNo InjPort
        {
            get { return _injPort; }
            set { _injPort = value; }
        }

        /// <summary>
        /// CAR Port
        /// </summary>
        public CARPort CarPort
        {
            get { return _carPort; }
            set { _carPort = value; }
        }

        /// <summary>
        /// Heater Port
        /// </summary>
        public HeaterPort HeaterPort
        {
            get { return _heaterPort; }
            set { _heaterPort = value; }
        }

        /// <summary>
        /// Heater Type
        /// </summary>
        public HeaterType HeaterType
        {
            get { return _heaterType; }
            set { _heaterType = value; }
        }

        /// <summary>
        /// Heater 2 Port
        /// </summary>
        public HeaterPort Heater2Port
        {
            get { return _heater2Port; }
            set { _heater2Port = value; }
        }

        /// <summary>
        /// Heater 2 Type
        /// </summary>
        public HeaterType Heater2Type
        {
            get { return _heater2Type; }
            set { _heater2Type = value; }
        }

        /// <summary>
        /// Slot Flow
        /// </summary>
        public FlowIFSlotNoExternal FlowSlot
        {
            get { return _flowSlot; }
            set { _flowSlot = value; }
        }

        /// <summary>
        /// Is S/INJ port?
        /// </summary>
        public bool IsSub
        {
            get { return _isSub; }
            set { _isSub = value; }
        }

        /// <summary>
        /// Constructer
        /// </summary>
        public GCZInjPortData()
        {
            
        }

        /// <summary>
        /// Constructer
        /// </summary>
        /// <param name="injPort">Injection Port</param>
        public GCZInjPortData(InjNo injPort)
        {
            // All other settings keep their enum defaults until assigned.
            _injPort = injPort;
        }

        /// <summary>
        /// Need second heater? (for Heater1)
        /// </summary>
        /// <returns>True: Need</returns>
        public bool NeedHeater()
        {
            // True only when the second heater type is OPTION; the first heater type is not
            // checked.
            if (this._heater2Type == HeaterType.OPTION)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Need second heater? (for Heater2)
        /// </summary>
        /// <returns>True: Need</returns>
        public bool NeedHeater2()
        {
            // True only for the PTV_1 heater type; every other type, including NONE, returns
            // false.
            if (this._heaterType == HeaterType.PTV_1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Get Injection Type
        /// </summary>
        /// <returns>Injection Type</returns>
        public Inj_ID GetInjType()
        {
            // Any heater type that does not assign a value below returns NONE.
            Inj_ID id = Inj_ID.NONE;

            switch (_heaterType)
            {
                case HeaterType.F_SPLIT_1005:
                    id = Inj_ID.F_SPLIT_1005;
                    break;
                case HeaterType.FSL_1:
                    id = Inj_ID.FSL_1;
                    break;
                case HeaterType.LSS_7890:
                    id = Inj_ID.LSS_7890;
                    break;
                case HeaterType.LSS_1:
                    id = Inj_ID.LSS_1;
                    break;
                case HeaterType.V_SPLIT_1:
                    id = Inj_ID.V_SPLIT_1;
                    break;
                case HeaterType.OPT_1:
                    id = Inj_ID.OPT_1;
                    break;
                case HeaterType.PTV_1:
                    id = Inj_ID.PTV_1;
                    break;
                case HeaterType.NONE:
                    // With no heater, the carrier port and the sub flag decide the result. No
                    // carrier port gives NONE, a sub port gives NONE, and anything else gives
                    // OTHER.
                    if (_carPort == CARPort.NONE)
                    {
                        // Need to select other injection port. (This is gas port)
                        id = Inj_ID.NONE;
                    }
                    else if (_isSub)
                    {
                        id = Inj_ID.NONE;
                    }
                    else
                    {
                        // Decide Sub/Injection port from other setting
                        id = Inj_ID.OTHER;
                    }
                    break;
                // SPLIT_1, SPLIT_1005 and SURGE_1 are listed but fall through to NONE, the same as
                // unlisted types.
                case HeaterType.SPLIT_1:
                    break;
                case HeaterType.SPLIT_1005:
                    break;
                case HeaterType.SURGE_1:
                    break;
                default:
                    break;
            }

            return id;
        }
    }
}
