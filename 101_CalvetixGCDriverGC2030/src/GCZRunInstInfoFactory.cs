/*
 * Builds a RunInstInfo describing the instrument's units from a cached GCZConfig.
 * CreateRunInstInfo drives the work and passes one shared element list to two helpers that append
 * to it. The list order follows call order: the GC, then flow slots 1 to 6, then the AOCs.
 */
using System.Collections.Generic;
using GC2Def = Calvetix.TalleDex.GC2Def;
using NcbmDataType = Calvetix.TalleDex.DALTENIX.DataClass;
using Def = Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.ApplicationIF;

namespace Calvetix.GCDriver.GC2030
{
    class GCZRunInstInfoFactory
    {
        public RunInstInfo CreateRunInstInfo(NcbmDataType.GCZConfig ncbmConfigCache)
        {
            List<RunInstInfoElement> eles = new List<RunInstInfoElement>();
            NcbmDataType.GCZGeneralConfig gcConfig;            
            ncbmConfigCache.GetGCConfig(out gcConfig);
            
            // The GC's unit ID as text is both this element's own ID and the parent ID passed to
            // every later element.
            string gcDeviceID = gcConfig.GCType.UnitID.ToString();            
            RunInstInfoElement gcEle = new RunInstInfoElement(
                gcDeviceID, gcDeviceID, gcConfig.GCType.ROMVersion, gcConfig.GCType.SerialNo);
            eles.Add(gcEle);

            AddFlowCtrlInfoIfCan(
                1, gcConfig.FlowType1, gcDeviceID, gcConfig.FlowROMVersion1, eles);
            AddFlowCtrlInfoIfCan(
                2, gcConfig.FlowType2, gcDeviceID, gcConfig.FlowROMVersion2, eles);
            AddFlowCtrlInfoIfCan(
                3, gcConfig.FlowType3, gcDeviceID, gcConfig.FlowROMVersion3, eles);
            AddFlowCtrlInfoIfCan(
                4, gcConfig.FlowType4, gcDeviceID, gcConfig.FlowROMVersion4, eles);
            AddFlowCtrlInfoIfCan(
                5, gcConfig.FlowType5, gcDeviceID, gcConfig.FlowROMVersion5, eles);
            AddFlowCtrlInfoIfCan(
                6, gcConfig.FlowType6, gcDeviceID, gcConfig.FlowROMVersion6, eles);
            
            // Each call rereads line info and the AOC config; the four IDs are tried in this fixed
            // order, which sets the order of their elements.
            AddAOCIfCan(GC2Def.Unit_ID.AOC20i, ncbmConfigCache, gcDeviceID, eles);
            AddAOCIfCan(GC2Def.Unit_ID.AOC20is, ncbmConfigCache, gcDeviceID, eles);
            AddAOCIfCan(GC2Def.Unit_ID.AOC20dMaster, ncbmConfigCache, gcDeviceID, eles);
            AddAOCIfCan(GC2Def.Unit_ID.AOC20dSlave, ncbmConfigCache, gcDeviceID, eles);

            return new RunInstInfo(eles);
        }

        private void AddFlowCtrlInfoIfCan(int controllerNo, GC2Def.FlowUnitType type,
            string gcDeviceID, string romVer, List<RunInstInfoElement> target)
        {  
            // Slots whose type is None are skipped, so the list holds only fitted
            // controllers.
            if (type == GC2Def.FlowUnitType.None)
                return;

            // Controller number and type name form the ID, so slot 3 gives "Flow__3__" followed by
            // its type's enum name; no serial number is passed.
            string devId = string.Format("Flow__{0}__{1}", controllerNo.ToString(), type.ToString());
            RunInstInfoElement ele = new RunInstInfoElement(devId, gcDeviceID, romVer);
            target.Add(ele);
        }


        private void AddAOCIfCan(GC2Def.Unit_ID aocID, NcbmDataType.GCZConfig ncbmConfigCache,
            string gcDeviceID, List<RunInstInfoElement> target)
        {            
            NcbmDataType.GCZLineInfo lineInfo = null;
            ncbmConfigCache.GetLineInfo(out lineInfo);
            bool found = false;
            if(aocID == lineInfo.Line1Item.GetAOCUnitID())
            {
                found = true;
            }
            else if (lineInfo.Line2Item.LineExist && (aocID == lineInfo.Line2Item.GetAOCUnitID()))
            {
                found = true;
            }

            if (!found)
                return;

            NcbmDataType.GCZAutoInjectorConfig ncbmConfig;
            ncbmConfigCache.GetAOC(aocID, out ncbmConfig);
            if (ncbmConfig == null)
                return;
            Def.ModelTypeConverter converter = new Def.ModelTypeConverter();
            Def.EAOCType aocType = converter.ToAOCModel(ncbmConfig.AOCType.UnitID);
            // A converted value of -1 or None drops the AOC even though its line matched.
            if ((ncbmConfig == null) || (((int)aocType) == -1) || (aocType == Def.EAOCType.None))
                return;

            RunInstInfoElement ele = new RunInstInfoElement(aocType.ToString(), gcDeviceID, ncbmConfig.AOCType.ROMVersion);
            target.Add(ele);

            // A used sampler adds an AOC20s element after its AOC, carrying the sampler's ROM
            // version, unless the AOC's unit ID equals EAOCType.AOC20dSlave numerically.
            if(ncbmConfig.UseSampler && ((int)ncbmConfig.AOCType.UnitID != (int)Def.EAOCType.AOC20dSlave))
            {
                NcbmDataType.DeviceConfig samplerConfig = ncbmConfig.SamplerType;
                RunInstInfoElement aocEle = new RunInstInfoElement(Def.EAOCType.AOC20s.ToString(), gcDeviceID, samplerConfig.ROMVersion);
                target.Add(aocEle);
            }
        }
    }
}
