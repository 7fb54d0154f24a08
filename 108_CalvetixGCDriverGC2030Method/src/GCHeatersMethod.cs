/*
 * Holds the heater part of a GC method: one temperature entry per heater port (two injectors, two
 * detectors, AUX3 to AUX5 and the satellite oven) and a multi-row temperature program for the
 * satellite oven. The constructor stores the heater, ECD and CRG settings before Initialize builds
 * the entries, because the per-heater range and enable state are computed from them. SendBy writes
 * the available entries and the oven program to the device heaters reached through the controller
 * object. UpdateBy reads them back into the same entries and rebuilds the program rows from the
 * device.
 */
using System;
using System.Linq.Expressions;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver;
using Calvetix.GCDriver.Unit;
using GC2Config = Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;


namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// GC Unit MethodData-Heater.
    /// </summary>
    public class GCHeatersMethod : StructDataBase<GCHeatersMethod>
    {
        /// <summary>
        /// Row count of the satellite oven program: row 0 carries only the initial hold time, so
        /// SendBy and UpdateBy exchange rows 1 to 7 as rate, temperature and hold time.
        /// </summary>
        public static readonly int HEATERTEMP_PGM_MAXROW = 8;
        public static readonly string DATA_ID = "HeaterssMethod";

        private GC2Config.GCHeaterModules _heatersConfig = null;
        private ECDMaxTempSetting _ecdMaxTemp = ECDMaxTempSetting.Normal;
        private GC2Config.GCCRG _crgConfig = null;
        
        public DoubleData Inj1Temp { get; private set; }
        public DoubleData Det1Temp { get; private set; }
        public DoubleData Inj2Temp { get; private set; }
        public DoubleData Det2Temp { get; private set; }
        public DoubleData AUX3Temp { get; private set; }
        public DoubleData AUX4Temp { get; private set; }
        public DoubleData AUX5Temp { get; private set; }
        public DoubleData SATTemp { get; private set; }

        public HeaterTempProgram HeaterTempProgram { get; private set; }



        /// <summary>
        /// The three fields must be set before Initialize, since CreateEntry, GetMaxTemp and
        /// GetMinTemp read them; a null crgConfig would throw in GetMinTemp for a PTV or OCI heater
        /// on INJ2.
        /// </summary>
        public GCHeatersMethod(GC2Config.GCHeaterModules heatersConfig, ECDMaxTempSetting ecdMaxTemp, GC2Config.GCCRG crgConfig )
            : base(DATA_ID, MethodResource.HeatersMethod, heatersConfig.ExistHeater(), false)
        {
            _ecdMaxTemp = ecdMaxTemp;
            _heatersConfig = heatersConfig;
            _crgConfig = crgConfig;
            Initialize();
        }

        /// <summary>
        /// The changed copy gets the same three settings, so its entries get the same limits and
        /// enable states as this instance.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, _heatersConfig, _ecdMaxTemp, _crgConfig);
        }

        private void Initialize()
        {
            var name = new PropertyNameGetter();
            // Every entry shares the Celsius unit string.
            var unit = new UnitStrings().Get(UnitStrings.Eid.Unit_Celsius);

            // Each id comes from the property expression, and each range and enable state comes
            // from the heater module config for that port.
            Inj1Temp = CreateEntry(name.GetName(() => Inj1Temp), _heatersConfig.HeaterINJ1, unit);
            Det1Temp = CreateEntry(name.GetName(() => Det1Temp), _heatersConfig.HeaterDet1, unit);
            Inj2Temp = CreateEntry(name.GetName(() => Inj2Temp), _heatersConfig.HeaterINJ2, unit);
            Det2Temp = CreateEntry(name.GetName(() => Det2Temp), _heatersConfig.HeaterDet2, unit);
            AUX3Temp = CreateEntry(name.GetName(() => AUX3Temp), _heatersConfig.HeaterAUX3, unit);
            AUX4Temp = CreateEntry(name.GetName(() => AUX4Temp), _heatersConfig.HeaterAUX4, unit);
            AUX5Temp = CreateEntry(name.GetName(() => AUX5Temp), _heatersConfig.HeaterAUX5, unit);
            SATTemp = CreateEntry(name.GetName(() => SATTemp), _heatersConfig.HeaterSAT, unit);


            // Same four-part test that CreateEntry applies to SATTemp, so the oven program is
            // enabled exactly when the SATTemp entry is.
            bool enable = IsAvailable() && _heatersConfig.HeaterSAT.IsAvailableModule() && _heatersConfig.HeaterSAT.IsUsing() && _heatersConfig.HeaterSAT.Purpose.GetEnumValue() == HeaterUseType.AddHeater;
            this.HeaterTempProgram = new HeaterTempProgram(enable, SATTemp);
        }

        /// <summary>
        /// Builds one setpoint with default 25.0, increment 0.1 and range from the heater's type
        /// and port. It is enabled only if the method is available and the module is available, in
        /// use and has purpose AddHeater. Read-only state follows the method.
        /// </summary>
        private DoubleData CreateEntry(string id, GC2Config.HeaterModuleConfig heaterConfig, string unit)
        {
            double max = GetMaxTemp(heaterConfig);
            double min = GetMinTemp(heaterConfig);
            string name = string.Format(MethodResource.HeaterTempFormat, heaterConfig.Name.GetStringValue());
            bool enable = IsAvailable() && heaterConfig.IsAvailableModule() && heaterConfig.IsUsing() && heaterConfig.Purpose.GetEnumValue() == HeaterUseType.AddHeater;

            return new DoubleData(id, name, 25.0, unit, min, max, 0.1, enable, IsReadonly());
        }

        /// <summary>
        /// Upper limit by heater type: FID 420; TCD, PFPD, PECD, FPDplus and BID 350; SCD,
        /// Methanizer, ECD90 and FTD 400. ECD gives 350 for Normal and 400 for High. Other types
        /// fall to the port check, where PTV or OCI on INJ2 gives 510, so PTV on INJ1 gets 450.
        /// </summary>
        private Double GetMaxTemp(GC2Config.HeaterModuleConfig heaterConfig)
        {
            HeaterType heaterType = heaterConfig.UnitType.GetEnumValue();
            switch (heaterType)
            {
                case HeaterType.FID: return 420;
                case HeaterType.TCD:
                case HeaterType.PFPD:
                case HeaterType.PECD:
                case HeaterType.FPDplus:
                case HeaterType.BID: return 350;
                case HeaterType.SCD:
                case HeaterType.Methanizer:
                case HeaterType.ECD90:
                case HeaterType.FTD: return 400;
                case HeaterType.ECD:
                    if (_ecdMaxTemp == ECDMaxTempSetting.Normal) return 350;
                    if (_ecdMaxTemp == ECDMaxTempSetting.High) return 400;
                    // An ECD setting other than Normal or High leaves the switch here; ECD is not
                    // PTV or OCI, so it ends at 450.
                    break;
            }
            if (heaterConfig.Port.GetEnumValue() == HeaterPort.INJ2)
            {
                switch (heaterType)
                {
                    case HeaterType.PTV:
                    case HeaterType.OCI:
                        return 510;
                }
            }
            return 450;
        }

        private double GetMinTemp(GC2Config.HeaterModuleConfig heaterConfig)
        {
            HeaterType heaterType = heaterConfig.UnitType.GetEnumValue();
            // Lower limit is 0 except for a PTV or OCI heater on INJ2 with EnableInj2CRG set,
            // which gives -99; the same heater without CRG gets 0.
            if (heaterConfig.Port.GetEnumValue() == HeaterPort.INJ2)
            {
                switch (heaterType)
                {
                    case HeaterType.PTV:
                    case HeaterType.OCI:
                        //CRGは仕様の為Temp下限を反映させる
                        if (_crgConfig.EnableInj2CRG.GetBoolValue())
                        {
                            return -99;
                        }
                        return 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Each heater is written only when the controller returns a heater for its port and the
        /// entry is available; doubles go to the device as floats.
        /// </summary>
        internal void SendBy(CBMObjZ gczCtrl)
        {
            DoubleFloatConverter converter = new DoubleFloatConverter();
            var inj1 = gczCtrl.GetIGCHeater(HeaterPort.INJ1);
            if (inj1 != null && Inj1Temp.IsAvailable()) inj1.SetTemperature(converter.ToFloat(Inj1Temp.GetDoubleValue()));
            var inj2 = gczCtrl.GetIGCHeater(HeaterPort.INJ2);
            if (inj2 != null && Inj2Temp.IsAvailable()) inj2.SetTemperature(converter.ToFloat(Inj2Temp.GetDoubleValue()));
            var det1 = gczCtrl.GetIGCHeater(HeaterPort.DET1);
            if (det1 != null && Det1Temp.IsAvailable()) det1.SetTemperature(converter.ToFloat(Det1Temp.GetDoubleValue()));
            var det2 = gczCtrl.GetIGCHeater(HeaterPort.DET2);
            if (det2 != null && Det2Temp.IsAvailable()) det2.SetTemperature(converter.ToFloat(Det2Temp.GetDoubleValue()));
            var aux3 = gczCtrl.GetIGCHeater(HeaterPort.AUX3);
            if (aux3 != null && AUX3Temp.IsAvailable()) aux3.SetTemperature(converter.ToFloat(AUX3Temp.GetDoubleValue()));
            var aux4 = gczCtrl.GetIGCHeater(HeaterPort.AUX4);
            if (aux4 != null && AUX4Temp.IsAvailable()) aux4.SetTemperature(converter.ToFloat(AUX4Temp.GetDoubleValue()));
            var aux5 = gczCtrl.GetIGCHeater(HeaterPort.AUX5);
            if (aux5 != null && AUX5Temp.IsAvailable()) aux5.SetTemperature(converter.ToFloat(AUX5Temp.GetDoubleValue()));
            // The oven program is sent only inside this block, so it needs both an oven heater on
            // the device and an available SATTemp.
            var sat = gczCtrl.GetIGCHeater(HeaterPort.SatelliteOven);
            if (sat != null && SATTemp.IsAvailable())
            {
                sat.SetTemperature(converter.ToFloat(SATTemp.GetDoubleValue()));
                if (this.HeaterTempProgram.IsAvailable())
                {
                    // Row 0 contributes only its hold time, as the program's initial hold time.
                    TempProgramElement initElem = this.HeaterTempProgram.Elements.GetElement(0);
                    if (initElem != null) sat.SetTemperatureProgramInitHoldTime(converter.ToFloat(initElem.HoldTime.GetDoubleValue()));

                    // Rows are sent in order until the first missing row, which goes out as rate
                    // 0, temperature 0 and hold time 0 before the loop stops. With rows 1 and 2
                    // present, row 3 is sent as zeros and rows 4 to 7 are not sent.
                    for (int n = 1; n < GCHeatersMethod.HEATERTEMP_PGM_MAXROW; ++n)
                    {
                        TempProgramElement elem = this.HeaterTempProgram.Elements.GetElement(n);
                        if (elem == null)
                        {
                            sat.SetTemperatureProgram((short)n, 0, 0, 0);
                            break;
                        }
                        sat.SetTemperatureProgram((short)n, converter.ToFloat(elem.Rate.GetDoubleValue()), converter.ToFloat(elem.Temp.GetDoubleValue()), converter.ToFloat(elem.HoldTime.GetDoubleValue()));
                    }
                }
            }
        }

        /// <summary>
        /// Reverse of SendBy with the same per-port checks; device floats are widened to doubles
        /// and written to the entries.
        /// </summary>
        internal void UpdateBy(CBMObjZ gczCtrl)
        {
            DoubleFloatConverter converter = new DoubleFloatConverter();
            var inj1 = gczCtrl.GetIGCHeater(HeaterPort.INJ1);
            if (inj1 != null && Inj1Temp.IsAvailable()) Inj1Temp.UpdateByDoubleValue(converter.ToDouble(inj1.GetTemperature()));
            var inj2 = gczCtrl.GetIGCHeater(HeaterPort.INJ2);
            if (inj2 != null && Inj2Temp.IsAvailable()) Inj2Temp.UpdateByDoubleValue(converter.ToDouble(inj2.GetTemperature()));
            var det1 = gczCtrl.GetIGCHeater(HeaterPort.DET1);
            if (det1 != null && Det1Temp.IsAvailable()) Det1Temp.UpdateByDoubleValue(converter.ToDouble(det1.GetTemperature()));
            var det2 = gczCtrl.GetIGCHeater(HeaterPort.DET2);
            if (det2 != null && Det2Temp.IsAvailable()) Det2Temp.UpdateByDoubleValue(converter.ToDouble(det2.GetTemperature()));
            var aux3 = gczCtrl.GetIGCHeater(HeaterPort.AUX3);
            if (aux3 != null && AUX3Temp.IsAvailable()) AUX3Temp.UpdateByDoubleValue(converter.ToDouble(aux3.GetTemperature()));
            var aux4 = gczCtrl.GetIGCHeater(HeaterPort.AUX4);
            if (aux4 != null && AUX4Temp.IsAvailable()) AUX4Temp.UpdateByDoubleValue(converter.ToDouble(aux4.GetTemperature()));
            var aux5 = gczCtrl.GetIGCHeater(HeaterPort.AUX5);
            if (aux5 != null && AUX5Temp.IsAvailable()) AUX5Temp.UpdateByDoubleValue(converter.ToDouble(aux5.GetTemperature()));
            var sat = gczCtrl.GetIGCHeater(HeaterPort.SatelliteOven);
            if (sat != null && SATTemp.IsAvailable()) 
            {
                SATTemp.UpdateByDoubleValue(converter.ToDouble(sat.GetTemperature()));
                if (this.HeaterTempProgram.IsAvailable())
                {
                    // The rows are cleared before the loop below appends the device rows with Add.
                    this.HeaterTempProgram.Elements.ClearRemain1st();
                    float initHoldTime = sat.GetTemperatureProgramInitHoldTime();
                    this.HeaterTempProgram.Elements.UpdateInitialHoldTime(initHoldTime);

                    for (int n = 1; n < GCHeatersMethod.HEATERTEMP_PGM_MAXROW; ++n)
                    {
                        float rate;
                        float temp;
                        float holdTime;
                        sat.GetTemperatureProgram((Int16)n, out rate, out temp, out holdTime);
                        // A rate within plus or minus FLOAT_EPSILON is read as the end of the
                        // program. The return leaves the whole method, which only skips the
                        // remaining rows because the oven is handled last. If rows 1 and 2 have
                        // nonzero rates and row 3 has rate 0, two rows are added.
                        if ((DecimalPlacesService.FLOAT_EPSILON * -1) < rate && rate < DecimalPlacesService.FLOAT_EPSILON) return;
                        IIDData tempPgm = this.HeaterTempProgram.Elements.CreateNewRow(rate, temp, holdTime);
                        // A null from CreateNewRow skips that row, but the loop goes on to the
                        // next one.
                        if (tempPgm != null) this.HeaterTempProgram.Elements.Add(tempPgm);
                    }
                }
            }
        }
    }
}
