/*
 * Backs a method-editing screen: it holds one parsed configuration and one method-data object,
 * exposes the method fields as properties the UI binds to, and turns the method back into XML.
 * Configuration and method XML can arrive in either order. SetMethodSettings falls back to the
 * configuration embedded in the method, and SetConfigSettings generates a default method when none
 * is loaded. Several setters recompute derived state as they store a value, refreshing the time
 * constant and the data-rate text. Static helpers map enum values to display text, compute time
 * constants and data rates, and validate wavelength, bandwidth and time-constant input, while
 * model checks restrict the options offered for SPDM20A.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.PDA.Resources;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.CBM20A.PDA
{
	/// <summary>
	/// Most properties read and write _data directly, while the model-dependent ones read
	/// _configData and fall back to a fixed answer when it is null.
	/// </summary>
	public class MethodUIProcedure : MethodUIProcedureBase
	{
		/// <summary>
		/// Without a configuration, BELRARO is assumed.
		/// </summary>
		public EnumPDAType Model
		{
			get
			{
				if (this._configData == null)
				{
					// With no configuration, every check that goes through Model (the Enabled
					// methods and the step and time-constant lists) behaves as for SPDM30A.
					return EnumPDAType.SPDM30A;
				}
				return this._configData.Model;
			}
		}

		public string ModelName
		{
			get
			{
				if (this._configData == null)
				{
					return "";
				}
				return this._configData.ModelName;
			}
		}

		public bool SupportedUvCutFilter
		{
			get
			{
				// False when no configuration is loaded; IsStandAlone follows the same pattern.
				return this._configData != null && this._configData.Attribute_UVCutFilterInstalled;
			}
		}

		public bool IsStandAlone
		{
			get
			{
				return this._configData != null && this._configData.IsStandAlone;
			}
		}

		public bool HasWLamp
		{
			get
			{
				// HasWLamp and CellTemperatureControlEnabled are both decided only by the SPDM20A
				// model, not by separate configuration flags.
				return this._configData != null && this._configData.Model == EnumPDAType.SPDM20A;
			}
		}

		public bool CellTemperatureControlEnabled
		{
			get
			{
				return this._configData != null && this._configData.Model == EnumPDAType.SPDM20A;
			}
		}

		public bool UseAcquisitionStopTime
		{
			get
			{
				return this._data.UseAcquisitionStopTime;
			}
			set
			{
				this._data.UseAcquisitionStopTime = value;
			}
		}

		public double AcquisitionStopTime
		{
			get
			{
				return this._data.AcquisitionStopTime;
			}
			set
			{
				this._data.AcquisitionStopTime = value;
			}
		}

		public List<MethodWavelengthSetting2D> WavelengthSetting2DList
		{
			get
			{
				return this._data.WavelengthSetting2DList;
			}
		}

		public int SamplingRateCheckedIndex
		{
			get
			{
				return this._data.SamplingRateSelectMode;
			}
			set
			{
				// Only 0 and 1 are stored; for example 2 or -1 is saved as 0.
				if (value < 0 || 1 < value)
				{
					value = 0;
				}
				this._data.SamplingRateSelectMode = value;
			}
		}

		public MethodData.EnumSamplingRateType SamplingRateTime
		{
			get
			{
				// On SPDM20A, reading this rewrites a stored Rate5 to InitSamplingRate_M20A
				// through the setter, so a plain read can change the method and recompute the time
				// constant and data-rate text.
				if (this.Model == EnumPDAType.SPDM20A && this._data.SamplingRateType == MethodData.EnumSamplingRateType.Rate5)
				{
					this.SamplingRateTime = (MethodData.EnumSamplingRateType)MethodData.InitSamplingRate_M20A;
				}
				return this._data.SamplingRateType;
			}
			set
			{
				if (this._data == null)
				{
					return;
				}
				// The rate must be stored first because both update methods read it back from
				// _data.
				this._data.SamplingRateType = value;
				this.UpdateTimeConstantValue();
				this.UpdateDataRate();
			}
		}

		public MethodData.EnumTimeConstantType TimeConstantType
		{
			get
			{
				return this._data.TimeConstantModeType;
			}
			set
			{
				if (this._data == null)
				{
					return;
				}
				// Changing the mode recomputes the stored value from the current rate, unless the
				// mode is Other or IsUpdateUI is set.
				this._data.TimeConstantModeType = value;
				this.UpdateTimeConstantValue();
			}
		}

		public int TimeConstantValue
		{
			get
			{
				// 0 is reported only in Other mode with the no-filter flag; in any other mode the
				// stored TimeConstant is returned even when the flag is set.
				if (this._data.TimeConstantModeType == MethodData.EnumTimeConstantType.Other && this._data.TimeConstant_NoFilter)
				{
					return 0;
				}
				return this._data.TimeConstant;
			}
			set
			{
				if (this._data == null)
				{
					return;
				}
				// 0 is kept as a flag, not as a number, so TimeConstant keeps its previous value,
				// which the getter shows again outside Other mode.
				if (value == 0)
				{
					this._data.TimeConstant_NoFilter = true;
					return;
				}
				this._data.TimeConstant_NoFilter = false;
				this._data.TimeConstant = value;
			}
		}

		public bool UseCellTemperatureControl
		{
			get
			{
				return this._data != null && this._data.UseTemperatureControl;
			}
			set
			{
				if (this._data == null)
				{
					return;
				}
				this._data.UseTemperatureControl = value;
			}
		}

		public double CellTemperature
		{
			get
			{
				if (this._data == null)
				{
					return 0.0;
				}
				return this._data.CellTemperature;
			}
			set
			{
				if (this._data == null)
				{
					return;
				}
				this._data.CellTemperature = value;
			}
		}

		public bool DataAcuisition3D
		{
			get
			{
				return this._data.Acquire3D;
			}
			set
			{
				this._data.Acquire3D = value;
				// Turning acquisition off makes Calc3DDataRate return 0, so the text is built from
				// a rate of 0.
				this.UpdateDataRate();
			}
		}

		public double WavelengthMin
		{
			get
			{
				return this._data.FromWavelength3D;
			}
			set
			{
				// A reversed pair, with the minimum above the maximum, gives a data rate of 0
				// rather than an error.
				this._data.FromWavelength3D = value;
				this.UpdateDataRate();
			}
		}

		public double WavelengthMax
		{
			get
			{
				return this._data.ToWavelength3D;
			}
			set
			{
				this._data.ToWavelength3D = value;
				this.UpdateDataRate();
			}
		}

		public MethodData.EnumStepType Step
		{
			get
			{
				// On SPDM20A a stored Step0p5, which GetSupportedStep never offers for that model,
				// is rewritten to Step1 on read through the setter, and the setter also recomputes
				// the data-rate text.
				if (this.Model == EnumPDAType.SPDM20A && this._data.StepType == MethodData.EnumStepType.Step0p5)
				{
					this.Step = MethodData.EnumStepType.Step1;
				}
				return this._data.StepType;
			}
			set
			{
				this._data.StepType = value;
				this.UpdateDataRate();
			}
		}

		/// <summary>
		/// Written only by UpdateDataRate. It stays null until a sampling-rate, 3D, wavelength or
		/// step setter runs, or until one of the rewriting getters does.
		/// </summary>
		public string DataRateText { get; set; }

		public int ReferenceWavelength
		{
			get
			{
				if (this._data == null)
				{
					return 0;
				}
				// The cast truncates any fractional stored value toward zero.
				return (int)this._data.ReferenceWavelength;
			}
			set
			{
				if (this._data == null)
				{
					return;
				}
				this._data.ReferenceWavelength = value;
			}
		}

		public int ReferencebandWidth
		{
			get
			{
				if (this._data == null)
				{
					return 0;
				}
				// For example, a stored 15.7 is shown as 15.
				return (int)this._data.ReferenceBandwidth;
			}
			set
			{
				if (this._data == null)
				{
					return;
				}
				this._data.ReferenceBandwidth = (double)value;
			}
		}

		public bool OutputReferenceChannel
		{
			get
			{
				return this._data != null && this._data.OutputReferenceChannel;
			}
			set
			{
				if (this._data == null)
				{
					return;
				}
				this._data.OutputReferenceChannel = value;
			}
		}

		public bool AnalogUseReference
		{
			get
			{
				return this._data != null && this._data.AnalogUseReference;
			}
			set
			{
				if (this._data == null)
				{
					return;
				}
				this._data.AnalogUseReference = value;
			}
		}

		public List<MethodWavelengthSettingAnalog> AnalogOutputSettingList
		{
			get
			{
				return this._data.AnalogSettingList;
			}
		}

		public MethodData.EnumLampType Lamp
		{
			get
			{
				return this._data.LampType;
			}
			set
			{
				if (this._data == null)
				{
					return;
				}
				this._data.LampType = value;
			}
		}

		public MethodData.EnumSlitWidthType SlitWidth
		{
			get
			{
				// A value from XML that is not a defined member is shown as Width8nm, and _data is
				// left unchanged.
				if (!Enum.IsDefined(typeof(MethodData.EnumSlitWidthType), this._data.SlitWidthType))
				{
					return MethodData.EnumSlitWidthType.Width8nm;
				}
				return this._data.SlitWidthType;
			}
			set
			{
				if (this._data == null)
				{
					return;
				}
				this._data.SlitWidthType = value;
			}
		}

		public bool UseUVCutFilter
		{
			get
			{
				return this._data.UseUVCutFilter;
			}
			set
			{
				if (this._data == null)
				{
					return;
				}
				this._data.UseUVCutFilter = value;
			}
		}

		public MethodData.EnumPolarity Polarity
		{
			get
			{
				// An undefined value read from XML is shown as Positive, and _data is left
				// unchanged.
				if (!Enum.IsDefined(typeof(MethodData.EnumPolarity), this._data.Polarity))
				{
					return MethodData.EnumPolarity.Positive;
				}
				return this._data.Polarity;
			}
			set
			{
				if (this._data == null)
				{
					return;
				}
				this._data.Polarity = value;
			}
		}

		/// <summary>
		/// While this is true, sampling-rate and mode changes do not recompute TimeConstant, so
		/// values being loaded into the UI are kept as stored.
		/// </summary>
		public bool IsUpdateUI { get; set; }

		/// <summary>
		/// Returns false on a bad parse and keeps the previous configuration.
		/// isSetDefaultMethodSettings becomes true only when a default method was generated because
		/// _data was null.
		/// </summary>
		public bool SetConfigSettings(string configXml, out bool isSetDefaultMethodSettings)
		{
			isSetDefaultMethodSettings = false;
			if (string.IsNullOrEmpty(configXml))
			{
				throw new ArgumentNullException("configXml");
			}
			object obj;
			bool parsed = XmlUtil.TryParse(configXml, ConfigData.Serializer, out obj);
			// A failed parse keeps the previous configuration (null until a valid one is set).
			ConfigData configData = obj as ConfigData;
			if (!parsed || configData == null)
			{
				DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, "SetConfigSettings is Fail.\n" + configXml);
				return false;
			}
			this._configData = configData;
			// _data starts non-null and becomes null only after SetMethodSettings fails with no
			// configuration loaded. In that case a default method is built from this configuration
			// so the properties have data to read.
			if (this._data == null)
			{
				try
				{
					DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, "Set default method settings in SetConfigSettings.\n" + configXml);
					string methodXml;
					// The base helper produces default method XML for the configuration.
					// SetMethodSettings then parses it, and because _configData is already set, it
					// does not call back into this method.
					MethodUIProcedureBase.SetDefaultMethodSetting(new ProcessIF(), configXml, out methodXml);
					this.SetMethodSettings(methodXml);
					isSetDefaultMethodSettings = true;
				}
				catch (Exception innerException)
				{
					// Any failure while building or loading the defaults is rethrown, wrapped with
					// the configuration error message, and _configData stays replaced.
					throw ExceptionHelper.CreateArgumentException("error configuration XML", innerException, true);
				}
			}
			return true;
		}

		/// <summary>
		/// Without a loaded configuration, this adopts the ConfigurationXml embedded in the method,
		/// as written by GetMethodSettings. It returns true only when both method data and
		/// configuration end up set.
		/// </summary>
		public bool SetMethodSettings(string methodXml)
		{
			// Kept so that a failed parse can restore the prior method when a configuration
			// exists.
			MethodData previousData = this._data;
			if (string.IsNullOrEmpty(methodXml))
			{
				throw new ArgumentNullException("methodXml");
			}
			object obj;
			bool parsed = XmlUtil.TryParse(methodXml, MethodData.Serializer, out obj);
			// _data is overwritten before the check, so a failed parse with no configuration
			// leaves _data null.
			this._data = (obj as MethodData);
			if (!parsed || this._data == null)
			{
				if (this._configData != null)
				{
					if (this._data == null)
					{
						this._data = previousData;
					}
					DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, "SetMethodSettings is Fail.\n" + methodXml);
					return false;
				}
			}
			// Reached both when the XML failed to parse without a configuration (then _data is
			// null and this returns false) and when it parsed but no configuration was ever set.
			if (this._configData == null)
			{
				if (this._data == null || string.IsNullOrEmpty(this._data.ConfigurationXml))
				{
					DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, "Configuration is not setting in method settings xml.");
					return false;
				}
				try
				{
					bool isSetDefaultMethodSettings;
					DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, "Use Configuration XML in Method settings.\n" + methodXml);
					// On success this sets _configData, and no defaults are generated because
					// _data is non-null here. A false return leaves _configData null, which the
					// check below catches.
					this.SetConfigSettings(this._data.ConfigurationXml, out isSetDefaultMethodSettings);
				}
				catch (UCFatalException)
				{
					DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, "Use Configuration XML in Method settings.\n" + methodXml);
					// Only UCFatalException is absorbed here; any other exception from
					// SetConfigSettings reaches the caller.
					this._configData = null;
				}
			}
			if (this._configData == null)
			{
				DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, "Configuration is not setting in SetMethodSettings.\n" + methodXml);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Makes sure _data exists before GetMethodSettings runs. It re-serializes the current
		/// configuration and passes it through SetConfigSettings, which creates default method
		/// data.
		/// </summary>
		public void PreGetMethodSettings()
		{
			DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, "PreGetMethodSettings:::" + (this._data == null).ToString());
			if (this._data == null)
			{
				bool isSetDefaultMethodSettings = false;
				try
				{
					string serializedString = XmlUtil.GetSerializedString(ConfigData.Serializer, this._configData);
					this.SetConfigSettings(serializedString, out isSetDefaultMethodSettings);
				}
				catch (Exception)
				{
					// Any failure, including one from serializing or parsing the configuration,
					// falls back to an empty MethodData so that GetMethodSettings still produces
					// XML.
					this._data = new MethodData();
				}
			}
		}

		/// <summary>
		/// Gives an empty string when there is no method data. The current configuration is copied
		/// into ConfigurationXml first, so SetMethodSettings can reload the saved method without a
		/// separate configuration.
		/// </summary>
		public void GetMethodSettings(out string xml)
		{
			xml = "";
			if (this._data == null)
			{
				return;
			}
			if (this._configData != null)
			{
				this._data.ConfigurationXml = XmlUtil.GetSerializedString(ConfigData.Serializer, this._configData);
			}
			xml = XmlUtil.GetSerializedString(MethodData.Serializer, this._data);
		}

		/// <summary>
		/// Rewrites TimeConstant from the sampling rate and mode through ConvertTimeConstant, while
		/// the Other mode keeps the user's own value. For example, Rate80 with Standard stores 160.
		/// </summary>
		private void UpdateTimeConstantValue()
		{
			if (this.IsUpdateUI)
			{
				return;
			}
			if (this._data.TimeConstantModeType == MethodData.EnumTimeConstantType.Other)
			{
				return;
			}
			this._data.TimeConstant = MethodUIProcedure.ConvertTimeConstant(this._data.SamplingRateType, this._data.TimeConstantModeType);
		}

		/// <summary>
		/// Refreshes DataRateText from the current 3D settings. Values under 1024 use the KB
		/// format; values of 1024 or more are divided by 1024 for the MB format, so 1875 becomes
		/// about 1.83.
		/// </summary>
		private void UpdateDataRate()
		{
			double dataRate = MethodUIProcedure.Calc3DDataRate(this._data.SamplingRateType, this._data.FromWavelength3D, this._data.ToWavelength3D, this._data.StepType, this._data.Acquire3D);
			string dataRateText = "";
			if (dataRate < 1024.0)
			{
				dataRateText = string.Format(Properties.Resources.MethodUI_DataRateKB, dataRate);
			}
			else
			{
				dataRateText = string.Format(Properties.Resources.MethodUI_DataRateMB, dataRate / 1024.0);
			}
			this.DataRateText = string.Format(Properties.Resources.MethodUI_DataRate, dataRateText);
		}

		/// <summary>
		/// Fails only when the maximum is below the minimum; equal values pass.
		/// </summary>
		internal static bool ValidateValueRangeMinMaxReverse(int valueMin, int valueMax, out string errorMessage)
		{
			bool result = true;
			errorMessage = "";
			if (valueMax < valueMin)
			{
				result = false;
				errorMessage = string.Format(Properties.Resources.ErrorMessage_WavelengthInvalidRange, new object[0]);
			}
			return result;
		}

		/// <summary>
		/// An unlisted enum value returns an empty string, as in each of the other Get...Text
		/// helpers below.
		/// </summary>
		public static string GetSamplingRateTimeText(MethodData.EnumSamplingRateType type)
		{
			string result = "";
			switch (type)
			{
			case MethodData.EnumSamplingRateType.Rate5:
				result = NamedValues.SamplingRate_MS_5;
				break;
			case MethodData.EnumSamplingRateType.Rate10:
				result = NamedValues.SamplingRate_MS_10;
				break;
			case MethodData.EnumSamplingRateType.Rate25:
				result = NamedValues.SamplingRate_MS_25;
				break;
			case MethodData.EnumSamplingRateType.Rate80:
				result = NamedValues.SamplingRate_MS_80;
				break;
			case MethodData.EnumSamplingRateType.Rate160:
				result = NamedValues.SamplingRate_MS_160;
				break;
			case MethodData.EnumSamplingRateType.Rate240:
				result = NamedValues.SamplingRate_MS_240;
				break;
			case MethodData.EnumSamplingRateType.Rate320:
				result = NamedValues.SamplingRate_MS_320;
				break;
			case MethodData.EnumSamplingRateType.Rate640:
				result = NamedValues.SamplingRate_MS_640;
				break;
			case MethodData.EnumSamplingRateType.Rate1280:
				result = NamedValues.SamplingRate_MS_1280;
				break;
			case MethodData.EnumSamplingRateType.Rate2000:
				result = NamedValues.SamplingRate_MS_2000;
				break;
			}
			return result;
		}

		/// <summary>
		/// Each frequency is 1000 divided by the number in the member name, with 1000/240 rounded
		/// to 4.1667. decimal.ToString uses the current culture, so the decimal separator can be a
		/// comma.
		/// </summary>
		public static string GetSamplingRateHzText(MethodData.EnumSamplingRateType type)
		{
			string result = "";
			switch (type)
			{
			case MethodData.EnumSamplingRateType.Rate5:
				result = 200m.ToString();
				break;
			case MethodData.EnumSamplingRateType.Rate10:
				result = 100m.ToString();
				break;
			case MethodData.EnumSamplingRateType.Rate25:
				result = 40m.ToString();
				break;
			case MethodData.EnumSamplingRateType.Rate80:
				result = 12.5m.ToString();
				break;
			case MethodData.EnumSamplingRateType.Rate160:
				result = 6.25m.ToString();
				break;
			case MethodData.EnumSamplingRateType.Rate240:
				result = 4.1667m.ToString();
				break;
			case MethodData.EnumSamplingRateType.Rate320:
				result = 3.125m.ToString();
				break;
			case MethodData.EnumSamplingRateType.Rate640:
				result = 1.5625m.ToString();
				break;
			case MethodData.EnumSamplingRateType.Rate1280:
				result = 0.78125m.ToString();
				break;
			case MethodData.EnumSamplingRateType.Rate2000:
				result = 0.5m.ToString();
				break;
			}
			return result;
		}

		public static string GetTimeConstantTypeText(MethodData.EnumTimeConstantType type)
		{
			string result = "";
			switch (type)
			{
			case MethodData.EnumTimeConstantType.Fast:
				result = NamedValues.TimeConstantMode_0;
				break;
			case MethodData.EnumTimeConstantType.Standard:
				result = NamedValues.TimeConstantMode_1;
				break;
			case MethodData.EnumTimeConstantType.Slow:
				result = NamedValues.TimeConstantMode_2;
				break;
			case MethodData.EnumTimeConstantType.Other:
				result = NamedValues.TimeConstantMode_3;
				break;
			}
			return result;
		}

		public static string GetChromatogramTypeText(MethodData.EnumChromatogramType type)
		{
			string result = "";
			switch (type)
			{
			case MethodData.EnumChromatogramType.Absorbance:
				result = NamedValues.ChromatogramType_0;
				break;
			case MethodData.EnumChromatogramType.MaxPlot:
				result = NamedValues.ChromatogramType_1;
				break;
			case MethodData.EnumChromatogramType.Average:
				result = NamedValues.ChromatogramType_2;
				break;
			}
			return result;
		}

		/// <summary>
		/// Starts from the rate's sampling interval, scales it by mode and caps the result at 2000.
		/// Fast and Other return the interval unchanged. Standard doubles it, except Rate10, which
		/// gives 25. Slow quadruples it, except Rate5, which gives 25, and Rate10, which gives 50.
		/// For example, Rate640 with Slow gives 640*4 = 2560, capped to 2000.
		/// </summary>
		public static int ConvertTimeConstant(MethodData.EnumSamplingRateType samplingRate, MethodData.EnumTimeConstantType type)
		{
			int multiplier = 1;
			switch (type)
			{
			case MethodData.EnumTimeConstantType.Fast:
				multiplier = 1;
				break;
			case MethodData.EnumTimeConstantType.Standard:
				multiplier = 2;
				break;
			case MethodData.EnumTimeConstantType.Slow:
			case MethodData.EnumTimeConstantType.Other:
				multiplier = 4;
				break;
			default:
				multiplier = 1;
				break;
			}
			int timeConstant = MethodUIProcedure.SamlingRateTimeValue(samplingRate);
			// Fast falls through with timeConstant unchanged, so Fast always equals the sampling interval.
			if (type == MethodData.EnumTimeConstantType.Standard)
			{
				if (samplingRate == MethodData.EnumSamplingRateType.Rate10)
				{
					timeConstant = 25;
				}
				else
				{
					timeConstant *= multiplier;
				}
			}
			else if (type == MethodData.EnumTimeConstantType.Slow)
			{
				switch (samplingRate)
				{
				case MethodData.EnumSamplingRateType.Rate5:
					timeConstant = 25;
					break;
				case MethodData.EnumSamplingRateType.Rate10:
					timeConstant = 50;
					break;
				default:
					timeConstant *= multiplier;
					break;
				}
			}
			// Only Standard and Slow results can exceed the cap; for example, Rate2000 with
			// Standard gives 4000 and returns 2000.
			if (2000 < timeConstant)
			{
				timeConstant = 2000;
			}
			return timeConstant;
		}

		/// <summary>
		/// Maps each rate to the number in its member name; an unlisted value falls back to 5, the
		/// same result as Rate5.
		/// </summary>
		private static int SamlingRateTimeValue(MethodData.EnumSamplingRateType samplingRate)
		{
			int result = 0;
			switch (samplingRate)
			{
			case MethodData.EnumSamplingRateType.Rate5:
				result = 5;
				break;
			case MethodData.EnumSamplingRateType.Rate10:
				result = 10;
				break;
			case MethodData.EnumSamplingRateType.Rate25:
				result = 25;
				break;
			case MethodData.EnumSamplingRateType.Rate80:
				result = 80;
				break;
			case MethodData.EnumSamplingRateType.Rate160:
				result = 160;
				break;
			case MethodData.EnumSamplingRateType.Rate240:
				result = 240;
				break;
			case MethodData.EnumSamplingRateType.Rate320:
				result = 320;
				break;
			case MethodData.EnumSamplingRateType.Rate640:
				result = 640;
				break;
			case MethodData.EnumSamplingRateType.Rate1280:
				result = 1280;
				break;
			case MethodData.EnumSamplingRateType.Rate2000:
				result = 2000;
				break;
			default:
				result = 5;
				break;
			}
			return result;
		}

		/// <summary>
		/// The text uses the current culture, so Step0p5 may display as 0,5.
		/// </summary>
		public static string GetStepText(MethodData.EnumStepType type)
		{
			string result = "";
			switch (type)
			{
			case MethodData.EnumStepType.Step0p5:
				result = 0.5m.ToString();
				break;
			case MethodData.EnumStepType.Step1:
				result = 1m.ToString();
				break;
			case MethodData.EnumStepType.Step2:
				result = 2m.ToString();
				break;
			case MethodData.EnumStepType.Step3:
				result = 3m.ToString();
				break;
			case MethodData.EnumStepType.Step4:
				result = 4m.ToString();
				break;
			case MethodData.EnumStepType.Step5:
				result = 5m.ToString();
				break;
			case MethodData.EnumStepType.Step6:
				result = 6m.ToString();
				break;
			case MethodData.EnumStepType.Step7:
				result = 7m.ToString();
				break;
			case MethodData.EnumStepType.Step8:
				result = 8m.ToString();
				break;
			}
			return result;
		}

		/// <summary>
		/// Step1 to Step8 return the member's numeric value, which matches GetStepText only while
		/// those members are numbered 1 to 8; unlisted values give 0.
		/// </summary>
		public static double GetStepValue(MethodData.EnumStepType type)
		{
			double result = 0.0;
			switch (type)
			{
			case MethodData.EnumStepType.Step0p5:
				result = 0.5;
				break;
			case MethodData.EnumStepType.Step1:
			case MethodData.EnumStepType.Step2:
			case MethodData.EnumStepType.Step3:
			case MethodData.EnumStepType.Step4:
			case MethodData.EnumStepType.Step5:
			case MethodData.EnumStepType.Step6:
			case MethodData.EnumStepType.Step7:
			case MethodData.EnumStepType.Step8:
				result = (double)type;
				break;
			}
			return result;
		}

		public static string GetLampText(MethodData.EnumLampType type)
		{
			string result = "";
			switch (type)
			{
			case MethodData.EnumLampType.Off:
				result = NamedValues.Lamp_0;
				break;
			case MethodData.EnumLampType.D2:
				result = NamedValues.Lamp_1;
				break;
			case MethodData.EnumLampType.W:
				result = NamedValues.Lamp_2;
				break;
			case MethodData.EnumLampType.D2_W:
				result = NamedValues.Lamp_3;
				break;
			}
			return result;
		}

		/// <summary>
		/// Width1nm is labelled 1.2 on SPDM20A and 1 on any other model, while Width8nm uses one
		/// fixed text for every model.
		/// </summary>
		public static string GetSlitWidthText(MethodData.EnumSlitWidthType type, EnumPDAType model)
		{
			string result = "";
			switch (type)
			{
			case MethodData.EnumSlitWidthType.Width1nm:
				if (model == EnumPDAType.SPDM20A)
				{
					result = 1.2m.ToString();
				}
				else
				{
					result = 1m.ToString();
				}
				break;
			case MethodData.EnumSlitWidthType.Width8nm:
				result = NamedValues.SlitWidth_2;
				break;
			}
			return result;
		}

		/// <summary>
		/// Reversed and Positive each get a text; any other value, including an undefined one,
		/// gives an empty string.
		/// </summary>
		public static string GetPolarityText(MethodData.EnumPolarity type)
		{
			string result = "";
			if (type != MethodData.EnumPolarity.Reversed)
			{
				if (type == MethodData.EnumPolarity.Positive)
				{
					result = NamedValues.Polarity_1;
				}
			}
			else
			{
				result = NamedValues.Polarity_m1;
			}
			return result;
		}

		/// <summary>
		/// Null gives the default, a boxed int is returned as it is, and anything else is parsed
		/// from its ToString text. For example, "12" gives 12, a boxed long 3 gives 3, and "1.5" or
		/// "abc" gives the default.
		/// </summary>
		public static int GetIntValue(object target, int defaultValue = 0)
		{
			if (target == null)
			{
				return defaultValue;
			}
			int? boxedInt = target as int?;
			if (boxedInt != null)
			{
				return boxedInt.Value;
			}
			target.ToString();
			int result = defaultValue;
			if (!int.TryParse(target.ToString(), out result))
			{
				result = defaultValue;
			}
			return result;
		}

		/// <summary>
		/// Checks that the bandwidth is within 0 to limitBandWidth, then that the band centred on
		/// the wavelength fits inside min to max. The lower edge is tested first, so only one
		/// message comes back. For example, with min 190 and wavelength 200, bandwidth 20 puts the
		/// edge at 190 and passes, while bandwidth 30 puts it at 185 and fails.
		/// </summary>
		public static bool ValidateWavelengthBandwidth(int wavelength, decimal bandwidth, decimal min, decimal max, decimal limitBandWidth, out string errorMessage)
		{
			errorMessage = "";
			decimal d = limitBandWidth;
			bool result = true;
			if (bandwidth < 0m || d < bandwidth)
			{
				result = false;
				errorMessage = string.Format(Properties.Resources.ErrorMessage_BandwidthInvalidRange, 0, d, 1);
				return result;
			}
			decimal halfBandwidth = bandwidth / 2m;
			if ((decimal)wavelength - halfBandwidth < min)
			{
				result = false;
				errorMessage = string.Format(Properties.Resources.ErrorMessage_InvalidLowerWavelengthSetting, min);
			}
			else if (max < (decimal)wavelength + halfBandwidth)
			{
				result = false;
				errorMessage = string.Format(Properties.Resources.ErrorMessage_InvalidUpperWavelengthSetting, max);
			}
			return result;
		}

		/// <summary>
		/// Makes the same checks as ValidateWavelengthBandwidth but for a range: after rejecting a
		/// maximum below the minimum, it subtracts the half band from valueMin and adds it to
		/// valueMax. For example, 210 to 300 with bandwidth 20 against max 305 reaches 310 and
		/// fails.
		/// </summary>
		public static bool ValidateWavelengthRangeBandwidth(int valueMin, int valueMax, decimal bandwidth, decimal min, decimal max, decimal limitBandWidth, out string errorMessage)
		{
			errorMessage = "";
			decimal d = limitBandWidth;
			bool result = true;
			if (!MethodUIProcedure.ValidateValueRangeMinMaxReverse(valueMin, valueMax, out errorMessage))
			{
				result = false;
				return result;
			}
			if (bandwidth < 0m || d < bandwidth)
			{
				result = false;
				errorMessage = string.Format(Properties.Resources.ErrorMessage_BandwidthInvalidRange, 0, d, 1);
				return result;
			}
			decimal halfBandwidth = bandwidth / 2m;
			if ((decimal)valueMin - halfBandwidth < min)
			{
				result = false;
				errorMessage = string.Format(Properties.Resources.ErrorMessage_InvalidLowerWavelengthSetting, min);
			}
			else if (max < (decimal)valueMax + halfBandwidth)
			{
				result = false;
				errorMessage = string.Format(Properties.Resources.ErrorMessage_InvalidUpperWavelengthSetting, max);
			}
			return result;
		}

		public bool ValidateDataAquisitionSetting(bool useDataAcquisitionSettting, CalvetixNumericEditor ultraNumericEditor)
		{
			// Clearing the error text first means a disabled setting leaves no stale error; when
			// enabled, the editor checks its value against 0.01 to 9999.9.
			ultraNumericEditor.ErrorText = "";
			if (!useDataAcquisitionSettting)
			{
				return true;
			}
			double min = 0.01;
			double max = 9999.9;
			return ultraNumericEditor.ValidateValue(min, max);
		}

		public bool Validate2DDataAcquisitionSetting(MethodWavelengthSettingBase data, out string errorMessage)
		{
			return data.ValidateData(out errorMessage);
		}

		public bool ValidateSamplingRateSettingData(MethodData.EnumSamplingRateType samplingRate, MethodData.EnumTimeConstantType timeConstantMode, int timeConstantValue, out string errorMessage)
		{
			errorMessage = "";
			// Only the Other mode is range-checked; every other mode returns true.
			if (timeConstantMode != MethodData.EnumTimeConstantType.Other)
			{
				return true;
			}
			bool result = true;
			int lowerLimit = 5;
			int upperLimit = 2000;
			// 0 means no filter and is accepted. Otherwise any value from 5 to 2000 passes, so 7
			// passes even though it is not in TimeConstantPossibleValues, and 3 fails.
			if (timeConstantValue == 0)
			{
				return result;
			}
			if (timeConstantValue < lowerLimit || upperLimit < timeConstantValue)
			{
				string range = "0, " + lowerLimit;
				errorMessage = string.Format(Properties.Resources.ErrorMessage_InvalidRange, range, upperLimit, 1);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// M30A uses the BELRARO wavelength limits, and the reference bandwidth limit is fixed at 100.
		/// The same message goes to both outputs because a single check covers wavelength and
		/// bandwidth together.
		/// </summary>
		public bool ValidateReferenceSetting(int wavelength, decimal bandwidth, out string errorMessageWavelength, out string errorMessageBandwidth, EnumPDAType type)
		{
			errorMessageWavelength = "";
			errorMessageBandwidth = "";
			decimal min = 0m;
			decimal max = 0m;
			// Any other model leaves min and max at 0, so every positive wavelength fails the
			// upper-edge check.
			switch (type)
			{
			case EnumPDAType.SPDM30A:
				min = (decimal)MethodData.MinWavelength_BELRARO;
				max = (decimal)MethodData.MaxWavelength_BELRARO;
				break;
			case EnumPDAType.SPDM20A:
				min = (decimal)MethodData.MinWavelength_M20A;
				max = (decimal)MethodData.MaxWavelength_M20A;
				break;
			}
			string errorMessage = "";
			bool result = MethodUIProcedure.ValidateWavelengthBandwidth(wavelength, bandwidth, min, max, 100m, out errorMessage);
			errorMessageWavelength = errorMessage;
			errorMessageBandwidth = errorMessage;
			return result;
		}

		/// <summary>
		/// Copies the first MaxAnalogChannel 2D settings into the analog list by index and resets
		/// each output range to its initial value. Both lists need at least that many entries, or
		/// the list indexer throws.
		/// </summary>
		public void CopyFrom2dToAnalog()
		{
			for (int i = 0; i < MethodData.MaxAnalogChannel; i++)
			{
				this._data.AnalogSettingList[i].CopyData(this._data.WavelengthSetting2DList[i]);
				this._data.AnalogSettingList[i].OutputRangeType = MethodWavelengthSettingAnalog.Init_OutputRange;
			}
		}

		/// <summary>
		/// Returns 0 when acquisition is off or the range is reversed, and an equal minimum and
		/// maximum also gives 0. Otherwise the span times 468.75 is divided by the step times the
		/// rate's numeric enum value; for example, a span of 200 with step 2 and a rate numbered 25
		/// gives 200 * 468.75 / 50 = 1875.
		/// </summary>
		public static double Calc3DDataRate(MethodData.EnumSamplingRateType samplingRate, double fromWavelength, double toWavelength, MethodData.EnumStepType step, bool acquire)
		{
			if (!acquire)
			{
				return 0.0;
			}
			if (toWavelength < fromWavelength)
			{
				return 0.0;
			}
			double span = toWavelength - fromWavelength;
			int samplingInterval = (int)samplingRate;
			double stepValue = MethodUIProcedure.GetStepValue(step);
			return span * MethodUIProcedure.DataRateCoefficient / (stepValue * (double)samplingInterval);
		}

		/// <summary>
		/// On any model other than SPDM20A, the range is the full int range. _configData is read
		/// without a null check, so a configuration must be loaded first.
		/// </summary>
		internal void GetCellTemperatureRange(out int min, out int max)
		{
			min = int.MinValue;
			max = int.MaxValue;
			if (this._configData.Model == EnumPDAType.SPDM20A)
			{
				min = MethodData.MinCellTemperature_M20A;
				max = MethodData.MaxCellTemperature_M20A;
			}
		}

		/// <summary>
		/// With no procedure the full M30A step set is offered.
		/// </summary>
		internal static List<MethodData.EnumStepType> GetSupportedStep(MethodUIProcedure procedureRef)
		{
			EnumPDAType eModelType = EnumPDAType.SPDM30A;
			if (procedureRef != null)
			{
				eModelType = procedureRef.Model;
			}
			// Enum.GetValues returns members sorted by their numeric values, so the list keeps
			// that order.
			Array values = Enum.GetValues(typeof(MethodData.EnumStepType));
			List<MethodData.EnumStepType> list = new List<MethodData.EnumStepType>();
			foreach (object obj in values)
			{
				MethodData.EnumStepType stepType = (MethodData.EnumStepType)obj;
				if (MethodUIProcedure.SupportedStepType(eModelType, stepType))
				{
					list.Add(stepType);
				}
			}
			return list;
		}

		/// <summary>
		/// Only the combination of SPDM20A and Step0p5 is excluded.
		/// </summary>
		private static bool SupportedStepType(EnumPDAType model, MethodData.EnumStepType stepType)
		{
			return model != EnumPDAType.SPDM20A || stepType != MethodData.EnumStepType.Step0p5;
		}

		internal List<MethodData.EnumTimeConstantType> GetTimeConstantItems()
		{
			// On SPDM20A only the modes other than Fast, Standard and Slow remain, in line with
			// TimeConstantModeEnabled being false there.
			List<MethodData.EnumTimeConstantType> list = new List<MethodData.EnumTimeConstantType>(Enum.GetValues(typeof(MethodData.EnumTimeConstantType)).Cast<MethodData.EnumTimeConstantType>());
			if (this.Model == EnumPDAType.SPDM20A)
			{
				list.Remove(MethodData.EnumTimeConstantType.Fast);
				list.Remove(MethodData.EnumTimeConstantType.Standard);
				list.Remove(MethodData.EnumTimeConstantType.Slow);
			}
			return list;
		}

		internal List<int> GetTimeConstantValueItems()
		{
			List<int> list = new List<int>(MethodUIProcedure.TimeConstantPossibleValues);
			// On SPDM20A, removing the five values in TimeConstantImPossibleValues_M20A leaves 0,
			// 10, 25, 80, 160, 240, 320, 640, 1280 and 2000.
			if (this.Model == EnumPDAType.SPDM20A)
			{
				list.RemoveAll((int m) => MethodUIProcedure.TimeConstantImPossibleValues_M20A.Contains(m));
			}
			return list;
		}

		/// <summary>
		/// This and the next two checks are true only for SPDM30A, which includes the case with no
		/// configuration, since Model falls back to SPDM30A.
		/// </summary>
		internal bool AdjustTimeConstantValueEnabled()
		{
			return this.Model == EnumPDAType.SPDM30A;
		}

		internal bool CustomTimeConstantValueEnabled()
		{
			return this.Model == EnumPDAType.SPDM30A;
		}

		internal bool TimeConstantModeEnabled()
		{
			return this.Model == EnumPDAType.SPDM30A;
		}

		/// <summary>
		/// Read by the model-dependent properties. It is set only by SetConfigSettings and cleared
		/// only when the embedded configuration in SetMethodSettings throws UCFatalException.
		/// </summary>
		private ConfigData _configData;

		/// <summary>
		/// Starts as an empty method so the properties work before any XML is loaded. It becomes
		/// null only after SetMethodSettings fails with no configuration, and PreGetMethodSettings
		/// or SetConfigSettings then repairs it.
		/// </summary>
		private MethodData _data = new MethodData();

		/// <summary>
		/// 0 is the no-filter choice, which TimeConstantValue keeps as a flag rather than a number.
		/// 2000 matches the cap in ConvertTimeConstant and the upper limit in
		/// ValidateSamplingRateSettingData.
		/// </summary>
		public static readonly int[] TimeConstantPossibleValues = new int[]
		{
			0,
			5,
			10,
			25,
			50,
			80,
			100,
			160,
			240,
			320,
			480,
			640,
			960,
			1280,
			2000
		};

		public static readonly int[] TimeConstantImPossibleValues_M20A = new int[]
		{
			5,
			50,
			100,
			480,
			960
		};

		/// <summary>
		/// A fixed factor used only by Calc3DDataRate.
		/// </summary>
		private static readonly double DataRateCoefficient = 468.75;
	}
}
