/*
 * Builds the system information part of a system check report from a GC configuration. It has
 * three parts: the module info list, an ID-to-name list, and a list mapping each detector to its
 * APC port. The ID-to-name list comes in a fixed order: the GC unit first, then injectors,
 * detectors, heaters, APCs and autosamplers. Each CreateKeyValue overload returns null for a
 * module that is not available, and those nulls are removed at the end, so order is kept but gaps
 * vanish. Entries in the two key-value lists are told apart by their item IDs.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.TalleDex.GC2Def;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    public class SystemCheckReportSystemInfoCreator
    {
        /// <summary>
        /// Item ID for every entry in the ID-to-name list, including the DAFC sub entries.
        /// </summary>
        private static readonly string IDNAMEARRAY_ITEMID = "DevIDNameKeyValue";
        /// <summary>
        /// Item ID for entries in the detector-to-APC list.
        /// </summary>
        private static readonly string DETAPCARRAY_ITEMID = "DetAPCKeyValue";

        public ExtSysCheckReportSystemInfo Create(GCZConfigData config)
        {
            // The module info list comes straight from the configuration. The other two lists are
            // built by the private methods below.
            var moduleInfoList = config.CreateModuleInfoList();
            var idNameList = this.CreateIDNameList(config);
            var detAPCList = this.CreateDetAPCList(config);

            return new ExtSysCheckReportSystemInfo(moduleInfoList, idNameList, detAPCList);
        }



        /// <summary>
        /// Adds one entry per available injector. A DAFC injector also claims the next
        /// injector port, named with the sub format.
        /// </summary>
        private List<ExtSysCheckReportKeyValue> CreateInjsResources(GCInjModules injsConfig)
        {
            var idCnv = new SystemCheckIDConverter();

            var ret = new List<ExtSysCheckReportKeyValue>();
            // Uses an indexed list of only the InjModuleConfig items, so a DAFC injector can reach
            // the entry right after it.
            var injs = injsConfig.OfType<InjModuleConfig>().ToList();
            for (var i = 0; i < injs.Count(); i++)
            {
                var ele = injs[i];

                // An unavailable injector adds nothing and cannot start a DAFC pair. It can still
                // be claimed as the sub port of a preceding DAFC injector.
                if (!ele.IsAvailableModule()) continue;

                // The key is the system check ID converted from the injector's port number, not
                // its position in the list.
                var id = idCnv.ToSystemCheckID(ele.InjPortNo.GetEnumValue());
                ret.Add(new ExtSysCheckReportKeyValue(IDNAMEARRAY_ITEMID, id.ToString(), ele.Name.GetStringValue()));

                var nextIdx = i + 1;
                // Example: injectors [A (DAFC), B, C]. At i=0, A is added; B is then added under
                // its own port ID, named from A through the sub format. The i++ here plus the
                // loop's increment moves i to 2, so B is never processed alone. B's own name and
                // availability are ignored. A DAFC injector at the end of the list gets no sub
                // entry.
                if (ele.InjFlowCtrl.FlowType.GetEnumValue() == FlowUnitType.DAFC && nextIdx < injs.Count())
                {
                    var next = injs[nextIdx];
                    var nextId = idCnv.ToSystemCheckID(next.InjPortNo.GetEnumValue());
                    var name = string.Format(DirectControlResource.SystemCheckDAFC_SUB_Format, ele.Name.GetStringValue());
                    ret.Add(new ExtSysCheckReportKeyValue(IDNAMEARRAY_ITEMID, nextId.ToString(), name));
                    i++;
                }
            }

            return ret;
        }

        private List<ExtSysCheckReportKeyValue> CreateIDNameList(GCZConfigData config)
        {
            var ret = new List<ExtSysCheckReportKeyValue>();

            var gcInfo = config.GCInfo;
            // The first entry is keyed by the unit type's enum name and shows the unit type's
            // display text.
            var gcInfoNode = new ExtSysCheckReportKeyValue(IDNAMEARRAY_ITEMID, gcInfo.UnitType.GetEnumValue().ToString(), gcInfo.UnitType.GetDisplayValue());
            ret.Add(gcInfoNode);

            //Injs
            var injs = this.CreateInjsResources(config.Modules.GCInjs);
            ret.AddRange(injs);

            //Dets
            ret.Add(this.CreateKeyValue(config.Modules.GCDets.Det1, ESystemCheckValueID.Det1));
            ret.Add(this.CreateKeyValue(config.Modules.GCDets.Det2, ESystemCheckValueID.Det2));
            ret.Add(this.CreateKeyValue(config.Modules.GCDets.Det3, ESystemCheckValueID.Det3));
            ret.Add(this.CreateKeyValue(config.Modules.GCDets.Det4, ESystemCheckValueID.Det4));//なければ消す

            //Heaters
            ret.Add(this.CreateKeyValue(config.Modules.GCHeaters.HeaterINJ1, ESystemCheckValueID.HeaterInj1));
            ret.Add(this.CreateKeyValue(config.Modules.GCHeaters.HeaterDet1, ESystemCheckValueID.HeaterDet1));
            ret.Add(this.CreateKeyValue(config.Modules.GCHeaters.HeaterINJ2, ESystemCheckValueID.HeaterInj2));
            ret.Add(this.CreateKeyValue(config.Modules.GCHeaters.HeaterDet2, ESystemCheckValueID.HeaterDet2));
            ret.Add(this.CreateKeyValue(config.Modules.GCHeaters.HeaterAUX3, ESystemCheckValueID.HeaterAUX3));
            ret.Add(this.CreateKeyValue(config.Modules.GCHeaters.HeaterAUX4, ESystemCheckValueID.HeaterAUX4));
            ret.Add(this.CreateKeyValue(config.Modules.GCHeaters.HeaterAUX5, ESystemCheckValueID.HeaterAUX5));
            ret.Add(this.CreateKeyValue(config.Modules.GCHeaters.HeaterSAT, ESystemCheckValueID.SateOven));

            //APCs
            ret.Add(this.CreateKeyValue(config.Modules.GCAPCs.APCFlow1, ESystemCheckValueID.Apc1));
            ret.Add(this.CreateKeyValue(config.Modules.GCAPCs.APCFlow2, ESystemCheckValueID.Apc2));
            ret.Add(this.CreateKeyValue(config.Modules.GCAPCs.APCFlow3, ESystemCheckValueID.Apc3));
            ret.Add(this.CreateKeyValue(config.Modules.GCAPCs.APCFlow4, ESystemCheckValueID.Apc4));
            ret.Add(this.CreateKeyValue(config.Modules.GCAPCs.APCFlow5, ESystemCheckValueID.Apc5));
            ret.Add(this.CreateKeyValue(config.Modules.GCAPCs.APCFlow6, ESystemCheckValueID.Apc6));
            ret.Add(this.CreateKeyValue(config.Modules.GCAPCs.APCFlow7, ESystemCheckValueID.Apc7));
            ret.Add(this.CreateKeyValue(config.Modules.GCAPCs.APCFlow8, ESystemCheckValueID.Apc8));
            ret.Add(this.CreateKeyValue(config.Modules.GCAPCs.APCFlow9, ESystemCheckValueID.Apc9));
            ret.Add(this.CreateKeyValue(config.Modules.GCAPCs.APCFlow10, ESystemCheckValueID.Apc10));
            ret.Add(this.CreateKeyValue(config.Modules.GCAPCs.APCFlow11, ESystemCheckValueID.Apc11));
            ret.Add(this.CreateKeyValue(config.Modules.GCAPCs.APCFlow12, ESystemCheckValueID.Apc12));
            ret.Add(this.CreateKeyValue(config.Modules.GCAPCs.APCFlow13, ESystemCheckValueID.Apc13));
            ret.Add(this.CreateKeyValue(config.Modules.GCAPCs.APCFlow14, ESystemCheckValueID.Apc14));
            ret.Add(this.CreateKeyValue(config.Modules.GCAPCs.APCFlow15, ESystemCheckValueID.Apc15));
            ret.Add(this.CreateKeyValue(config.Modules.GCAPCs.APCFlow16, ESystemCheckValueID.Apc16));
            ret.Add(this.CreateKeyValue(config.Modules.GCAPCs.APCFlow17, ESystemCheckValueID.Apc17));
            ret.Add(this.CreateKeyValue(config.Modules.GCAPCs.APCFlow18, ESystemCheckValueID.Apc18));

            //AOC
            {
                // AOC20i, AOC20is and AOC20dM all report under AOC1. If more than one of them is
                // available, the list holds several entries with the AOC1 key. AOC20dS reports
                // under AOC2.
                ret.Add(this.CreateKeyValue(config.Modules.GCAutoSamplers.AOC20i, ESystemCheckValueID.AOC1));
                ret.Add(this.CreateKeyValue(config.Modules.GCAutoSamplers.AOC20is, ESystemCheckValueID.AOC1));

                ret.Add(this.CreateKeyValue(config.Modules.GCAutoSamplers.AOC20dM, ESystemCheckValueID.AOC1));
                ret.Add(this.CreateKeyValue(config.Modules.GCAutoSamplers.AOC20dS, ESystemCheckValueID.AOC2));
            }


            // Drops the nulls that unavailable modules returned. The remaining entries keep the
            // order in which they were added.
            ret.RemoveAll(one => one == null);

            return ret;
        }


        /// <summary>
        /// AOC-20d slave and master units get fixed resource names. Any other autosampler uses its
        /// own display name instead of a configured name.
        /// </summary>
        private ExtSysCheckReportKeyValue CreateKeyValue(AutoSamplerModuleConfig aoc, ESystemCheckValueID id)
        {
            if (aoc.IsAvailableModule())
            {
                var modelType = aoc.AOCInfo.UnitType.GetEnumValue();
                var value = ((modelType == EAOCType.AOC20dSlave) ? DirectControlResource.SystemCheck_SystemInfo_AOC20dS :
                    (modelType == EAOCType.AOC20dMaster) ? DirectControlResource.SystemCheck_SystemInfo_AOC20dM : aoc.GetDisplayName());
                return new ExtSysCheckReportKeyValue(IDNAMEARRAY_ITEMID, id.ToString(), value);
            }
            return null;
        }

        /// <summary>
        /// The APC, injector, detector and heater overloads all follow one pattern: the configured
        /// name under the given ID if the module is available, otherwise null.
        /// </summary>
        private ExtSysCheckReportKeyValue CreateKeyValue(APCModuleConfig apc, ESystemCheckValueID id)
        {
            if (apc.IsAvailableModule())
            {
                return new ExtSysCheckReportKeyValue(IDNAMEARRAY_ITEMID, id.ToString(), apc.Name.GetStringValue());
            }
            return null;
        }

        private ExtSysCheckReportKeyValue CreateKeyValue(InjModuleConfig inj, ESystemCheckValueID id)
        {
            if (inj.IsAvailableModule())
            {
                return new ExtSysCheckReportKeyValue(IDNAMEARRAY_ITEMID, id.ToString(), inj.Name.GetStringValue());
            }
            return null;
        }

        private ExtSysCheckReportKeyValue CreateKeyValue(DetModuleConfig det, ESystemCheckValueID id)
        {
            if (det.IsAvailableModule())
            {
                return new ExtSysCheckReportKeyValue(IDNAMEARRAY_ITEMID, id.ToString(), det.Name.GetStringValue());
            }
            return null;
        }

        private ExtSysCheckReportKeyValue CreateKeyValue(HeaterModuleConfig heater, ESystemCheckValueID id)
        {
            if (heater.IsAvailableModule())
            {
                return new ExtSysCheckReportKeyValue(IDNAMEARRAY_ITEMID, id.ToString(), heater.Name.GetStringValue());
            }
            return null;
        }

        /// <summary>
        /// Lists only detectors that pass the check in CreateAPCKeyValue. Nulls are removed, so an
        /// empty list means no detector uses an APC.
        /// </summary>
        private List<ExtSysCheckReportKeyValue> CreateDetAPCList(GCZConfigData config)
        {
            var ret = new List<ExtSysCheckReportKeyValue>();

            ret.Add(this.CreateAPCKeyValue(config.Modules.GCDets.Det1, ESystemCheckValueID.Det1));
            ret.Add(this.CreateAPCKeyValue(config.Modules.GCDets.Det2, ESystemCheckValueID.Det2));
            ret.Add(this.CreateAPCKeyValue(config.Modules.GCDets.Det3, ESystemCheckValueID.Det3));
            ret.Add(this.CreateAPCKeyValue(config.Modules.GCDets.Det4, ESystemCheckValueID.Det4));

            ret.RemoveAll(one => one == null);

            return ret;
        }

        private ExtSysCheckReportKeyValue CreateAPCKeyValue(DetModuleConfig det, ESystemCheckValueID id)
        {
            // Uses IsUsing rather than IsAvailableModule, and also needs an APC type other than
            // None. The value is the enum name of the APC port assigned to the detector.
            if (det.IsUsing() && (det.Flow.APCType.GetEnumValue() != FlowUnitType.None))
            {
                return new ExtSysCheckReportKeyValue(DETAPCARRAY_ITEMID, id.ToString(), det.Flow.APCPort.GetEnumValue().ToString());
            }
            return null;
        }
    }
}
