/*
 * Selects the icon shown on a method editor page from the page's unit ID string. Known units map
 * to the standard device icons. The sub-controller uses an icon taken from this assembly's own
 * resources. Any other unit gets the LC system icon.
 */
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
        /// The input is a unit ID, not a module ID, so the values to compare against are members of
        /// UnitID.
        /// </summary>
        public Icon GetIcon(string unitID)
        {
            // A string that does not parse to a UnitID falls back to UnitID.SYSCON and gets the LC
            // system icon.
            switch (unitID.ToEnum(UnitID.SYSCON))
            { //unitIDは数値なので要注意。ModuleIDと異なるので間違えないように。
                case UnitID.PUMP:
                    return DeviceIcon.Pump;
                case UnitID.SAMPLER:
                    return DeviceIcon.Sampler;
                case UnitID.OVEN:
                    return DeviceIcon.ColumnCompartment;
                // Four detector kinds (DET, PDA, UVD and RID) share the UV detector icon, so
                // adding a new detector type here changes only its case label.
                case UnitID.DET: 
                case UnitID.PDA:  
                case UnitID.UVD:
                case UnitID.RID:
                    return DeviceIcon.UvDetector;
                case UnitID.FLD:
                    return DeviceIcon.FluorescenceDetector;
                case UnitID.AD:
                    return DeviceIcon.GenericDetector;
                case UnitID.SYSCON:
                    return DeviceIcon.LcSystem;
                // This is the only icon that does not come from DeviceIcon; it is read from
                // Properties.Resources.
                case UnitID.SUBCON:
                    return Properties.Resources.icon_subcon;
                // A value that parses to some other UnitID, such as a newly added unit, also gets
                // the LC system icon, the same as SYSCON.
                default:
                    return DeviceIcon.LcSystem;
            }
        }
    }
}
