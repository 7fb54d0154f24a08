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
            if (this._heater2Type == HeaterType.PTRINJ_BOTTOM)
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
            if (this._heaterType == HeaterType.PTV)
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
            Inj_ID id = Inj_ID.None;

            switch (_heaterType)
            {
                case HeaterType.SPL:
                    id = Inj_ID.SPL;
                    break;
                case HeaterType.SINJ:
                    id = Inj_ID.SINJ;
                    break;
                case HeaterType.WBI:
                    id = Inj_ID.WBI;
                    break;
                case HeaterType.OCI:
                    id = Inj_ID.OCI;
                    break;
                case HeaterType.DINJ:
                    id = Inj_ID.DINJ;
                    break;
                case HeaterType.PREINJ_TOP:
                    id = Inj_ID.PCUTINJ;
                    break;
                case HeaterType.PTV:
                    id = Inj_ID.PTV;
                    break;
                case HeaterType.None:
                    // With no heater, the carrier port and the sub flag decide the result. No
                    // carrier port gives NONE, a sub port gives NONE, and anything else gives
                    // OTHER.
                    if (_carPort == CARPort.None)
                    {
                        // Need to select other injection port. (This is gas port)
                        id = Inj_ID.None;
                    }
                    else if (_isSub)
                    {
                        id = Inj_ID.None;
                    }
                    else
                    {
                        // Decide Sub/Injection port from other setting
                        id = Inj_ID.OTHER;
                    }
                    break;
                default:
                    break;
            }

            return id;
        }
    }
}
