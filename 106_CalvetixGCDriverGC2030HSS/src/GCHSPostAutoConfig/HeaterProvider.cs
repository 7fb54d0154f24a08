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

        /// <summary>
        /// Claims the first empty heater zone allowed for the given unit type, writes its type,
        /// purpose and name, and returns its port. Returns 0 when the type is unsupported or no
        /// allowed zone is still empty.
        /// </summary>
        public S Assign(HeaterType heaterType)
        {
            switch(heaterType)
            {
                // Common....
                case HeaterType.AuxSplit:
                case HeaterType.Standard:
                case HeaterType.SplitterCoolant:
                case HeaterType.VaporTransferLine:
                case HeaterType.SplitterEvapUnit:
                    // Auxiliary units may only take zones 3, 5, 6, 7 or 8; the first empty one in
                    // heater list order wins.
                    List<S> whiteList = new List<S> { S.Zone_3, S.Zone_5, S.Zone_6, S.Zone_7, S.Zone_8 };
                    var e = _gcConfig.Modules.GCHeaters.GetHeaters().FindAll(one => whiteList.Contains(one.Port.GetEnumValue()));
                    var r = e.FirstOrDefault(one => one.UnitType.GetEnumValue() == HeaterType.Empty);
                    if (r == null)
                        return 0;

                    r.UnitType.UpdateByEnum(heaterType);
                    r.Use.UpdateByBoolValue(false);
                    // Marked NonGC so the zone is kept apart from the main GC heaters.
                    r.Purpose.UpdateByEnum(HeaterUseType.NonGC);
                    r.Name.UpdateByStringValue(heaterType.ToString());

                    return r.Port.GetEnumValue();

                case HeaterType.Column:
                case HeaterType.AuxOven:
                case HeaterType.HSSplitLess:
                case HeaterType.HSSplitLess_Cryo:
                    // The cryo splitless unit is not limited to a zone list: it takes the first
                    // empty zone of any port.
                    if (heaterType == HeaterType.HSSplitLess_Cryo)
                    {
                        var cryo_unit = _gcConfig.Modules.GCHeaters.GetHeaters().FirstOrDefault(one => one.UnitType.GetEnumValue() == HeaterType.Empty);
                        if (cryo_unit == null)
                            return 0;

                        cryo_unit.UnitType.UpdateByEnum(heaterType);
                        cryo_unit.Use.UpdateByBoolValue(false);
                        cryo_unit.Purpose.UpdateByEnum(HeaterUseType.NonGC);
                        cryo_unit.Name.UpdateByStringValue(heaterType.ToString());

                        return cryo_unit.Port.GetEnumValue();
                    }

                    // Splitless and auxiliary oven units are limited to zones 4 and 8; column
                    // units may also use zones 2, 6 and 7.
                    List<S> mainList = heaterType == HeaterType.HSSplitLess || heaterType == HeaterType.AuxOven
                        ? new List<S> { S.Zone_4, S.Zone_8 }
                        : new List<S> { S.Zone_2, S.Zone_4, S.Zone_6, S.Zone_7, S.Zone_8 };
                    var m = _gcConfig.Modules.GCHeaters.GetHeaters().FindAll(one => mainList.Contains(one.Port.GetEnumValue()));
                    var n = m.FirstOrDefault(one => one.UnitType.GetEnumValue() == HeaterType.Empty);
                    if (n == null)
                        return 0;

                    n.UnitType.UpdateByEnum(heaterType);
                    n.Use.UpdateByBoolValue(false);
                    // Unlike the auxiliary branch, these units are marked as Main heaters.
                    n.Purpose.UpdateByEnum(HeaterUseType.Main);
                    n.Name.UpdateByStringValue(heaterType.ToString());
                    return n.Port.GetEnumValue();

                default:
                    return 0;
            }
        }
    }
}
