/*
 * Supplies fixed sample values for a status tile, each property returning a constant or a value
 * derived from another property of this class. SamplerType follows IsMPModel, ModelName follows
 * SamplerType, and RackCode follows IsRackChangerInstalled, so changing either flag changes the
 * dependent values with it.
 */
using Calvetix.LCDriver.CBM20A.Autosampler;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Autosampler.StatusTileUI.DesignTimeData
{
    class StatusTileUIData : Calvetix.LCDriver.CBM20A.Autosampler.StatusTileUIData
    {

        #region Public properties

        public EnumTileState TileState { get { return EnumTileState.Normal; } }

        public bool CanDirectControl { get { return true; } }
        public bool CanPurge { get { return true; } }
        public bool CanRinse { get { return true; } }

        public bool IsMPModel { get { return false; } }
        public bool IsRackChangerInstalled { get { return true; } }

        /// <summary>
        /// Because IsMPModel is fixed to false, this yields SIL20A.
        /// </summary>
        public EnumSamplerType SamplerType { get { return IsMPModel ? EnumSamplerType.SIL20AC : EnumSamplerType.SIL20A; } }
        /// <summary>
        /// Drops the first three characters of the enum name, so SIL20A gives "SIL-20A" and SIL20AC
        /// would give "SIL-20AC"; this relies on every enum name having a three-character prefix.
        /// </summary>
        public string ModelName { get { return "SIL-" + this.SamplerType.ToString().Substring(3); } }

        public bool CoolerOn { get { return true; } }
        public bool RackL_CoolerOn { get { return true; } }
        public bool RackM_CoolerOn { get { return true; } }
        public bool RackR_CoolerOn { get { return true; } }

        public string Vial { get { return "12:P23"; } }
        public string Volume { get { return "45"; } }
        public string MaxVolume { get { return "9876"; } }
        public string InjectionType { get { return Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.InjectionType_Direct; } }
        /// <summary>
        /// Readings are returned as preformatted strings, not as numbers.
        /// </summary>
        public string CoolerTemperature { get { return "40"; } }
        public string CoolerTemperatureActual { get { return "39.9"; } }
        public string ChangerTemperature { get { return "7.6"; } }
        public string RackL_CoolerTemperature { get { return "12.3"; } }
        public string RackM_CoolerTemperature { get { return "4.5"; } }
        public string RackR_CoolerTemperature { get { return "67.8"; } }

        public int RackCode
        {
            // With IsRackChangerInstalled fixed to true, this returns 72.
            get { return this.IsRackChangerInstalled ? 72 : 67; }
        }

        public int StackA_Code { get { return 2; } }
        public int StackB_Code { get { return 3; } }
        public int StackC_Code { get { return 0; } }
        public int StackD_Code { get { return 7; } }

        public int RackL_Code { get { return 85; } }
        public int RackM_Code { get { return 83; } }
        public int RackR_Code { get { return 86; } }

        #endregion
    }
}
