/*
 * Holds the oven status values under the ID "Oven": the measured temperature, the temperature
 * setpoint, a temperature-ready flag and CRGOvenUsedTime. These values are kept as typed data
 * entries and refreshed from a device controller. The constructor stores the config before calling
 * Initialize, because Initialize reads it to decide the trailing flag of the used-time entry.
 * CreateChanged passes the same config along with the new value. UpdateBy reads the controller's
 * oven interface and writes all four entries, or none when that interface is absent.
 */
using System;
using System.Linq.Expressions;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.Unit;

using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;

namespace Calvetix.GCDriver.GC2030Status
{
    public class GCOvenStatus : Calvetix.GCGenericData.StructDataBase<GCOvenStatus>
    {
        /// <summary>
        /// May be null, in which case the used-time entry is created with false in the slot where
        /// the other entries pass true.
        /// </summary>
        private GCCRG _crgConfig;
        public static readonly string DATA_ID = "Oven";

        public DoubleData Temp { get; set; }
        public DoubleData TempSet { get; set; }
        public BoolData TempReady { get; set; }
        public DoubleData CRGOvenUsedTime { get; set; }

        public GCOvenStatus( GCCRG crgConfig )
            : base( DATA_ID, StatusResource.OvenStatus, true, true )
        {
            // Must be assigned before Initialize runs, since Initialize reads it.
            _crgConfig = crgConfig;
            Initialize();
        }

        #region 초기화
        private void Initialize()
        {
            var keyCreator = new EntryIDCreator( GetID() );
            UnitStrings units = new UnitStrings();

            // The decimal range converted to double gives the entries bounds far wider than any
            // reading.
            var min = Convert.ToDouble( decimal.MinValue );
            var max = Convert.ToDouble( decimal.MaxValue );

            Temp = new DoubleData( keyCreator.Create( () => Temp ),
                StatusResource.ColumnTemp, 25, units.Get( UnitStrings.Eid.Unit_Celsius ), min, max, 0.1, true, true );

            TempSet = new DoubleData( keyCreator.Create( () => TempSet ),
                StatusResource.ColumnTempSet, 25, units.Get( UnitStrings.Eid.Unit_Celsius ), min, max, 0.1, true, true );

            TempReady = new BoolData( keyCreator.Create( () => TempReady ),
                StatusResource.ColumnTempReady, false, true, true );

            // A null config counts as false rather than throwing.
            bool isCRGOvenEnabled = (_crgConfig != null) ? _crgConfig.EnableOvenCRG.GetBoolValue() : false;
            CRGOvenUsedTime = new DoubleData( keyCreator.Create( () => CRGOvenUsedTime ),
                StatusResource.OvenCRGUsedTime, 0, units.Get( UnitStrings.Eid.Unit_s ), min, max, 0.01, isCRGOvenEnabled, true );
        }

        public override Calvetix.GCKeyValueMetaData.IIDData CreateChanged( IValueAbstruct value )
        {
            // Hands the stored config along with the value.
            return this.CreateChangedWithParams( value, _crgConfig );
        }
        #endregion


        internal void UpdateBy( CBMObjZ gczCtrl )
        {
            var p = new DoubleFloatConverter();

            IGCZInstrumentColumnOven ovenCtrl = gczCtrl.GetIGCColumnOven();
            // Without an oven interface the method returns early, and every entry keeps its
            // previous value.
            if( ovenCtrl == null )
            {
                return;
            }

            Temp.UpdateByDoubleValue( p.ToDouble( ovenCtrl.MonitTemperarture() ) );
            TempSet.UpdateByDoubleValue( p.ToDouble( ovenCtrl.GetTemperature() ) );
            TempReady.UpdateByBoolValue( ovenCtrl.IsReadyTemperature() );
            // The time is cast to float so it goes through the same float-to-double converter as
            // the temperatures.
            CRGOvenUsedTime.UpdateByDoubleValue( p.ToDouble( (float)ovenCtrl.MonitCRGCoolantTime() ) );
        }
    }
}
