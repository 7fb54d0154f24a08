/*
 * Holds a GC2030's heater configuration as a structured data set of HeaterModuleConfig members,
 * each bound to one HeaterPort, and converts it to and from instrument data. UpdateBy and
 * UpdateLineInfo pull values in from a GCZConfig and a GCZLineInfo. CreateNCBMLineInfo and
 * CreateNCBMData build the outgoing forms. The line info packs port and unit type into one uint
 * per used heater, and UpdateLineInfo reads the port back from the low 16 bits of such a value.
 * The methods reach the heaters through GetMembers or OfType rather than through the properties,
 * and match them by their port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCInformation;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCDriver.GC2030Config
{
    public class GCHeaterModules : StructDataBase<GCHeaterModules>
        , IModulesConfig
    {
        public static readonly string DATA_ID = @"Heaters";

        public HeaterModuleConfig HeaterINJ1 { get; private set; }
        public HeaterModuleConfig HeaterDet1 { get; private set; }
        public HeaterModuleConfig HeaterINJ2 { get; private set; }
        public HeaterModuleConfig HeaterDet2 { get; private set; }
        public HeaterModuleConfig HeaterAUX3 { get; private set; }
        public HeaterModuleConfig HeaterAUX4 { get; private set; }
        public HeaterModuleConfig HeaterAUX5 { get; private set; }
        public HeaterModuleConfig HeaterSAT { get; private set; }

        /// <summary>
        /// Each member gets its property name as its ID through PropertyNameGetter, along with the
        /// base's IsAvailable() result and the shared read-only flag. The port given last is the
        /// key that every other method uses to match heaters.
        /// </summary>
        public GCHeaterModules( bool isReadOnly )
            : base( DATA_ID, ConfigResource.HeaterModules, true, isReadOnly )
        {
            PropertyNameGetter nameGetter = new PropertyNameGetter();
            HeaterINJ1 = new HeaterModuleConfig(
                nameGetter.GetName<HeaterModuleConfig>( () => HeaterINJ1 ),
                ConfigResource.HeaterInj1,
                IsAvailable(),
                isReadOnly,
                HeaterPort.INJ1 );
            HeaterDet1 = new HeaterModuleConfig(
                nameGetter.GetName<HeaterModuleConfig>( () => HeaterDet1 ),
                ConfigResource.HeaterDet1,
                IsAvailable(),
                isReadOnly,
                HeaterPort.DET1 );
            HeaterINJ2 = new HeaterModuleConfig(
                nameGetter.GetName<HeaterModuleConfig>( () => HeaterINJ2 ),
                ConfigResource.HeaterInj2,
                IsAvailable(),
                isReadOnly,
                HeaterPort.INJ2 );
            HeaterDet2 = new HeaterModuleConfig(
              nameGetter.GetName<HeaterModuleConfig>( () => HeaterDet2 ),
              ConfigResource.HeaterDet2,
              IsAvailable(),
              isReadOnly,
              HeaterPort.DET2 );
            HeaterAUX3 = new HeaterModuleConfig(
                nameGetter.GetName<HeaterModuleConfig>( () => HeaterAUX3 ),
                ConfigResource.HeaterAUX3,
                IsAvailable(),
                isReadOnly,
                HeaterPort.AUX3 );
            HeaterAUX4 = new HeaterModuleConfig(
               nameGetter.GetName<HeaterModuleConfig>( () => HeaterAUX4 ),
               ConfigResource.HeaterAUX4,
               IsAvailable(),
               isReadOnly,
               HeaterPort.AUX4 );
            HeaterAUX5 = new HeaterModuleConfig(
             nameGetter.GetName<HeaterModuleConfig>( () => HeaterAUX5 ),
             ConfigResource.HeaterDet2,
             IsAvailable(),
             isReadOnly,
             HeaterPort.AUX5 );
            HeaterSAT = new HeaterModuleConfig(
               nameGetter.GetName<HeaterModuleConfig>(() => HeaterSAT),
               ConfigResource.HeaterSAT,
               IsAvailable(),
               isReadOnly,
               HeaterPort.SatelliteOven );
        }

        public override IIDData CreateChanged( IValueAbstruct value )
        {
            // Passes the current read-only state on to the base, so the changed copy keeps it.
            return base.CreateChangedWithParams(value , this.IsReadonly());
        }

        internal void UpdateBy(GCZConfig ncbm3Config)
        {
            List<HeaterModuleConfig> myHeaters = this.OfType<HeaterModuleConfig>().ToList();
            foreach (HeaterModuleConfig heater in myHeaters)
            {
                HeaterPort port = heater.Port.GetEnumValue();
                GCZHeaterConfig ncbm3Heater;
                // GetHeater fills ncbm3Heater through an out parameter. A result whose Port is
                // None is treated as no data for that port, and the local heater is left
                // unchanged.
                ncbm3Config.GetHeater(port, out ncbm3Heater);
                if (ncbm3Heater.Port != HeaterPort.None)
                {
                    heater.UpdateBy(ncbm3Heater);
                }
            }
        }

        public bool ExistHeater()
        {
            // A heater counts only if both its port and its unit type are set; GetAvailableHeaters
            // applies the same test.
            return GetMembers<HeaterModuleConfig>().Exists( one => one.Port.GetEnumValue() != HeaterPort.None && one.UnitType.GetEnumValue() != HeaterType.None);
        }

        public void UpdateLineInfo( GCZLineInfo lineInfo )
        {
            // Every heater is cleared first, so any port not listed in AddHeater ends up unused.
            GetMembers<HeaterModuleConfig>().ForEach( one => one.Use.UpdateByBoolValue( false ) );
            
            foreach ( UInt32 bind in lineInfo.AddHeater )
            {
                try
                {
                    // The low 16 bits hold the port, matching the packing in CreateNCBMLineInfo;
                    // the unit type in the high bits is ignored here. An entry whose port matches
                    // no member is skipped.
                    HeaterPort portNo = (HeaterPort)( bind & 0xFFFF );

                    HeaterModuleConfig config = GetMembers<HeaterModuleConfig>()
                        .FirstOrDefault( one => one.Port.GetEnumValue() == portNo );

                    if ( config == null )
                    {
                        continue;
                    }

                    config.Use.UpdateByBoolValue( true );
                }
                catch {
                }
            }
        }

        public List<HeaterModuleConfig> GetAvailableHeaters()
        {
            return GetMembers<HeaterModuleConfig>().FindAll( one => one.Port.GetEnumValue() != HeaterPort.None && one.UnitType.GetEnumValue() != HeaterType.None );
        }

        internal void UpdateMetaData()
        {
            GetMembers<HeaterModuleConfig>().ForEach(one => one.UpdateMetaData());
        }

        public uint[] CreateNCBMLineInfo()
        {
            List<HeaterModuleConfig> list = GetMembers<HeaterModuleConfig>();

            List<HeaterModuleConfig> enableModules = new List<HeaterModuleConfig>();

            foreach ( HeaterModuleConfig one in list )
            {
                if ( one.Use.GetBoolValue() )
                {
                    enableModules.Add( one );
                }
            }

            // Sorting by numeric port value makes the slot order independent of the order in which
            // members are stored.
            enableModules.Sort( ( x, y ) => ( int )( x.Port.GetEnumValue() ) - ( int )( y.Port.GetEnumValue() ) );

            // There are eight fixed slots, and any slot beyond the number of used heaters stays 0.
            // A ninth used heater would index past the end and throw.
            uint[] bind = new uint[8];

            for (int i = 0; i < enableModules.Count; i++)
            {
                HeaterPort port = enableModules[i].Port.GetEnumValue();
                HeaterType unit = enableModules[i].UnitType.GetEnumValue();

                // The port goes in the low 16 bits and the unit type is shifted into the high 16
                // bits; for example, port value 3 with unit value 2 gives 0x00020003.
                bind[i] = (uint)port | (uint)unit << 16;
            }
            return bind;
        }

        public Dictionary<HeaterPort, GCZHeaterConfig> CreateNCBMData()
        {
            Dictionary<HeaterPort, GCZHeaterConfig> list = new Dictionary<HeaterPort, GCZHeaterConfig>();
            
            List<HeaterModuleConfig> modules = GetMembers<HeaterModuleConfig>();
            
            foreach ( HeaterModuleConfig one in modules)
            {
                // Dictionary.Add throws ArgumentException on a repeated key, so each member must
                // carry a distinct port, and this includes None.
                list.Add( one.Port.GetEnumValue(), one.CreateNCBMData() );
            }
            
            return list;
        }

        public ExtSysCheckReportUnifiedModuleInfo CreateModuleInfo()
        {
            List<ExtSysCheckReportModuleInfo> list = new List<ExtSysCheckReportModuleInfo>();
            foreach (HeaterModuleConfig one in this.OfType<HeaterModuleConfig>())
            {
                // Only available heaters whose purpose is AddHeater appear in the report.
                if (one.IsAvailableModule() == true
                    && one.Purpose.GetEnumValue() == HeaterUseType.AddHeater)
                {
                    list.Add(one.CreateModuleInfo());
                }
            }

            // Returns null rather than an empty group when no heater qualifies, so callers must
            // check for null.
            if (list.Count <= 0)
            {
                return null;
            }

            return new ExtSysCheckReportUnifiedModuleInfo("Heater", list);
        }

        public List<HeaterModuleConfig> GetHeaters()
        {
            return this.OfType<HeaterModuleConfig>().ToList();
        }
    }
}
