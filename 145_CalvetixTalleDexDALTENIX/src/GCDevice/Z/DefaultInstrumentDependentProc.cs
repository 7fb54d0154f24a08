/*
 * Supplies the default instrument-specific behaviour for the Z device family. It rejects two
 * specific pairings of instrument GC type and unit ID and leaves the configuration untouched. It
 * never saves satellite oven temperatures and always reports one fixed USB product ID. It accepts
 * any USB device that the CAGC2030 variant does not claim, so the two implementations divide
 * devices between them.
 */
using System;
using Calvetix.Driver.CommunicationInterfaces;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.Err;
using Calvetix.GCDriver.NCBMNET;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    class DefaultInstrumentDependentProc : IInstrumentDependentProc
    {
        #region IInstrumentDependentProc メンバ

        public void CheckGCType(Def.GCtype instGCType, Calvetix.TalleDex.GC2Def.Unit_ID unitID)
        {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

            // Only these two numeric unit IDs are rejected, each paired with one GC type. Every
            // other combination passes without comment.
            if ((instGCType == Def.GCtype.GC2030 && (int)unitID == 4103) ||
                (instGCType == Def.GCtype.CAGC2030 && (int)unitID == 4102))
            {
                NCBMLogger.Logger.LogMessage(ELogLevel.Error, string.Format("GC type not matched Inst:{0} / PC:{1}", instGCType.ToString(), unitID.ToString()));
                // The function exit is logged before throwing, so the log shows the call ending
                // even though an exception leaves it.
                NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
                throw new NCBMException(CRError.CBM_E_GCTYPENOTMATCH);
            }
        }

        public void ResolveConfig(ref GCZConfig config)
        {
        }

        public bool SaveOrNotSatelliteOvenTempData(GCZConfig config)
        {
            return false;
        }

        public ushort GetUSBProductID(Calvetix.TalleDex.GC2Def.Unit_ID unitID)
        {
            // The unitID argument is ignored, and the same product ID value is returned for every
            // unit.
            return (ushort)Unit_ID.AOC20i;
        }

        public bool IsMatchedUSBDevice(IUSBDeviceInfo devInfo)
        {
            if (devInfo == null)
                return false;

            ///デバイスIDがCAGC2030InstrumentDependentProcと一致する場合はfalseを返す
            CAGC2030InstrumentDependentProc CAGC2030IDP = new CAGC2030InstrumentDependentProc();
            // Deferring to the CAGC2030 check keeps one device from matching both implementations.
            // Any non-null device it rejects is accepted here.
            if(CAGC2030IDP.IsMatchedUSBDevice(devInfo) == true)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
