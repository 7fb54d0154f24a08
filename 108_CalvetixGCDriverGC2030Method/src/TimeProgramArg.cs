/*
 * Holds one numeric argument of a time program step, whose allowed values depend on the command
 * chosen in a related value. GetRelatedIDs names that command, and GetMetaData looks the command
 * up through the time program range to get its code, device and device type. It then builds the
 * matching metadata: a fixed choice list, a min/max range from the temperature and current
 * helpers, or a read-only zero range. Validate checks a value against that metadata, or against
 * the argument's own range of -255 to 510 when no command can be resolved. The helpers fall back
 * to 0 when the device type matches no known enum.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCDriver.GC2030Method
{
	public class TimeProgramArg : DoubleData, IMetaDataDependentValidate, IMetaDataDependentMetaData, IMetaDataDependent
	{
		/// <summary>
		/// Twenty codes that all take a 0/1 argument: Relay1 to Relay16 plus Relay91 to Relay94.
		/// </summary>
		private List<WSTimeProgramCode> relayCodes = new List<WSTimeProgramCode> { WSTimeProgramCode.Relay1, WSTimeProgramCode.Relay2, WSTimeProgramCode.Relay3, WSTimeProgramCode.Relay4, WSTimeProgramCode.Relay5, WSTimeProgramCode.Relay6, WSTimeProgramCode.Relay7, WSTimeProgramCode.Relay8, WSTimeProgramCode.Relay9, WSTimeProgramCode.Relay10, WSTimeProgramCode.Relay11, WSTimeProgramCode.Relay12, WSTimeProgramCode.Relay13, WSTimeProgramCode.Relay14, WSTimeProgramCode.Relay15, WSTimeProgramCode.Relay16, WSTimeProgramCode.Relay91, WSTimeProgramCode.Relay92, WSTimeProgramCode.Relay93, WSTimeProgramCode.Relay94 };

		private TimeProgramRange _range;

		private string _commandDataID = string.Empty;

		private GCModules _modules;

		private GCCRG _crgConfig;

		/// <summary>
		/// When no command is known, the argument's own range of -255 to 510 in steps of 0.1
		/// applies.
		/// </summary>
		public TimeProgramArg(string id, string displayName, bool available, TimeProgramRange range, string commandDataID, GCModules modules, GCCRG crgConfig)
			: base(id, displayName, 0.0, string.Empty, -255.0, 510.0, 0.1, available, isReadonly: false)
		{
			_range = range;
			_commandDataID = commandDataID;
			_modules = modules;
			_crgConfig = crgConfig;
		}

		public override IIDData CreateChanged(IValueAbstruct newValue)
		{
			// Builds a fresh copy with the same ID, name, availability and configuration, then
			// applies newValue to it.
			TimeProgramArg timeProgramArg = new TimeProgramArg(GetID(), GetDisplayName(), IsAvailable(), _range, _commandDataID, _modules, _crgConfig);
			timeProgramArg.Update(newValue);
			return timeProgramArg;
		}

		public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
		{
			IIDMetaData mt = GetMetaData(candidateRelatedValues);
			// With no command metadata, the check falls back to this argument's own -255 to 510
			// range.
			IValidationResult val = ((mt != null) ? mt.Validate(value) : Validate(value));
			if (!val.GetResult())
			{
				// The error text shows the range of whichever metadata was actually checked, so it
				// matches the rule that failed.
				return new ValidationResult(val.GetResult(), string.Format(MethodMessageResource.Error_InvalidValue, (mt ?? this).GetRangeInformation()));
			}
			return val;
		}

		public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
		{
			// The related values are not consulted; enablement follows availability alone.
			return IsAvailable();
		}

		public List<string> GetRelatedIDs()
		{
			return new List<string> { _commandDataID };
		}

		public IIDMetaData GetMetaData(List<IValueAbstruct> candidateRelatedValues)
		{
			// Only a related value whose ID matches the command and which is a string is used;
			// anything else yields null.
			IValueString valueString = candidateRelatedValues.FirstOrDefault((IValueAbstruct one) => one.GetID() == _commandDataID) as IValueString;
			if (valueString == null)
			{
				return null;
			}
			// A command text the range cannot resolve also yields null, which Validate treats as
			// "no command".
			TimeProgramNamedString timeProgramNamedString = _range.GetTimeProgramNamedString(valueString.GetValue());
			if (timeProgramNamedString == null)
			{
				return null;
			}
			WSTimeProgramCode code = timeProgramNamedString.GetCode();
			ETimeProgramDevice device = timeProgramNamedString.GetDevice();
			string deviceType = timeProgramNamedString.GetDeviceType();
			if (relayCodes.Contains(code))
			{
				return new DoubleDataPossible(GetID(), GetDisplayName(), 0.0, string.Empty, available: true, isReadonly: false, new List<INamedDouble>
				{
					new NamedDouble(0.0, "0"),
					new NamedDouble(1.0, "1")
				});
			}
			if (code == WSTimeProgramCode.DetPolarity)
			{
				return new DoubleDataPossible(GetID(), GetDisplayName(), 1.0, string.Empty, available: true, isReadonly: false, new List<INamedDouble>
				{
					new NamedDouble(1.0, "1"),
					new NamedDouble(2.0, "2")
				});
			}
			// All five temperature codes share one range built from the device's limits; for
			// example a PTV heater on the INJ2 port with INJ2 CRG enabled gets -99 to 510.
			switch (code)
			{
			case WSTimeProgramCode.DetTemperature:
			case WSTimeProgramCode.AddHeaterTemperature:
			case WSTimeProgramCode.InjTemperature:
			case WSTimeProgramCode.Inj2ndTemperature:
			case WSTimeProgramCode.DetPreTemperature:
			{
				double maxTemp = GetMaxTemp(device, deviceType);
				double minTemp = GetMinTemp(device, deviceType);
				return new DoubleData(GetID(), GetDisplayName(), 0.0, string.Empty, minTemp, maxTemp, 0.1, available: true, isReadonly: false);
			}
			}
			if (code == WSTimeProgramCode.DetCurrent)
			{
				// For example, an ECD detector gives 0 to 10 in steps of 0.01, while an unknown
				// detector type gives 0 to 0.
				double maxCurrent = GetMaxCurrent(deviceType);
				double currentIncrement = GetCurrentIncrement(deviceType);
				return new DoubleData(GetID(), GetDisplayName(), 0.0, string.Empty, 0.0, maxCurrent, currentIncrement, available: true, isReadonly: false);
			}
			if (code == WSTimeProgramCode.NotDefined)
			{
				return new DoubleData(GetID(), GetDisplayName(), 0.0, string.Empty, -255.0, 255.0, 1.0, available: true, isReadonly: false);
			}
			if (code == WSTimeProgramCode.DetRange)
			{
				return new DoubleDataPossible(GetID(), GetDisplayName(), 0.0, string.Empty, available: true, isReadonly: false, new List<INamedDouble>
				{
					new NamedDouble(0.0, "0"),
					new NamedDouble(1.0, "1"),
					new NamedDouble(2.0, "2"),
					new NamedDouble(3.0, "3"),
					new NamedDouble(4.0, "4")
				});
			}
			if (code == WSTimeProgramCode.Stop)
			{
				return new TimeProgramStopData(GetID(), GetDisplayName(), 0.0, string.Empty, available: true, isReadonly: false, 0, 1000, 10);
			}
			// Any code not handled above gets a read-only 0 to 0 range, so only 0 passes.
			return new DoubleData(GetID(), GetDisplayName(), 0.0, string.Empty, 0.0, 0.0, 0.1, available: true, isReadonly: true);
		}

		private double GetMaxTemp(ETimeProgramDevice device, string deviceType)
		{
			EnumParser enumParser = new EnumParser();
			// The checks run in the order detector, injector, heater; a detector type not listed
			// here falls through to the injector and heater checks.
			if (enumParser.TryConvertToEnum<Det_ID>(deviceType, out Det_ID detcode))
			{
				if (detcode == Det_ID.FID || detcode == Det_ID.ECD)
				{
					return 450.0;
				}
				if (detcode == Det_ID.FPD || detcode == Det_ID.FTD || detcode == Det_ID.ECD_EX)
				{
					return 350.0;
				}
				if (detcode == Det_ID.TCD_L || detcode == Det_ID.TCD_S)
				{
					return 400.0;
				}
				if (detcode == Det_ID.SCD || detcode == Det_ID.BID)
				{
					return 450.0;
				}
			}
			if (enumParser.TryConvertToEnum<Inj_ID>(deviceType, out var _))
			{
				return 450.0;
			}
			if (enumParser.TryConvertToEnum<HeaterType>(deviceType, out var result))
			{
				// The ECD setting only matters for ECD and ECD90 heaters: Normal caps them at 350,
				// and any other setting at 400.
				bool isEcdMaxTempNormal = _modules.GCDets.ECDMaxTemp.GetEnumValue() == ECDMaxTempSetting.Normal;
				HeaterPort heaterPort = GetHeaterPort(device);
				// The satellite oven port is checked before the heater type, so any heater there
				// is capped at 420.
				if (heaterPort == HeaterPort.SatelliteOven)
				{
					return 420.0;
				}
				// PTV or OCI on the INJ2 port gets 510, the same as the argument's own upper
				// bound.
				if (heaterPort == HeaterPort.INJ2 && (result == HeaterType.PTV || result == HeaterType.OCI))
				{
					return 510.0;
				}
				if (result == HeaterType.MS_A || result == HeaterType.FPDplus || result == HeaterType.PFPD || result == HeaterType.VLV || result == HeaterType.MS_B || ((result == HeaterType.ECD || result == HeaterType.ECD90) && isEcdMaxTempNormal))
				{
					return 350.0;
				}
				if (result == HeaterType.PandT || result == HeaterType.CON || result == HeaterType.Methanizer || result == HeaterType.SCD || ((result == HeaterType.ECD || result == HeaterType.ECD90) && !isEcdMaxTempNormal))
				{
					return 400.0;
				}
				return 450.0;
			}
			// An unrecognised device type gives 0, which with a minimum of 0 allows only 0.
			return 0.0;
		}

		private double GetMinTemp(ETimeProgramDevice device, string deviceType)
		{
			EnumParser enumParser = new EnumParser();
			if (enumParser.TryConvertToEnum<Inj_ID>(deviceType, out var detcode))
			{
				// The injector number comes from the device, and non-injector devices map to
				// InjNo.None.
				InjNo injNo = GetInjNo(device);
				switch (detcode)
				{
				case Inj_ID.SPL:
				case Inj_ID.PTV:
				case Inj_ID.WBI:
				case Inj_ID.PCUTINJ:
				{
					InjModuleConfig moduleConfig = _modules.GCInjs.GetModuleConfig(injNo);
					HeaterPort enumValue = moduleConfig.Heater.Port.GetEnumValue();
					// Sub-zero setpoints down to -99 are allowed only when the injector's heater
					// sits on INJ2 and INJ2 CRG is enabled; all other cases stay at 0.
					if (enumValue == HeaterPort.INJ2 && _crgConfig.EnableInj2CRG.GetBoolValue())
					{
						return -99.0;
					}
					return 0.0;
				}
				default:
					return 0.0;
				}
			}
			if (enumParser.TryConvertToEnum<HeaterType>(deviceType, out var result))
			{
				HeaterPort heaterPort = GetHeaterPort(device);
				// The heater path applies the same INJ2 and CRG rule, but only to PTV and OCI
				// heater types.
				if (heaterPort == HeaterPort.INJ2 && (result == HeaterType.PTV || result == HeaterType.OCI) && _crgConfig.EnableInj2CRG.GetBoolValue())
				{
					return -99.0;
				}
			}
			return 0.0;
		}

		private InjNo GetInjNo(ETimeProgramDevice device)
		{
			switch (device)
			{
			case ETimeProgramDevice.Inj1:
				return InjNo.Inj1;
			case ETimeProgramDevice.Inj2:
				return InjNo.Inj2;
			case ETimeProgramDevice.Inj3:
				return InjNo.Inj3;
			case ETimeProgramDevice.Inj4:
				return InjNo.Inj4;
			default:
				return InjNo.None;
			}
		}

		private HeaterPort GetHeaterPort(ETimeProgramDevice device)
		{
			switch (device)
			{
			// Devices that are not heaters map to HeaterPort.None, which matches none of the port
			// checks in the temperature helpers.
			case ETimeProgramDevice.HeaterInj1:
				return HeaterPort.INJ1;
			case ETimeProgramDevice.HeaterDet1:
				return HeaterPort.DET1;
			case ETimeProgramDevice.HeaterInj2:
				return HeaterPort.INJ2;
			case ETimeProgramDevice.HeaterDet2:
				return HeaterPort.DET2;
			case ETimeProgramDevice.HeaterAUX3:
				return HeaterPort.AUX3;
			case ETimeProgramDevice.HeaterAUX4:
				return HeaterPort.AUX4;
			case ETimeProgramDevice.HeaterAUX5:
				return HeaterPort.AUX5;
			case ETimeProgramDevice.HeaterSAT:
				return HeaterPort.SatelliteOven;
			default:
				return HeaterPort.None;
			}
		}

		/// <summary>
		/// Paired with GetCurrentIncrement: ECD is 0 to 10 in steps of 0.01, FTD is 0 to 3.5 in
		/// steps of 0.1, and TCD_L/TCD_S is 0 to 100 in steps of 1.
		/// </summary>
		private double GetMaxCurrent(string deviceType)
		{
			EnumParser enumParser = new EnumParser();
			if (enumParser.TryConvertToEnum<Det_ID>(deviceType, out var detcode))
			{
				if (detcode == Det_ID.ECD)
				{
					return 10.0;
				}
				if (detcode == Det_ID.FTD)
				{
					return 3.5;
				}
				if (detcode == Det_ID.TCD_L || detcode == Det_ID.TCD_S)
				{
					return 100.0;
				}
			}
			return 0.0;
		}

		private double GetCurrentIncrement(string deviceType)
		{
			EnumParser enumParser = new EnumParser();
			if (enumParser.TryConvertToEnum<Det_ID>(deviceType, out var detcode))
			{
				if (detcode == Det_ID.ECD)
				{
					return 0.01;
				}
				if (detcode == Det_ID.FTD)
				{
					return 0.1;
				}
				if (detcode == Det_ID.TCD_L || detcode == Det_ID.TCD_S)
				{
					return 1.0;
				}
			}
			// The default step of 0.1 goes with the default maximum of 0.
			return 0.1;
		}
	}
}
