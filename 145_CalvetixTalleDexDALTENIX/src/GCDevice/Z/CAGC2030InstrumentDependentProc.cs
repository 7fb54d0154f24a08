/*
 * Supplies the CAGC2030-specific behaviour behind IInstrumentDependentProc. It checks that the
 * instrument and the PC agree on the model and assigns fixed roles to particular heater ports in a
 * loaded configuration. It also reports a constant USB product ID and recognises the device by its
 * USB product name. Entry and exit are logged around the check and the configuration step.
 */
using System;

using Calvetix.GCDriver.NCBMNET;
using Calvetix.Driver.CommunicationInterfaces;

using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Err;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.DataClass;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    class CAGC2030InstrumentDependentProc : IInstrumentDependentProc
    {
        #region IInstrumentDependentProc メンバー

        public void CheckGCType(GCtype instGCType, Unit_ID unitID)
        {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

            // Both values must be CAGC2030; if either differs, the error is logged and the
            // function exit is logged before the exception, so enter/exit logs stay paired.
            if (unitID != Unit_ID.CAGC2030 || instGCType != GCtype.CAGC2030)
            {
                NCBMLogger.Logger.LogMessage(ELogLevel.Error, 
                    string.Format("GC type not matched Inst:{0} / PC:{1}", instGCType.ToString(), unitID.ToString()));
                NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
                throw new NCBMException(CRError.CBM_E_GCTYPENOTMATCH);
            }

            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }

        /// <summary>
        /// Each port is read with GetHeater; a null result or UnitType None leaves that port
        /// untouched, and only installed heaters are changed and written back with SetHeater.
        /// </summary>
        public void ResolveConfig(ref GCZConfig config)
        {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

            HeaterPort port = (HeaterPort)0;
            port = HeaterPort.SatelliteOven;
            GCZHeaterConfig gczHeater = null;
            config.GetHeater(port, out gczHeater);
            if (gczHeater != null && gczHeater.UnitType != HeaterType.None)
            {
                // The satellite-oven port becomes the second column oven, with its maximum
                // temperature capped at 420.
                gczHeater.ForUse = HeaterUseType.SecondColumnOven;
                gczHeater.MaxTemp = 420.0f;
                config.SetHeater(port, gczHeater);
            }

            port = HeaterPort.AUX3;
            GCZHeaterConfig gczHater05 = null;
            config.GetHeater(port, out gczHater05);
            if (gczHater05 != null && gczHater05.UnitType != HeaterType.None)
            {
                // AUX3 is marked as the main AFT heater, while AUX4 and AUX5 below become AFT sub
                // heaters.
                gczHater05.ForUse = HeaterUseType.AFT_Main;
                config.SetHeater(port, gczHater05);
            }

            HeaterPort[] auxOvenPorts = new HeaterPort[] { HeaterPort.AUX4, HeaterPort.AUX5 };
            foreach (HeaterPort p in auxOvenPorts)
            {
                port = p;
                GCZHeaterConfig gczAuxOven = null;
                config.GetHeater(port, out gczAuxOven);
                if (gczAuxOven != null && gczAuxOven.UnitType != HeaterType.None)
                {
                    gczAuxOven.ForUse = HeaterUseType.AFT_Sub;
                    config.SetHeater(port, gczAuxOven);
                }
            }
            

            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }

        public bool SaveOrNotSatelliteOvenTempData(GCZConfig config)
        {
            // Returns true whatever the configuration holds.
            return true;
        }

        public ushort GetUSBProductID(Unit_ID unitID)
        {
            // Returns the same product ID for every unitID passed in.
            return 0x1021;
        }

        public bool IsMatchedUSBDevice(IUSBDeviceInfo devInfo)
        {
            if (devInfo == null) return false;
            // Exact, case-sensitive match on the product name; any other name or a null device
            // gives false.
            if (devInfo.ProductName == "CAGC-2030") { return true; }
            return false;
        }

        #endregion
    }
}
