/*
 * Builds the rack placement for the SAMPLER module from the layout that RackLayoutHelper derives,
 * filling each position with a rack type name from RackDefinitions. Every result uses column-major
 * ordering.
 */
using System.Collections.Generic;

using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;


namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    class RackSettingsFactory : Calvetix.ChromeleonLCDriver.InstrumentDomain.IRackSettingsFactory
    {
        public RackSetting Create(string moduleID, string unitID, string packageKey, string configXML)
        { 
            // Other modules have no rack settings, so callers receive null.
            if (moduleID != "SAMPLER")
            {
                return null;
            }

            RackDefinitions defs = new RackDefinitions();

            var rackLayout = RackLayoutHelper.GetRackLayout(packageKey, moduleID, configXML);
            if(rackLayout == RackLayout.MP)
            {
                var racksMP = defs.GetRackTypes("SIL-30ACMP");

                // Three positions, cast from the integers 10, 11 and 12, all get the first
                // SIL-30ACMP rack type, so that list must hold at least one entry.
                var layoutMP = new Dictionary<RackPositionID, string>() 
                                     {{(RackPositionID)10, racksMP[0]}, 
                                      {(RackPositionID)11, racksMP[0]}, 
                                      {(RackPositionID)12, racksMP[0]}, 
                                     };
                return new RackSetting(true, false, layoutMP, MTPOrderType.ColumnMajor);
            }

            // This list is loaded before the changer check and replaced in the changer branch, so
            // only the Normal layout uses it.
            var racks = defs.GetRackTypes("SIL-30AC");

            if (rackLayout == RackLayout.Changer)
            {
                racks = defs.GetRackTypes("RackChanger");

                // The Normal position holds the literal name ChangerRack, while positions A to D
                // get the first RackChanger type. Only this branch passes true as the second
                // RackSetting argument.
                var lauout = new Dictionary<RackPositionID, string>() 
                                     {{RackPositionID.Normal, "ChangerRack"}, 
                                      {RackPositionID.Changer_A, racks[0]}, 
                                      {RackPositionID.Changer_B, racks[0]}, 
                                      {RackPositionID.Changer_C, racks[0]}, 
                                      {RackPositionID.Changer_D, racks[0]}};

                return new RackSetting(true, true, lauout, MTPOrderType.ColumnMajor);

            }
            else
            {
                var lauout = new Dictionary<RackPositionID, string>() {{RackPositionID.Normal, racks[0]}};
                return new RackSetting(true, false, lauout, MTPOrderType.ColumnMajor);

            }
        }
    }
}
