/*
 * Claims a free heater in the GC configuration for a given heater type and returns its port. Each
 * case filters the configured heaters to the allowed ports, takes the first one whose UnitType is
 * None, sets its type, name and purpose, clears Use, and returns its port. Because the heater is
 * changed in place, repeated calls take successive free heaters. It returns 0 when no heater fits
 * or when the type is not handled.
 */
using S = Calvetix.TalleDex.GC2Def.HeaterPort;
using GCZConfigData = Calvetix.GCDriver.GC2030Config.GCZConfigData;
using GC2030Config = Calvetix.GCDriver.GC2030Config;
using Calvetix.TalleDex.GC2Def;
using System.Linq;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig
{
    class HeaterProvider
    {
        private GCZConfigData _gcConfig;
        public HeaterProvider(GCZConfigData gcConfig)
        {
            _gcConfig = gcConfig;
        }

        public S Assign(HeaterType heaterType)
        {
            switch(heaterType)
            {
                // Common....
                case HeaterType.FID:
                case HeaterType.TCD:
                case HeaterType.ECD:
                case HeaterType.FTD:
                case HeaterType.BID:
                    // Detectors may only take DET1, DET2 or AUX3 to AUX5, and the first free one
                    // in GetHeaters order is chosen.
                    List<S> whiteList = new List<S> { S.DET1, S.DET2, S.AUX3, S.AUX4, S.AUX5 };
                    var e = _gcConfig.Modules.GCHeaters.GetHeaters().FindAll(one => whiteList.Contains(one.Port.GetEnumValue()));
                    var r = e.FirstOrDefault(one => one.UnitType.GetEnumValue() == HeaterType.None);
                    if (r == null)
                        return 0;

                    r.UnitType.UpdateByEnum(heaterType);
                    r.Use.UpdateByBoolValue(false);
                    r.Purpose.UpdateByEnum(HeaterUseType.Det);
                    r.Name.UpdateByStringValue(heaterType.ToString());

                    return r.Port.GetEnumValue();

                case HeaterType.SPL:
                case HeaterType.WBI:
                case HeaterType.PTV:
                case HeaterType.OCI:
                    // OCI skips any port list, takes the first free heater of all, and is tagged
                    // with the Det purpose.
                    if (heaterType == HeaterType.OCI)
                    {
                        var cryo_unit = _gcConfig.Modules.GCHeaters.GetHeaters().FirstOrDefault(one => one.UnitType.GetEnumValue() == HeaterType.None);
                        if (cryo_unit == null)
                            return 0;

                        cryo_unit.UnitType.UpdateByEnum(heaterType);
                        cryo_unit.Use.UpdateByBoolValue(false);
                        cryo_unit.Purpose.UpdateByEnum(HeaterUseType.Det);
                        cryo_unit.Name.UpdateByStringValue(heaterType.ToString());

                        return cryo_unit.Port.GetEnumValue();
                    }

                    // PTV and WBI may only use INJ2 or AUX5, while SPL may use any of five ports;
                    // for example, with INJ2 taken, a PTV gets AUX5 if that heater is free.
                    List<S> mainList = heaterType == HeaterType.PTV || heaterType == HeaterType.WBI
                        ? new List<S> { S.INJ2, S.AUX5 }
                        : new List<S> { S.INJ1, S.INJ2, S.AUX3, S.AUX4, S.AUX5 };
                    var m = _gcConfig.Modules.GCHeaters.GetHeaters().FindAll(one => mainList.Contains(one.Port.GetEnumValue()));
                    var n = m.FirstOrDefault(one => one.UnitType.GetEnumValue() == HeaterType.None);
                    if (n == null)
                        return 0;

                    n.UnitType.UpdateByEnum(heaterType);
                    n.Use.UpdateByBoolValue(false);
                    n.Purpose.UpdateByEnum(HeaterUseType.Inj);
                    n.Name.UpdateByStringValue(heaterType.ToString());
                    return n.Port.GetEnumValue();

                // Other heater types change nothing and return 0.
                default:
                    return 0;
            }
        }
    }
}
