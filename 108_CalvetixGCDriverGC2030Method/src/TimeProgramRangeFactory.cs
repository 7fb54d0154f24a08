/*
 * Builds the list of time-program targets a GC method can address, as device and code pairs, from
 * the module and relay configuration. Create appends entries in a fixed order: the GC event, relay
 * channels chosen by GetRelayRange, then temperature or control entries for each detector,
 * injector and additional heater in use, and finally GC Start and Stop. The three Get...Device
 * helpers map configured ports to time-program devices and return null for ports with no target,
 * which makes Create skip that module. The prerun flag given at construction decides whether cold
 * injectors and the satellite oven heater get entries.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.GC2Def;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030Method
{
    public class TimeProgramRangeFactory
    {
        /// <summary>
        /// Source of the detector, injector and heater modules that Create walks.
        /// </summary>
        GCModules _modules;
        RelaysConfig _relayConfig;
        /// <summary>
        /// True when building the range for prerun mode; only then are OCI/PTV injector
        /// temperatures and the satellite oven heater listed.
        /// </summary>
        bool _isPrerun;

        public TimeProgramRangeFactory(GCModules modules, RelaysConfig relayConfig, bool isPrerun)
        {
            _modules = modules;
            _relayConfig = relayConfig;
            _isPrerun = isPrerun;
        }

        /// <summary>
        /// Picks relay channels by relay board option. PRGAB is checked first and wins when both
        /// options are enabled, giving Relay1–16 plus 91 and 92 (18 codes). PRGAC gives Relay1–8
        /// plus 91–94 (12 codes). With neither option, only Relay91 and Relay92 remain.
        /// </summary>
        private List<WSTimeProgramCode> GetRelayRange()
        {
            if (_relayConfig.EnablePRGAB.GetBoolValue())
            {
                return new List<WSTimeProgramCode>
                {
                    WSTimeProgramCode.Relay1,
                    WSTimeProgramCode.Relay2,
                    WSTimeProgramCode.Relay3,
                    WSTimeProgramCode.Relay4,
                    WSTimeProgramCode.Relay5,
                    WSTimeProgramCode.Relay6,
                    WSTimeProgramCode.Relay7,
                    WSTimeProgramCode.Relay8,
                    WSTimeProgramCode.Relay9,
                    WSTimeProgramCode.Relay10,
                    WSTimeProgramCode.Relay11,
                    WSTimeProgramCode.Relay12,
                    WSTimeProgramCode.Relay13,
                    WSTimeProgramCode.Relay14,
                    WSTimeProgramCode.Relay15,
                    WSTimeProgramCode.Relay16,
                    WSTimeProgramCode.Relay91,
                    WSTimeProgramCode.Relay92,
                };
            }
            if (_relayConfig.EnablePRGAC.GetBoolValue())
            {
                return new List<WSTimeProgramCode>
                {
                    WSTimeProgramCode.Relay1,
                    WSTimeProgramCode.Relay2,
                    WSTimeProgramCode.Relay3,
                    WSTimeProgramCode.Relay4,
                    WSTimeProgramCode.Relay5,
                    WSTimeProgramCode.Relay6,
                    WSTimeProgramCode.Relay7,
                    WSTimeProgramCode.Relay8,
                    WSTimeProgramCode.Relay91,
                    WSTimeProgramCode.Relay92,
                    WSTimeProgramCode.Relay93,
                    WSTimeProgramCode.Relay94
                };
            }

            return new List<WSTimeProgramCode>
            {
                WSTimeProgramCode.Relay91,
                WSTimeProgramCode.Relay92
            };
        }

        /// <summary>
        /// タイムプログラムに対する値の範囲情報
        /// </summary>
        public TimeProgramRange Create()
        {
            // Entries keep their insertion order, so the order of the steps below is the order of
            // the resulting range.
            var timeProgramRange = new List<TimeProgramNamedString>();
            var enumProvider = new GCZEnumResourceProvider();

            // The GC's localized name is fetched once and reused for the Event, Start and Stop
            // entries.
            string chromName = enumProvider.Get(ETimeProgramDevice.GC);
            timeProgramRange.Add(new TimeProgramNamedString(ETimeProgramDevice.GC, chromName, WSTimeProgramCode.Event));

            string relayName = enumProvider.Get(ETimeProgramDevice.Relay);
            // All relay entries share the Relay device and its localized name; only the code
            // differs.
            var relayRange = GetRelayRange();
            foreach (var item in relayRange)
            {
                timeProgramRange.Add(new TimeProgramNamedString(ETimeProgramDevice.Relay, relayName, item));
            }

            // Det
            foreach (var moduleConfig in _modules.GCDets.GetAvailableDets().FindAll(one => one.IsUsing()))
            {
                // Only in-use detectors reach this point; a port other than Det1–Det4 maps to null
                // and the whole detector is skipped.
                var device = GetDetDevice(moduleConfig.Port.GetEnumValue());
                if (!device.HasValue)
                {
                    continue;
                }

                // Heaterが使用なしなら global ヒータは追加しない.
                if (moduleConfig.Heater.UnitType.GetEnumValue() != HeaterType.None)
                {
                    // Detector entries carry the unit type's enum name and the module's own name,
                    // and one detector can add up to four entries. For example, a Det2 detector
                    // with a heater and a pre-heater but no current controller or polarity adds
                    // DetTemperature and DetPreTemperature, both for device Det2.
                    timeProgramRange.Add(new TimeProgramNamedString(device.Value,
                        moduleConfig.UnitType.GetEnumValue().ToString(),
                        moduleConfig.Name.GetStringValue(),
                        WSTimeProgramCode.DetTemperature));
                }
                                
                if (moduleConfig.HasPreHeater())
                {
                    timeProgramRange.Add(new TimeProgramNamedString(device.Value,
                        moduleConfig.UnitType.GetEnumValue().ToString(),
                        moduleConfig.Name.GetStringValue(),
                        WSTimeProgramCode.DetPreTemperature));
                }

                if (moduleConfig.HasCurrentController())
                {
                    timeProgramRange.Add(new TimeProgramNamedString(device.Value,
                        moduleConfig.UnitType.GetEnumValue().ToString(),
                        moduleConfig.Name.GetStringValue(),
                        WSTimeProgramCode.DetCurrent));
                }

                if (moduleConfig.HasCurrentPolarity())
                {
                    timeProgramRange.Add(new TimeProgramNamedString(device.Value,
                        moduleConfig.UnitType.GetEnumValue().ToString(),
                        moduleConfig.Name.GetStringValue(),
                        WSTimeProgramCode.DetPolarity));
                }
            }

            // Inj
            foreach (var moduleConfig in _modules.GCInjs.GetAvailableInjs().FindAll(one => one.IsUsing()))
            {
                // Injectors on ports other than Inj1–Inj4 are skipped.
                var device = GetInjDevice(moduleConfig.InjPortNo.GetEnumValue());
                if (!device.HasValue)
                {
                    continue;
                }
                // Starts true and is cleared when the injector has no heater, or when it is an OCI
                // or PTV outside prerun. A PTV with a heater therefore gets an InjTemperature
                // entry only when the factory was built with isPrerun true, while other heated
                // injector types get one in either mode.
                var append = true;
                if (moduleConfig.Heater.UnitType.GetEnumValue() == HeaterType.None)
                {
                    // ヒータ「なし」の設定なら使用しない
                    append = false;
                }
                else
                {
                    switch (moduleConfig.UnitType.GetEnumValue())
                    {
                        case Inj_ID.OCI:
                        case Inj_ID.PTV:
                            // cold injector の場合,プレランモードの場合...preheaterが棚る.
                            if (!_isPrerun)
                            {
                                append = false;
                            }
                            break;
                    }
                }

                if (append)
                {
                    timeProgramRange.Add(new TimeProgramNamedString(device.Value,
                        moduleConfig.UnitType.GetEnumValue().ToString(),
                        moduleConfig.Name.GetStringValue(),
                        WSTimeProgramCode.InjTemperature));
                }
            }

            // Only in-use heaters are considered; of these, only the AddHeater purpose on a port
            // that GetHeaterDevice can map is listed.
            var heaterConfigList = _modules.GCHeaters.GetAvailableHeaters().FindAll(one => one.IsUsing());

            // HSが使用中 かつ 用途が Global ならば, フレームセットに含めるか
            foreach (var heaterConfig in heaterConfigList)
            {
                if (heaterConfig.Purpose.GetEnumValue() != HeaterUseType.AddHeater)
                {
                    continue;
                }

                var device = GetHeaterDevice(heaterConfig.Port.GetEnumValue());
                if (!device.HasValue)
                {
                    continue;
                }

                timeProgramRange.Add(new TimeProgramNamedString(device.Value,
                    heaterConfig.UnitType.GetEnumValue().ToString(),
                    heaterConfig.Name.GetStringValue(),
                    WSTimeProgramCode.AddHeaterTemperature));
            }

            // Additional
            WSTimeProgramCode code = _isPrerun ? WSTimeProgramCode.Start : WSTimeProgramCode.Start;
            // Start and Stop close the list after all device entries, and both address the GC
            // itself.
            timeProgramRange.Add(new TimeProgramNamedString(ETimeProgramDevice.GC, chromName, code));
            timeProgramRange.Add(new TimeProgramNamedString(ETimeProgramDevice.GC, chromName, WSTimeProgramCode.Stop));

            return new TimeProgramRange(timeProgramRange);
        }

        /// <summary>
        /// Maps detector slots Det1–Det4 to their time-program devices; any other value yields
        /// null, so Create drops the module.
        /// </summary>
        private ETimeProgramDevice? GetDetDevice(DetNo detNo)
        {
            if (detNo == DetNo.Det1)
            {
                return ETimeProgramDevice.Det1;
            }
            if (detNo == DetNo.Det2)
            {
                return ETimeProgramDevice.Det2;
            }
            if (detNo == DetNo.Det3)
            {
                return ETimeProgramDevice.Det3;
            }
            if (detNo == DetNo.Det4)
            {
                return ETimeProgramDevice.Det4;
            }
            return null;
        }

        /// <summary>
        /// Maps injector slots Inj1–Inj4 to their devices; any other slot yields null and Create
        /// skips the injector.
        /// </summary>
        private ETimeProgramDevice? GetInjDevice(InjNo injNo)
        {
            if (injNo == InjNo.Inj1)
            {
                return ETimeProgramDevice.Inj1;
            }
            if (injNo == InjNo.Inj2)
            {
                return ETimeProgramDevice.Inj2;
            }
            if (injNo == InjNo.Inj3)
            {
                return ETimeProgramDevice.Inj3;
            }
            if (injNo == InjNo.Inj4)
            {
                return ETimeProgramDevice.Inj4;
            }
            return null;
        }

        /// <summary>
        /// Maps heater ports to heater devices. SatelliteOven maps to HeaterSAT only in prerun mode
        /// and to null otherwise, and any port not listed here also yields null.
        /// </summary>
        private ETimeProgramDevice? GetHeaterDevice(HeaterPort heaterPort)
        {
            if (heaterPort == HeaterPort.INJ1)
            {
                return ETimeProgramDevice.HeaterInj1;
            }
            if (heaterPort == HeaterPort.DET1)
            {
                return ETimeProgramDevice.HeaterDet1;
            }
            if (heaterPort == HeaterPort.INJ2)
            {
                return ETimeProgramDevice.HeaterInj2;
            }
            if (heaterPort == HeaterPort.DET2)
            {
                return ETimeProgramDevice.HeaterDet2;
            }
            if (heaterPort == HeaterPort.AUX3)
            {
                return ETimeProgramDevice.HeaterAUX3;
            }
            if (heaterPort == HeaterPort.AUX4)
            {
                return ETimeProgramDevice.HeaterAUX4;
            }
            if (heaterPort == HeaterPort.AUX5)
            {
                return ETimeProgramDevice.HeaterAUX5;
            }
            if (heaterPort == HeaterPort.SatelliteOven)
            {
                if (_isPrerun)
                {
                    return ETimeProgramDevice.HeaterSAT;
                }

                return null;
            }

            return null;
        }
    }
}
