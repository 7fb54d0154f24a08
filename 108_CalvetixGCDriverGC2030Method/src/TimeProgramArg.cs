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
	/// <summary>
	/// Value of one timed program step whose allowed range is not fixed: it is chosen from the
	/// command selected in the related item identified by the command data ID.
	/// </summary>
	public class TimeProgramArg : DoubleData, IMetaDataDependentValidate, IMetaDataDependentMetaData, IMetaDataDependent
	{
		/// <summary>
		/// Commands whose argument is only an on/off choice, offered as the values 0 and 1.
		/// </summary>
		private List<WSTimeProgramCode> relayCodes = new List<WSTimeProgramCode> { WSTimeProgramCode.TIMEPROG_RELAY1, WSTimeProgramCode.TIMEPROG_RELAY2, WSTimeProgramCode.TIMEPROG_RELAY3, WSTimeProgramCode.TIMEPROG_RELAY4, WSTimeProgramCode.TIMEPROG_RELAY5, WSTimeProgramCode.TIMEPROG_RELAY6, WSTimeProgramCode.TIMEPROG_RELAY7, WSTimeProgramCode.TIMEPROG_RELAY8, WSTimeProgramCode.TIMEPROG_LAPS1, WSTimeProgramCode.TIMEPROG_LAPS2, WSTimeProgramCode.TIMEPROG_MACRO1, WSTimeProgramCode.TIMEPROG_MACRO2, WSTimeProgramCode.TIMEPROG_MACRO3, WSTimeProgramCode.TIMEPROG_MACRO4, WSTimeProgramCode.TIMEPROG_MACRO5, WSTimeProgramCode.TIMEPROG_MACRO6, WSTimeProgramCode.TIMEPROG_PLOT1, WSTimeProgramCode.TIMEPROG_PLOT2, WSTimeProgramCode.TIMEPROG_PLOT3, WSTimeProgramCode.TIMEPROG_PLOT4 };

		private TimeProgramRange _range;

		private string _commandDataID = string.Empty;

		private GCModules _modules;

		private GCCRG _crgConfig;

		/// <summary>
		/// The base range of -255 to 510 is the widest any command allows here (module temperature
		/// down to -255, heater up to 510), so a value fits before the command is known.
		/// </summary>
		public TimeProgramArg(string id, string displayName, bool available, TimeProgramRange range, string commandDataID, GCModules modules, GCCRG crgConfig)
			: base(id, displayName, 0.0, string.Empty, -255.0, 510.0, 0.1, available, readOnly: false)
		{
			_range = range;
			_commandDataID = commandDataID;
			_modules = modules;
			_crgConfig = crgConfig;
		}

		/// <summary>
		/// The copy must carry the range table, command ID and configuration objects, or the
		/// changed value would lose its command-dependent limits.
		/// </summary>
		public override IIDData CreateChanged(IValueAbstruct newValue)
		{
			TimeProgramArg timeProgramArg = new TimeProgramArg(GetID(), GetDisplayName(), IsAvailable(), _range, _commandDataID, _modules, _crgConfig);
			timeProgramArg.Update(newValue);
			return timeProgramArg;
		}

		/// <summary>
		/// Checks against the command-specific metadata when a command can be resolved, otherwise
		/// against the wide base range; the error message quotes whichever range was used.
		/// </summary>
		public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
		{
			IIDMetaData mt = GetMetaData(candidateRelatedValues);
			IValidationResult val = ((mt != null) ? mt.Validate(value) : Validate(value));
			if (!val.GetResult())
			{
				return new ValidationResult(val.GetResult(), string.Format(MethodMessageResource.Error_InvalidValue, (mt ?? this).GetRangeInformation()));
			}
			return val;
		}

		public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
		{
			return IsAvailable();
		}

		/// <summary>
		/// The only related value is the command selection, so the argument is revalidated when the
		/// command changes.
		/// </summary>
		public List<string> GetRelatedIDs()
		{
			return new List<string> { _commandDataID };
		}

		/// <summary>
		/// Returns null when the command item is missing, is not a string or names no known
		/// command, and callers then fall back to the base range.
		/// </summary>
		public IIDMetaData GetMetaData(List<IValueAbstruct> candidateRelatedValues)
		{
			IValueString valueString = candidateRelatedValues.FirstOrDefault((IValueAbstruct one) => one.GetID() == _commandDataID) as IValueString;
			if (valueString == null)
			{
				return null;
			}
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
				return new DoubleDataPossible(GetID(), GetDisplayName(), 0.0, string.Empty, editable: true, isReadOnly: false, new List<INamedDouble>
				{
					new NamedDouble(0.0, "0"),
					new NamedDouble(1.0, "1")
				});
			}
			// This command takes only 1 or 2, with 1 as the default.
			if (code == WSTimeProgramCode.TIMEPROG_FLOW10)
			{
				return new DoubleDataPossible(GetID(), GetDisplayName(), 1.0, string.Empty, editable: true, isReadOnly: false, new List<INamedDouble>
				{
					new NamedDouble(1.0, "1"),
					new NamedDouble(2.0, "2")
				});
			}
			switch (code)
			{
			case WSTimeProgramCode.TIMEPROG_DTEMP:
			case WSTimeProgramCode.TIMEPROG_ACTTEMP:
			case WSTimeProgramCode.TIMEPROG_FTEMP:
			case WSTimeProgramCode.TIMEPROG_FTEMP_IGN:
			// Temperature commands get limits from the device type, so an unknown type yields a
			// range of 0 to 0.
			case WSTimeProgramCode.TIMEPROG_CTEMP:
			{
				double maxTemp = GetMaxTemp(device, deviceType);
				double minTemp = GetMinTemp(device, deviceType);
				return new DoubleData(GetID(), GetDisplayName(), 0.0, string.Empty, minTemp, maxTemp, 0.1, editable: true, isReadOnly: false);
			}
			}
			// Current limits and step depend on the detector, for example an ECD allows 0 to 10 in
			// steps of 0.01.
			if (code == WSTimeProgramCode.TIMEPROG_ACTCURRENT)
			{
				double maxCurrent = GetMaxCurrent(deviceType);
				double currentIncrement = GetCurrentIncrement(deviceType);
				return new DoubleData(GetID(), GetDisplayName(), 0.0, string.Empty, 0.0, maxCurrent, currentIncrement, editable: true, isReadOnly: false);
			}
			if (code == WSTimeProgramCode.TIMEPROG_MODTEMP)
			{
				return new DoubleData(GetID(), GetDisplayName(), 0.0, string.Empty, -255.0, 255.0, 1.0, editable: true, isReadOnly: false);
			}
			if (code == WSTimeProgramCode.TIMEPROG_PCHOLD)
			{
				return new DoubleDataPossible(GetID(), GetDisplayName(), 0.0, string.Empty, editable: true, isReadOnly: false, new List<INamedDouble>
				{
					new NamedDouble(0.0, "0"),
					new NamedDouble(1.0, "1"),
					new NamedDouble(2.0, "2"),
					new NamedDouble(3.0, "3"),
					new NamedDouble(4.0, "4")
				});
			}
			if (code == WSTimeProgramCode.TIMEPROG_STOP)
			{
				return new TimeProgramStopData(GetID(), GetDisplayName(), 0.0, string.Empty, isEditable: true, isReadOnly: false, 0, 1000, 10);
			}
			// Commands not listed take no argument; the field is read-only and fixed at 0.
			return new DoubleData(GetID(), GetDisplayName(), 0.0, string.Empty, 0.0, 0.0, 0.1, editable: true, isReadOnly: true);
		}

		/// <summary>
		/// Detector types are tested first, then injector types, then heater types; a type parsing
		/// as none of these gives 0.
		/// </summary>
		private double GetMaxTemp(ETimeProgramDevice device, string deviceType)
		{
			EnumParser enumParser = new EnumParser();
			if (enumParser.TryConvertToEnum<Det_ID>(deviceType, out Det_ID detcode))
			{
				// Detector types not listed here still fall through to the injector and heater
				// checks.
				if (detcode == Det_ID.DET_TCD || detcode == Det_ID.DET_ECD)
				{
					return 450.0;
				}
				if (detcode == Det_ID.DET_TCD2 || detcode == Det_ID.DET_NPD1D || detcode == Det_ID.DET_NPD2D)
				{
					return 350.0;
				}
				if (detcode == Det_ID.DET_FPD1 || detcode == Det_ID.DET_FPD2)
				{
					return 400.0;
				}
				if (detcode == Det_ID.DET_HECD || detcode == Det_ID.DET_UARD)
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
				// With the ECD limit set to 350 C, these heater types are capped at 350 instead of
				// 400.
				bool flag = _modules.GCDets.ECDMaxTemp.GetEnumValue() == ECDMaxTempSetting.ECD_350C;
				HeaterPort heaterPort = GetHeaterPort(device);
				// The TCU9 rule comes before the type checks, so any heater on that port is capped
				// at 420.
				if (heaterPort == HeaterPort.PORT_TCU9)
				{
					return 420.0;
				}
				if (heaterPort == HeaterPort.PORT_TCU4 && (result == HeaterType.COL_AFC || result == HeaterType.EOV_AFC))
				{
					return 510.0;
				}
				if (result == HeaterType.MAGNEMOLE || result == HeaterType.FPD_HYDROGEN || result == HeaterType.FPD2_HYDROGEN || result == HeaterType.PORT6_SP || result == HeaterType.PORT6_OVA || ((result == HeaterType.GC2010IST || result == HeaterType.MASSFILIST) && flag))
				{
					return 350.0;
				}
				if (result == HeaterType.IST_HS || result == HeaterType.HSS || result == HeaterType.PNIDESORBER || result == HeaterType.CTF || ((result == HeaterType.GC2010IST || result == HeaterType.MASSFILIST) && !flag))
				{
					return 400.0;
				}
				return 450.0;
			}
			return 0.0;
		}

		/// <summary>
		/// The lower limit drops to -99 only when the heater is on port TCU4 and the injector-2
		/// cryogenic option is enabled; every other case starts at 0.
		/// </summary>
		private double GetMinTemp(ETimeProgramDevice device, string deviceType)
		{
			EnumParser enumParser = new EnumParser();
			if (enumParser.TryConvertToEnum<Inj_ID>(deviceType, out var detcode))
			{
				InjNo injNo = GetInjNo(device);
				switch (detcode)
				{
				case Inj_ID.INJ_SPL1:
				case Inj_ID.INJ_SPL2:
				case Inj_ID.INJ_AIS:
				case Inj_ID.INJ_ppSPL:
				{
					// Split, AIS and ppSPL injectors take their port from the injector module
					// configuration, not from the step's device.
					InjModuleConfig moduleConfig = _modules.GCInjs.GetModuleConfig(injNo);
					HeaterPort enumValue = moduleConfig.Heater.Port.GetEnumValue();
					if (enumValue == HeaterPort.PORT_TCU4 && _crgConfig.EnableInj2CRG.GetBoolValue())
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
				if (heaterPort == HeaterPort.PORT_TCU4 && (result == HeaterType.COL_AFC || result == HeaterType.EOV_AFC) && _crgConfig.EnableInj2CRG.GetBoolValue())
				{
					return -99.0;
				}
			}
			return 0.0;
		}

		/// <summary>
		/// Devices other than INJ1 to INJ4 map to INJ_NONE.
		/// </summary>
		private InjNo GetInjNo(ETimeProgramDevice device)
		{
			switch (device)
			{
			case ETimeProgramDevice.INJ1:
				return InjNo.INJ_NO1;
			case ETimeProgramDevice.INJ2:
				return InjNo.INJ_NO2;
			case ETimeProgramDevice.INJ3:
				return InjNo.INJ_NO3;
			case ETimeProgramDevice.INJ4:
				return InjNo.INJ_NO4;
			default:
				return InjNo.INJ_NONE;
			}
		}

		/// <summary>
		/// Only Col2 to Col9 map to a port, so every other device gets PORT_TCU_NO_USE, which never
		/// matches the port-specific limits.
		/// </summary>
		private HeaterPort GetHeaterPort(ETimeProgramDevice device)
		{
			switch (device)
			{
			case ETimeProgramDevice.Col2:
				return HeaterPort.PORT_TCU2;
			case ETimeProgramDevice.Col3:
				return HeaterPort.PORT_TCU3;
			case ETimeProgramDevice.Col4:
				return HeaterPort.PORT_TCU4;
			case ETimeProgramDevice.Col5:
				return HeaterPort.PORT_TCU5;
			case ETimeProgramDevice.Col6:
				return HeaterPort.PORT_TCU6;
			case ETimeProgramDevice.Col7:
				return HeaterPort.PORT_TCU7;
			case ETimeProgramDevice.Col8:
				return HeaterPort.PORT_TCU8;
			case ETimeProgramDevice.Col9:
				return HeaterPort.PORT_TCU9;
			default:
				return HeaterPort.PORT_TCU_NO_USE;
			}
		}

		/// <summary>
		/// Detectors without a current setting get a maximum of 0, so only 0 is accepted.
		/// </summary>
		private double GetMaxCurrent(string deviceType)
		{
			EnumParser enumParser = new EnumParser();
			if (enumParser.TryConvertToEnum<Det_ID>(deviceType, out var detcode))
			{
				if (detcode == Det_ID.DET_ECD)
				{
					return 10.0;
				}
				if (detcode == Det_ID.DET_NPD1D)
				{
					return 3.5;
				}
				if (detcode == Det_ID.DET_FPD1 || detcode == Det_ID.DET_FPD2)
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
				if (detcode == Det_ID.DET_ECD)
				{
					return 0.01;
				}
				if (detcode == Det_ID.DET_NPD1D)
				{
					return 0.1;
				}
				if (detcode == Det_ID.DET_FPD1 || detcode == Det_ID.DET_FPD2)
				{
					return 1.0;
				}
			}
			return 0.1;
		}
	}
}
