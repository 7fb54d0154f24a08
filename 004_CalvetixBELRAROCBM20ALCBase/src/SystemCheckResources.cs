using Agilent.RapidControl.KeyValueIdentificationInterfaces;
using Agilent.RapidControl.KeyValueInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
	public class SystemCheckResources : IRCResourceDescriptions, IRCResources
	{
		private ISystemCheckResultService _systemCheckResultService;

		public SystemCheckResources(ISystemCheckResultService service)
		{
			_systemCheckResultService = service;

			// Unlike SystemCheckRequest, this resource starts in Detail mode with the Consume and
			// UnitCheck report flags.
			_mode = EnumSystemCheckMode.Detail;
			_reportType = FlagSystemCheckReportType.Consume | FlagSystemCheckReportType.UnitCheck;
		}

		private EnumSystemCheckMode _mode;
		private FlagSystemCheckReportType _reportType;

		#region IRCResource member

		public IRCKeyIdentification GetResourceDescription(string ID)
		{
			switch (ID)
			{
				case "CheckMode":
					return RCPropertyDescription.CreateString(ID, "CheckMode",
						eKeyIdentificationAccessModeTypes.Properties_Write);
                case "ReportType":
					// ReportType is described with a range from 0 up to the combination of the
					// Consume, UnitCheck, WaveCheck and Log flags.
					return RCPropertyDescription.CreateIntMinmax(ID, "ReportType", "",
						1,
						0,
						(int)
							(FlagSystemCheckReportType.Consume | FlagSystemCheckReportType.UnitCheck |
							 FlagSystemCheckReportType.WaveCheck | FlagSystemCheckReportType.Log), 3, eKeyIdentificationAccessModeTypes.Properties_Write);
                case "Result":
					return RCPropertyDescription.CreateString(ID, "Result",
						eKeyIdentificationAccessModeTypes.Properties_Read);
			}

			return null;
		}

		public IRCKeyIdentification[] GetResourceDescriptions(string strCategory)
		{
			// This list must stay in line with the cases in GetResourceDescription; the category
			// argument is ignored.
			return (new List<IRCKeyIdentification>()
			{
                 RCPropertyDescription.CreateString("CheckMode", "CheckMode",
                        eKeyIdentificationAccessModeTypes.Properties_Write),
                RCPropertyDescription.CreateIntMinmax("ReportType", "ReportType", "", 1,
                        0,
                        (int)(FlagSystemCheckReportType.Consume | FlagSystemCheckReportType.UnitCheck | FlagSystemCheckReportType.WaveCheck | FlagSystemCheckReportType.Log), 3, eKeyIdentificationAccessModeTypes.Properties_Write),
                RCPropertyDescription.CreateString("Result", "Result",
                        eKeyIdentificationAccessModeTypes.Properties_Read),
			}).ToArray();
		}

		public IRCKeyIdentification[] GetResourceDescriptions(string[] IDs)
		{
			List<IRCKeyIdentification> keys = new List<IRCKeyIdentification>();

			foreach (string ID in IDs)
			{
				// Unknown IDs add null entries, so the array keeps one entry per requested ID.
				keys.Add(GetResourceDescription(ID));
			}

			return keys.ToArray();
		}

		public IRCResourceResult CheckResource(string ID)
		{
			switch (ID)
			{
                case "CheckMode":
				case "ReportType":
				case "Result":
					return RCResourceResult.OK;
			}

			return RCResourceResult.UnknownID;
		}

		public bool CheckResources(string[] IDs, out IRCResourceResult[] results)
		{
			results = null;
			bool result = true;

			List<IRCResourceResult> ret = new List<IRCResourceResult>();

			foreach (string ID in IDs)
			{
				IRCResourceResult res = CheckResource(ID);
				if (res.ResourceResult != EResourceResult.OK)
				{
					result = false;
				}

				ret.Add(res);
			}

			results = ret.ToArray();
			return result;
		}

		public IRCResourceResult ExecuteResourceAction(string resourceID, IRCKeyValueCollection inParameters, out IRCKeyValueCollection outParameters)
		{
			outParameters = null;

			return RCResourceResult.UnknownID;
		}

		public bool GetResourceProperties(string[] IDs, out IRCKeyValue[] values, out IRCResourceResult[] results)
		{
			values = null;
			results = null;
			bool result = true;

			List<IRCKeyValue> outValues = new List<IRCKeyValue>();
			List<IRCResourceResult> retStrs = new List<IRCResourceResult>();

			foreach (string ID in IDs)
			{
				IRCKeyValue outValue;
				IRCResourceResult getResult = GetResourceProperty(ID, out outValue);
				if (getResult.ResourceResult != EResourceResult.OK)
				{
					result = false;
				}

				// A failed lookup still adds a null value, keeping values and results aligned with
				// the IDs.
				outValues.Add(outValue);
				retStrs.Add(getResult);
			}

			values = outValues.ToArray();
			results = retStrs.ToArray();
			return result;
		}

		public IRCResourceResult GetResourceProperty(string ID, out IRCKeyValue value)
		{
			value = null;

            if (ID == "CheckMode")
			{
				value = DataFactory.CreateKeyValueString();
				value.ID = ID;
				((IRCKeyValueString)value).Value = _mode.ToString();
				return RCResourceResult.OK;
			}

            if (ID == "ReportType")
			{
				value = DataFactory.CreateKeyValueInt();
				value.ID = ID;
				((IRCKeyValueInt)value).Value = (int)_reportType;
				return RCResourceResult.OK;
			}

            if (ID == "Result")
			{
				// The result is read only after the service reports that it is initialized;
				// otherwise it is Unavailable.
				if (!_systemCheckResultService.Initialized())
				{
					return RCResourceResult.Unavailable;
				}

				SystemCheckReportData data = _systemCheckResultService.GetSystemCheckResult();
				if (data == null)
				{
					return RCResourceResult.Unavailable;
				}

				value = DataFactory.CreateKeyValueString();
				value.ID = ID;

				XmlSerializer s = SystemCheckReportData.Serializer;
				using (StringWriter sw = new StringWriter())
				{
					try
					{
						s.Serialize(sw, data);

						((IRCKeyValueString)value).Value = sw.ToString();
					}
					catch (Exception)
					{
						// A serialization failure clears the partly built value, so callers never
						// get a half-filled result.
						value = null;
						return RCResourceResult.Unavailable;
					}
				}

				return RCResourceResult.OK;
			}

			return RCResourceResult.UnknownID;
		}

		public bool SetResourceProperties(IRCKeyValue[] values, bool rollbackOnUnavailableProperties, out IRCResourceResult[] results)
		{
			bool result = true;

			List<IRCResourceResult> retStrs = new List<IRCResourceResult>();
			// Every value is applied even after a failure; rollbackOnUnavailableProperties is not
			// used.
			foreach (IRCKeyValue value in values)
			{
				IRCResourceResult setResult = SetResourceProperty(value);
				if (setResult.ResourceResult != EResourceResult.OK)
				{
					result = false;
				}

				retStrs.Add(setResult);
			}

			results = retStrs.ToArray();
			return result;
		}

		public IRCResourceResult SetResourceProperty(IRCKeyValue value)
		{
            if (value.ID == "CheckMode")
			{
				IRCKeyValueString val = value as IRCKeyValueString;
				if (val == null)
				{
					return RCResourceResult.InvalidType;
				}

				EnumSystemCheckMode mode;

				try
				{
					// A mode name that does not parse leaves the current mode unchanged and
					// returns InvalidValue.
					mode = (EnumSystemCheckMode)Enum.Parse(typeof(EnumSystemCheckMode), val.Value);
				}
				catch (Exception)
				{
					return RCResourceResult.InvalidValue;
				}

				_mode = mode;

				return RCResourceResult.OK;
			}

            if (value.ID == "ReportType")
			{
				IRCKeyValueInt val = value as IRCKeyValueInt;
				if (val == null)
				{
					return RCResourceResult.InvalidType;
				}

				FlagSystemCheckReportType type = FlagSystemCheckReportType.None;

				try
				{
					// The enum cast never throws, so any integer is accepted, including values
					// outside the advertised range.
					type = (FlagSystemCheckReportType)val.Value;
				}
				catch (Exception)
				{
					return RCResourceResult.InvalidValue;
				}

				_reportType = type;

				return RCResourceResult.OK;
			}

			return RCResourceResult.UnknownID;
		}

		#endregion
	}
}
