using System.Drawing;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.CMMethodUI;

namespace Calvetix.ChromeleonLCDriver.CBM20A.PGMEditor
{
    public class MethodPageIconProvider : IMethodPageIconProvider
    {
        /// <summary>
        /// unitID is the numeric unit ID string, not a module ID. Passing a module ID gives a wrong
        /// or fallback icon.
        /// </summary>
        public Icon GetIcon(string unitID)
        {
            // A string that does not parse to a UnitID falls back to UnitID.LC and gets the LC
            // system icon.
            switch (unitID.ToEnum(UnitID.LC))
            { //unitIDは数値なので要注意。ModuleIDと異なるので間違えないように。
                case UnitID.UVUnit:
                    return DeviceIcon.Pump;
                case UnitID.PumpUnit:
                    return DeviceIcon.Sampler;
                case UnitID.DeliverySysUnit:
                    return DeviceIcon.ColumnCompartment;
                case UnitID.SpectraUnit: 
                case UnitID.DAUnit:  
                case UnitID.UVCallUnit:
                case UnitID.UVSUnit:
                    return DeviceIcon.UvDetector;
                case UnitID.FluorimeterUnit:
                    return DeviceIcon.FluorescenceDetector;
                case UnitID.ImportUnit:
                    return DeviceIcon.GenericDetector;
                case UnitID.LC:
                    return DeviceIcon.LcSystem;
                case UnitID.SubControllerUnit:
                    // The only icon taken from this assembly's own resources; all others come from
                    // the DDK's DeviceIcon set.
                    return Properties.Resources.icon_subcon;
                default:
                    return DeviceIcon.LcSystem;
            }
        }
    }
}
