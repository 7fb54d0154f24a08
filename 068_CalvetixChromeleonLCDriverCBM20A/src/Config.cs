/*
 * Configures the CBM20A package: its key, its display name, and a device factory that uses this
 * package's signal converter and rack factory. OnTryCreateChanged builds a new instance from
 * host-supplied XML that shares the existing factory, and reports whether that instance is valid.
 * The other overrides answer host queries from module IDs. The remote start port is turned off
 * when a sampler is present, and a SYSCON module's name cannot be edited. Each module is given a
 * 1-based order within its group.
 */
using System.Linq;
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    public class Config : DDKConfiguration
    {
        public static readonly string PACKAGE_KEY = "CBM20A";
        public static readonly string DRIVER_NAME = "Nexera/Prominence";
        
        public Config()
            : base(
            PACKAGE_KEY,
            DRIVER_NAME,
            new DeviceSettingFactory(
                PACKAGE_KEY,
                new ConverterSignalSettings(),
                new RackSettingsFactory()))
        { }

        /// <summary>
        /// Takes an existing factory so that parsed configurations keep the same signal converter
        /// and rack factory as the default instance.
        /// </summary>
        private Config(IDeviceSettingsFactory deviceListFactory, string driverName, string configXml)
            : base(deviceListFactory, driverName, configXml)
        { }

        protected override bool OnTryCreateChanged(string systemProvidedConfigXML, out IConfiguration created)
        {
			// created is assigned even when IsValid fails, so callers must check the return value.
			var config = new Config(_deviceListFactory, base.DriverName, systemProvidedConfigXML);
            created = config;
            return config.IsValid();
        }

        protected override bool GetEnableRemoteStartPort()
        {
            // True only when no configured device maps to SAMPLER. An unparseable ID becomes
            // Unknown and does not count.
            return !base.DeviceSettingsList.Any(x => x.ModuleID.ToEnum(ModuleID.Unknown) == ModuleID.SAMPLER);
        }

        protected override bool OnCanEditDeviceNameOnModulePage(string moduleID)
        {
            // Only SYSCON is locked. Unknown or unparseable IDs stay editable.
            return !(moduleID.ToEnum(ModuleID.Unknown) == ModuleID.SYSCON);
        }
        
        protected override int [] OnGetUnitOrderList(string [] autoConfigIDList)
        {
            var moduleIDList = autoConfigIDList.Select(x => PackageDefinisionHelper.ToModuleIDFromAutoConfigID(PACKAGE_KEY, x)).ToArray();
 
           var result = new int [autoConfigIDList.Length];
            // Each counter holds the next order to hand out, starting at 1. All pump kinds share
            // the "Pump" counter.
            var indexmap = new Dictionary<string, int>()
			{ 
				{ "Pump",  1 }, 
				{ ModuleID.OVEN.ToString(),  1 }, 
				{ ModuleID.UVD.ToString(),  1 }, 
				{ ModuleID.FLD.ToString(),  1 }, 
				{ ModuleID.RID.ToString(),  1 } 
			};
            string [] transportIDList = new string [] { ModuleID.ISO.ToString(),ModuleID.BGE.ToString(),ModuleID.TGE.ToString(),ModuleID.LPGE.ToString(),ModuleID.BINPUMP.ToString() }; 
    
            for (int i=0; i<autoConfigIDList.Length; i++)
            {
                var key = moduleIDList[i];

                // Example: the module IDs ISO, UVD, BGE, UVD, SAMPLER give 1, 1, 2, 2, 1, because
                // ISO and BGE both draw from the pump counter.
                if (transportIDList.Contains(key))
                {
                    result[i] = indexmap["Pump"];
                    indexmap["Pump"]++;
                }
                else if (indexmap.ContainsKey(key))
                {
                    result[i] = indexmap[key];
                    indexmap[key]++;
                }
                else
                {
                    // A module with no counter, such as SAMPLER or PDA, always gets 1, even when
                    // there are several of them.
                    result[i] = 1;
                }
            }
            return result;
        }
    }
}
