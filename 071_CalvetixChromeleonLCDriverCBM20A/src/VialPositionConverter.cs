/*
 * Supplies the named-value list for the DDK position type and converts DDK position strings to UC
 * strings. The constructor fixes the sampler type and chooses a mode. In auto-detection mode,
 * every id from 0 up to the sampler's rack count gets the vial numbers, and conversion returns the
 * input unchanged. In manual mode, a RackPositionID-to-TrayType map from the rack settings decides
 * which names are offered and how each position is renumbered. ToUCPosition builds a
 * DDKVialPosition with the same column-major flag and sampler type as the name builders, so each
 * name's id part maps back to its rack.
 */
using System;
using System.Collections.Generic;
using Dionex.Chromeleon.Symbols;
using System.Linq;
using Calvetix.ChromeleonLCDriver.CBM20A;
using Calvetix.ChromeleonLCDriver.CBM20A.Driver;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Driver
{
    /// <summary>
    /// Converter of vial position between DDK and UC.
    /// </summary>
    public class VialPositionConverter : IVialPositionConverter
    {
        /// <summary>
        /// Flag of Auto Detection.
        /// </summary>
        private bool _isAutoDetection;

        /// <summary>
        /// Mapping of Position Id to Tray type.
        /// </summary>
        private Dictionary<RackPositionID, TrayType> _rackTypeMap = new Dictionary<RackPositionID, TrayType>();

        /// <summary>
        /// Flag of column-major.
        /// </summary>
        private bool _isColumnMajor = true;

        /// <summary>
        /// Sampler Type.
        /// </summary>
        private SamplerType _samplerType;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="deviceSettings">Settings of the device.</param>
        public VialPositionConverter(IDeviceSettings deviceSettings)
        {

            // Get Sampler Type
            this._samplerType = TrayDescriptionFactory.GetSamplerType(deviceSettings);

            // Check Rack Setting
            IRackSettings rack = deviceSettings as IRackSettings;
            // Settings without rack information give auto-detection, and the rack map stays empty.
            if (rack == null)
            {
                this._isAutoDetection = true;
                return;
            }
            RackSetting setting = rack.RackSetting;
            // A missing RackSetting also falls back to auto-detection.
            if (setting == null || setting.EnableAutoDetection)
            {
                this._isAutoDetection = true;
                return;
            }
            else
            {
                // Flag of manual configuration.
                this._isAutoDetection = false;
            }

            // Add rack type settings.
            foreach (KeyValuePair<RackPositionID, string> rackId in setting.RackTypeMap)
            {
                // An entry whose value is not a TrayType name, or whose key is already in the map,
                // throws; the empty catch drops it, so that rack offers no names and its positions
                // pass through unconverted.
                try
                {
                    TrayType type = (TrayType)Enum.Parse(typeof(TrayType), rackId.Value);
                    this._rackTypeMap.Add(rackId.Key, type);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The chained constructor does not read the column-major flag, so setting it afterwards
        /// still takes effect before any names or conversions are produced.
        /// </summary>
        public VialPositionConverter(IDeviceSettings deviceSettings, bool columnMajor) :
            this(deviceSettings)
        {
            this._isColumnMajor = columnMajor;
        }

        /// <summary>
        /// Get Named Values.
        /// </summary>
        /// <returns>List of Named Values.</returns>
        private List<string> GetNamedValues()
        {
            // An unlisted sampler type yields no names.
            switch (this._samplerType)
            {
                case SamplerType.MP:
                    return this.CreateMPNamedValues();
                case SamplerType.Changer:
                    return this.CreateChangerNamedValues();
                case SamplerType.Normal:
                    return this.CreateNormalNamedValues();
                default:
                    return new List<string>();
            }
        }

        /// <summary>
        /// Create Named Values for MP.
        /// </summary>
        /// <returns>List of names.</returns>
        private List<string> CreateMPNamedValues()
        {
            // auto detection mode
            if (this._isAutoDetection)
            {
                List<string> allValue = new List<string>();
                // Waste ids "0:1" to "0:10" come first, then 6 ids × 384 vials, for 2314 names in
                // total.
                for (int i = 1; i <= 10; i++) { allValue.Add("0:" + i); }

                // Gradient A - F
                for (int p = 1; p <= 6; p++)
                {
                    for (int v = 1; v <= 384; v++)
                    {
                        allValue.Add(p + ":" + v);
                    }
                }
                return allValue;
            }

            // manual configuration mode
            List<string> values = new List<string>();

            // Name order follows the map's enumeration, and CreatePositionDDKType numbers the
            // names in that order. Keys that are not MP_L, MP_M or MP_R contribute no names.
            foreach (KeyValuePair<RackPositionID, TrayType> rackType in this._rackTypeMap)
            {
                RackTypeHelper helper = new RackTypeHelper(rackType.Value, this._samplerType);
                List<int> positionIds;
                switch (rackType.Key)
                {
                    case RackPositionID.MP_L:
                        // These pairs are the MP id groups that DDKVialPosition.GetRackPositionID
                        // maps back to each rack.
                        positionIds = this._isColumnMajor ? new List<int>() { 1, 2 } : new List<int>() { 1, 4 };
                        break;
                    case RackPositionID.MP_M:
                        positionIds = this._isColumnMajor ? new List<int>() { 3, 4 } : new List<int>() { 2, 5 };
                        break;
                    case RackPositionID.MP_R:
                        positionIds = this._isColumnMajor ? new List<int>() { 5, 6 } : new List<int>() { 3, 6 };
                        break;
                    default:
                        positionIds = new List<int>();
                        break;
                }
                foreach (int positionId in positionIds)
                {
                    List<string> names = helper.GetPositionNames(positionId);
                    values.AddRange(names);
                }
            }

            // Waste
            RackTypeHelper wasteHelper = new RackTypeHelper(TrayType.Control, this._samplerType);
            // Waste names use id 0 and are appended after all rack names.
            values.AddRange(wasteHelper.GetPositionNames(0));
            return values;
        }

        /// <summary>
        /// Create Named Values for Normal Type.
        /// </summary>
        /// <returns>List of names.</returns>
        private List<string> CreateNormalNamedValues()
        {
            // auto detection mode
            if (this._isAutoDetection)
            {
                // 10 waste entries plus 2 ids × 384 vials gives 778 names.
                List<string> allValue = new List<string>();
                for (int i = 1; i <= 10; i++) { allValue.Add("0:" + i); }

                // Gradient A and B
                for (int p = 1; p <= 2; p++)
                {
                    for (int v = 1; v <= 384; v++)
                    {
                        allValue.Add(p + ":" + v);
                    }
                }
                return allValue;
            }

            // manual configuration mode
            List<string> values = new List<string>();
            // Without a rack under RackPositionID.Normal, no names are offered at all, not even
            // waste.
            if (!this._rackTypeMap.ContainsKey(RackPositionID.Normal)) { return new List<string>(); }
            // The Normal rack uses id 1 and waste uses id 2; ToUCPosition turns a "2_" prefix into
            // "0:".
            RackTypeHelper helper = new RackTypeHelper(this._rackTypeMap[RackPositionID.Normal], this._samplerType);
            values.AddRange(helper.GetPositionNames(1));

            // Waste
            RackTypeHelper wasteHelper = new RackTypeHelper(TrayType.Control, this._samplerType);
            values.AddRange(wasteHelper.GetPositionNames(2));
            return values;
        }

        /// <summary>
        /// Create Named Values for Pressure Inj Changer Type.
        /// </summary>
        /// <returns>List of names.</returns>
        private List<string> CreateChangerNamedValues()
        {
            // auto detection mode
            if (this._isAutoDetection)
            {
                // 10 waste entries plus 12 ids × 384 vials gives 4618 names.
                List<string> allValue = new List<string>();
                for (int i = 1; i <= 10; i++) { allValue.Add("0:" + i); }

                // Gradient A - L
                for (int p = 1; p <= 12; p++)
                {
                    for (int v = 1; v <= 384; v++)
                    {
                        allValue.Add(p + ":" + v);
                    }
                }
                return allValue;
            }

            // manual configuration mode
            List<string> values = new List<string>();

            foreach (KeyValuePair<RackPositionID, TrayType> rackType in this._rackTypeMap)
            {
                RackTypeHelper helper = new RackTypeHelper(rackType.Value, this._samplerType);
                List<int> positionIds;
                switch (rackType.Key)
                {
                    case RackPositionID.Changer_A:
                        // These triples must match the Changer tables in
                        // DDKVialPosition.GetRackPositionID.
                        positionIds = this._isColumnMajor ? new List<int>() { 1, 2, 3 } : new List<int>() { 1, 5, 9 };
                        break;
                    case RackPositionID.Changer_B:
                        positionIds = this._isColumnMajor ? new List<int>() { 4, 5, 6 } : new List<int>() { 2, 6, 10 };
                        break;
                    case RackPositionID.Changer_C:
                        positionIds = this._isColumnMajor ? new List<int>() { 7, 8, 9 } : new List<int>() { 3, 7, 11 };
                        break;
                    case RackPositionID.Changer_D:
                        positionIds = this._isColumnMajor ? new List<int>() { 10, 11, 12 } : new List<int>() { 4, 8, 12 };
                        break;
                    default:
                        positionIds = new List<int>();
                        break;
                }
                foreach (int positionId in positionIds)
                {
                    List<string> names = helper.GetPositionNames(positionId);
                    values.AddRange(names);
                }
            }

            // Waste
            RackTypeHelper wasteHelper = new RackTypeHelper(TrayType.Control, this._samplerType);
            values.AddRange(wasteHelper.GetPositionNames(0));
            return values;
        }

        /// <summary>
        /// Create DDK positon type.
        /// </summary>
        /// <returns>Symbol type corresponding to Position.</returns>
        public Dionex.Chromeleon.Symbols.ITypeInt CreatePositionDDKType(Dionex.Chromeleon.DDK.IDDK ddk)
        {
            List<string> values = this.GetNamedValues();
            // Each name gets its 1-based list index as its integer value, so the value range is 1
            // to the list count.
            Dionex.Chromeleon.Symbols.ITypeInt type = ddk.CreateInt(1, values.Count);
            for (int i = 0; i < values.Count(); i++)
            {
                type.AddNamedValue(values[i], i + 1);
            }
            return type;
        }

        /// <summary>
        /// Transform from DDK type position to UC.
        /// </summary>
        /// <param name="ddkPosition">Position of DDK type.</param>
        /// <returns>Position of UC type.</returns>
        public string ToUCPosition(string ddkPosition)
        {

            // Auto-mode names are already in "id:vial" form, so no conversion is applied.
            if (this._isAutoDetection)
            {
                return ddkPosition;
            }

            // Normal-sampler waste uses id 2 on the DDK side: "2_5" becomes "0:5".
            if (this._samplerType == SamplerType.Normal && ddkPosition.StartsWith("2_"))
            {
                return ddkPosition.Replace("2_", "0:");
            }

            // Make DDK position class
            DDKVialPosition ddkType = new DDKVialPosition(ddkPosition, this._isColumnMajor, this._samplerType);

            // Convert Position Id
            RackPositionID id = ddkType.GetRackPositionID();

            // Not register in Rack type setting
            if (!this._rackTypeMap.ContainsKey(id))
            {
                // Ids with no configured rack, including Normal for MP or Changer samplers, return
                // the input unchanged.
                return ddkPosition;
            }

            // Convert to UC position string
            TrayType rackType = this._rackTypeMap[id];
            // The tray type chosen in the rack settings decides whether the vial is renumbered
            // from row and column.
            string ret = ddkType.GetUCPositionString(rackType);
            return ret;
        }
    }
}
