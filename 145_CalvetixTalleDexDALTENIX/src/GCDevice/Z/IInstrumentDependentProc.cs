using Calvetix.Driver.CommunicationInterfaces;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.Def;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    /// <summary>
    /// Model-specific steps of connecting to an instrument (InstrumentDependentProcFactory picks
    /// the implementation from the GC type or unit ID).
    /// </summary>
    interface IInstrumentDependentProc
    {
        /// <summary>
        /// Throws NCBMException(CBM_E_GCTYPENOTMATCH) when the instrument is not the model the PC
        /// side is configured for.
        /// </summary>
        void CheckGCType(GCtype instGCType, Unit_ID unitID);

        /// <summary>
        /// Adjusts a configuration read from the instrument to the model.
        /// </summary>
        void ResolveConfig(ref GCZConfig config);

        bool SaveOrNotSatelliteOvenTempData(GCZConfig config);

        ushort GetUSBProductID(Unit_ID unitID);

        bool IsMatchedUSBDevice(IUSBDeviceInfo devInfo);
    }
}
