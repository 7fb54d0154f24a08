/*
 * Works out once, at construction, which rack layout an autosampler or headspace unit uses, and
 * caches the tray description for it. The constructor reads the RackType, VialCapacity and
 * SamplerType properties from the injector's DDK device, falling back to a neutral value when one
 * is absent or unreadable. It maps them and the unit type ID to a rack type ID, then checks that
 * ID against RackDefinitions. CreateDescription returns the cached text, which stays empty for
 * unit types RackDefinitions does not know.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver {
    public class TrayDescriptionFactory : CMDriverData.ITrayDescriptionFactory {

        private enum EnumRackType {
            Unknown = -1,
            Short = 0,
            Long = 1,
        }

        private enum EnumVialCapacityType {
            Unknown = -1,
            Vol1_5mL = 0,
            Vol4_0mL = 1,
        }

        private enum EnumSamplerType {
            None = 0,
            AOC20s = 1,
        }

        private string _rackDescription = "";

        private const string RackTypeID_AOC20i_Short = "AOC20i_Short";
        private const string RackTypeID_AOC20i_Long = "AOC20i_Long";
        private const string RackTypeID_AOC20S_1_5mL = "AOC20S_1_5mL";
        private const string RackTypeID_AOC20S_4_0mL = "AOC20S_4_0mL";
        private const string RackTypeID_HS10 = "HS10";
        private const string RackTypeID_HS20 = "HS20";

        public TrayDescriptionFactory(CMDriverDevice.DDKDevice injectorDDKDevice, string unitTypeID) {

            _rackDescription = "";
            var rackType = this.GetRackType(injectorDDKDevice);
            var vialCapacity = this.GetVialCapacity(injectorDDKDevice);
            var sampleType = this.GetSamplerType(injectorDDKDevice);
            string rackTypeID = this.ConvertRackTypeID(unitTypeID, rackType, vialCapacity, sampleType);

            var rackdefs = new RackDefinitions();
            if (rackdefs == null || !rackdefs.IsContainedRackDevice(unitTypeID)) { return; }
            // An ID the unit does not list is replaced by the unit's default rack type. This
            // includes the empty string that ConvertRackTypeID returns for an unmapped unit type.
            if (!rackdefs.GetRackTypes(unitTypeID).Contains(rackTypeID)) { rackTypeID = rackdefs.GetDefaultRackType(unitTypeID); }

            _rackDescription = rackdefs.GetTrayDescription(rackTypeID, false);
        }

        #region prop取得メソッド
        private EnumSamplerType GetSamplerType(CMDriverDevice.DDKDevice injectorDDKDevice) {
            if (injectorDDKDevice == null) { return EnumSamplerType.None; }

            var prop = injectorDDKDevice.GetAllProperties();
            // Only the first property named SamplerType counts; a missing property, one that is
            // not a string, or an empty value all give None.
            var target = prop.FirstOrDefault(one => one.Symbol.Name == "SamplerType");
            var stringProp = target?.Symbol as Dionex.Chromeleon.Symbols.IStringProperty;
            if (stringProp == null || string.IsNullOrEmpty(stringProp.Value)) { return EnumSamplerType.None; }

            try {
                // Enum.Parse matches member names case-sensitively and also accepts numeric text,
                // so "1" gives AOC20s; text that is neither a name nor a number throws and is
                // caught as None.
                var result = (EnumSamplerType)Enum.Parse(typeof(EnumSamplerType), stringProp.Value);
                return result;
            } catch {
                return EnumSamplerType.None;
            }
        }

        public string CreateDescription() {
            return _rackDescription;
        }

        private EnumRackType GetRackType(CMDriverDevice.DDKDevice injectorDDKDevice) {
            if (injectorDDKDevice == null) { return EnumRackType.Unknown; }

            var prop = injectorDDKDevice.GetAllProperties();
            var target = prop.FirstOrDefault(one => one.Symbol.Name == "RackType");
            var intProp = target?.Symbol as Dionex.Chromeleon.Symbols.IIntProperty;
            // Enum.IsDefined accepts only -1, 0 and 1 here, so a null value or, say, 2 becomes
            // Unknown instead of an undefined enum value.
            if (intProp == null || (
                intProp.Value == null || Enum.IsDefined(typeof(EnumRackType), intProp.Value) == false
                )) {
                return EnumRackType.Unknown;
            }

            return (EnumRackType)intProp.Value;
        }

        private EnumVialCapacityType GetVialCapacity(CMDriverDevice.DDKDevice injectorDDKDevice) {

            if (injectorDDKDevice == null) { return EnumVialCapacityType.Unknown; }

            var prop = injectorDDKDevice.GetAllProperties();
            var target = prop.FirstOrDefault(one => one.Symbol.Name == "VialCapacity");
            var intProp = target?.Symbol as Dionex.Chromeleon.Symbols.IIntProperty;
            // Same rule as for the rack type: only 0 and 1 map to a capacity, and null or any
            // other value gives Unknown.
            if (intProp == null || (
                intProp.Value == null || Enum.IsDefined(typeof(EnumVialCapacityType), intProp.Value) == false
                )) {
                return EnumVialCapacityType.Unknown;
            }
            return (EnumVialCapacityType)intProp.Value;

        }

        /// <summary>
        /// Unknown inputs take the default branch of each choice, because only Vol4_0mL and Short
        /// select the other option. An AOC20dMaster whose SamplerType is AOC20s but whose capacity
        /// is Unknown gets AOC20S_1_5mL. An AOC20i with an Unknown rack type gets AOC20i_Long.
        /// </summary>
        private string ConvertRackTypeID(string unitTypeID, EnumRackType rackType, EnumVialCapacityType vialCapacityType,EnumSamplerType aocSamplerType) {

            string result = "";
            switch (unitTypeID) {
                case "AOC20dMaster":
                case "AOC20dSlave":
                    // On AOC20d units the sampler type picks the ID family: AOC20s selects a
                    // capacity-based rack, and anything else selects a short or long rack.
                    if (aocSamplerType == EnumSamplerType.AOC20s) {
                        result = (vialCapacityType == EnumVialCapacityType.Vol4_0mL) ? RackTypeID_AOC20S_4_0mL : RackTypeID_AOC20S_1_5mL;
                    } else {
                        result = (rackType == EnumRackType.Short) ? RackTypeID_AOC20i_Short : RackTypeID_AOC20i_Long;
                    }
                    break;

                case "AOC20is":
                    result = (vialCapacityType == EnumVialCapacityType.Vol4_0mL) ? RackTypeID_AOC20S_4_0mL : RackTypeID_AOC20S_1_5mL;
                    break;

                case "AOC20i":
                    result = (rackType == EnumRackType.Short) ? RackTypeID_AOC20i_Short : RackTypeID_AOC20i_Long;
                    break;

                case "HS10":
                    result = RackTypeID_HS10;
                    break;

                case "HS20":
                    result = RackTypeID_HS20;
                    break;
                default:
                    result = "";
                    break;
            }

            return result;
        }
        #endregion
    }
}
