/*
 * Turns report values into display strings. Integer model IDs of the degassing unit, the solenoid
 * valve and valves A to D are mapped to names by the helper for each type. Valves A and B use the
 * two-position names, and C and D use the six-position names. Any other ID or value type goes to a
 * DefaultStringValueProvider built on the same named-value helper. The two entry points, one for
 * key values and one for raw objects, apply the same mapping.
 */
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Subcontroller.Report
{
	/// <summary>
	/// 報表字串產生
	/// </summary>
	public class ConfigStringValueProvider : IReportStringValueProvider
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="namedValueResourceHelper"></param>
		/// <param name="property"></param>
		public ConfigStringValueProvider(NamedValueResoucreHelper namedValueResourceHelper, SubControllerProperty property)
		{
			_property = property;
			// The fallback provider handles every ID that this class does not map itself.
			_defaultStringValueProvider = new DefaultStringValueProvider(namedValueResourceHelper);
		}

		SubControllerProperty _property;
		DefaultStringValueProvider _defaultStringValueProvider;


		#region IReportStringValueProvider メンバ

		/// <summary>
		/// 依 RCKeyValue 取得字串
		/// </summary>
		/// <param name="identification"></param>
		/// <param name="rcValue"></param>
		/// <returns></returns>
		public string GetStringValueByRCValue(IUCKeyIdentification identification, IUCKeyValue rcValue)
		{
			// Only integer key values are mapped. A model ID held in any other key-value type gets
			// the default string.
			var iRCValue = rcValue as IUCKeyValueInt;
			if (iRCValue == null)
			{
				return _defaultStringValueProvider.GetStringValueByRCValue(identification, rcValue);
			}

			// For example, ID "ValveD_Model" with value 3 is cast to EnumSixValveType and named by
			// GetSixPosValveName. The same value under "ValveB_Model" is cast to EnumTwoValveType
			// instead.
			if (identification.ID == "DegassingUnit_Model")
			{
				return ConfigData.GetDegassingUnitName((DegassingUnitData.EnumDegassingUnitType)iRCValue.Value);
			}
			else if (identification.ID == "SolenoidValve_Model")
			{
				return ValveType.GetSubControllerSolenoidValveName((EnumSubControllerSolenoidValveType)iRCValue.Value);
			}
			else if (identification.ID == "ValveA_Model" || identification.ID == "ValveB_Model")
			{
				return ValveType.GetTwoPosValveName((EnumTwoValveType)iRCValue.Value);
			}
			else if (identification.ID == "ValveC_Model" || identification.ID == "ValveD_Model")
			{
				return ValveType.GetSixPosValveName((EnumSixValveType)iRCValue.Value);
			}
			else
			{
				return _defaultStringValueProvider.GetStringValueByRCValue(identification, rcValue);
			}
		}

		/// <summary>
		/// 依 value 取得字串
		/// </summary>
		/// <param name="identification"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public string GetStringValue(IUCKeyIdentification identification, object value)
		{
			// The as int? cast succeeds only for a boxed Int32. A null value, or another numeric
			// type such as long, goes to the default provider.
			var iValue = value as int?;
			if (iValue == null)
			{
				return _defaultStringValueProvider.GetStringValue(identification, value);
			}

			// Uses the same ID-to-enum mapping as GetStringValueByRCValue, so the two branches
			// must be changed together.
			if (identification.ID == "DegassingUnit_Model")
			{
				return ConfigData.GetDegassingUnitName((DegassingUnitData.EnumDegassingUnitType)iValue.Value);
			}
			else if (identification.ID == "SolenoidValve_Model")
			{
				return ValveType.GetSubControllerSolenoidValveName((EnumSubControllerSolenoidValveType)iValue.Value);
			}
			else if (identification.ID == "ValveA_Model" || identification.ID == "ValveB_Model")
			{
				return ValveType.GetTwoPosValveName((EnumTwoValveType)iValue.Value);
			}
			else if (identification.ID == "ValveC_Model" || identification.ID == "ValveD_Model")
			{
				return ValveType.GetSixPosValveName((EnumSixValveType)iValue.Value);
			}
			else
			{
				return _defaultStringValueProvider.GetStringValue(identification, value);
			}
		}
		#endregion
	}
}
