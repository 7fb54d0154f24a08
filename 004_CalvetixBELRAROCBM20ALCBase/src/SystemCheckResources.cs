/*
 * Serves three resource IDs through the IUCResources interfaces. CheckMode and ReportType are held
 * in this object's fields and can be read and written. Result is read-only and is the injected
 * service's current SystemCheckReportData serialized to XML text. The batch methods call the
 * single-ID method for each ID in order, return entries aligned with the input, and return false
 * if any entry is not OK. ExecuteResourceAction answers UnknownID for every ID.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
	public class SystemCheckResources : IUCResourceDescriptions, IUCResources
	{
		private ISystemCheckResultService _systemCheckResultService;

		public SystemCheckResources(ISystemCheckResultService service)
		{
			// The service is consulted only when Result is read.
			_systemCheckResultService = service;

			// Unlike SystemCheckRequest, this resource starts in StrictCheck mode with the Consume and
			// UnitCheck report flags.
			_mode = EnumSystemCheckMode.StrictCheck;
			_reportType = FlagSystemCheckReportType.Consume | FlagSystemCheckReportType.UnitCheck;
		}

		private EnumSystemCheckMode _mode;
		private FlagSystemCheckReportType _reportType;

		#region IUCResource member

		public IUCKeyIdentification GetResourceDescription(string ID)
		{
			switch (ID)
			{
				case "CheckMode":
					return RCPropertyDescription.CreateString(ID, "CheckMode",
						eKeyIdentificationAccessModeTypes.ReadWrite);
                case "ReportType":
					// ReportType is described as an int from 0 up to Consume, UnitCheck, WaveCheck
					// and Log combined. Detail is not part of that maximum.
					return RCPropertyDescription.CreateIntMinmax(ID, "ReportType", "",
						1,
						0,
						(int)
							(FlagSystemCheckReportType.Consume | FlagSystemCheckReportType.UnitCheck |
							 FlagSystemCheckReportType.WaveCheck | FlagSystemCheckReportType.Log), 3, eKeyIdentificationAccessModeTypes.ReadWrite);
                case "Result":
					return RCPropertyDescription.CreateString(ID, "Result",
						eKeyIdentificationAccessModeTypes.ReadOnly);
			}

			// Unknown IDs yield null rather than an exception.
			return null;
		}

		public IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
		{
			// strCategory is not consulted; all three descriptions come back for any category.
			return (new List<IUCKeyIdentification>()
			{
                 RCPropertyDescription.CreateString("CheckMode", "CheckMode",
                        eKeyIdentificationAccessModeTypes.ReadWrite),
                RCPropertyDescription.CreateIntMinmax("ReportType", "ReportType", "", 1,
                        0,
                        (int)(FlagSystemCheckReportType.Consume | FlagSystemCheckReportType.UnitCheck | FlagSystemCheckReportType.WaveCheck | FlagSystemCheckReportType.Log), 3, eKeyIdentificationAccessModeTypes.ReadWrite),
                RCPropertyDescription.CreateString("Result", "Result",
                        eKeyIdentificationAccessModeTypes.ReadOnly),
			}).ToArray();
		}

		public IUCKeyIdentification[] GetResourceDescriptions(string[] IDs)
		{
			List<IUCKeyIdentification> keys = new List<IUCKeyIdentification>();

			foreach (string ID in IDs)
			{
				// Unknown IDs add a null entry, so the array keeps one slot per requested ID.
				keys.Add(GetResourceDescription(ID));
			}

			return keys.ToArray();
		}

		public IUCResourceResult CheckResource(string ID)
		{
			switch (ID)
			{
                case "CheckMode":
				case "ReportType":
				case "Result":
					return RCResourceResult.OK;
			}

			// Any other ID, including null, is reported as UnknownID.
			return RCResourceResult.UnknownID;
		}

		public bool CheckResources(string[] IDs, out IUCResourceResult[] results)
		{
			results = null;
			bool result = true;

			List<IUCResourceResult> ret = new List<IUCResourceResult>();

			foreach (string ID in IDs)
			{
				IUCResourceResult res = CheckResource(ID);
				// One non-OK entry makes the overall result false, but every ID is still checked.
				if (res.ResourceResult != EResourceResult.OK)
				{
					result = false;
				}

				ret.Add(res);
			}

			results = ret.ToArray();
			return result;
		}

		public IUCResourceResult ExecuteResourceAction(string resourceID, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters)
		{
			outParameters = null;

			return RCResourceResult.UnknownID;
		}

		public bool GetResourceProperties(string[] IDs, out IUCKeyValue[] values, out IUCResourceResult[] results)
		{
			values = null;
			results = null;
			bool result = true;

			List<IUCKeyValue> outValues = new List<IUCKeyValue>();
			List<IUCResourceResult> retStrs = new List<IUCResourceResult>();

			foreach (string ID in IDs)
			{
				IUCKeyValue outValue;
				IUCResourceResult getResult = GetResourceProperty(ID, out outValue);
				if (getResult.ResourceResult != EResourceResult.OK)
				{
					result = false;
				}

				// Failed IDs add a null value, which keeps values and results index-aligned.
				outValues.Add(outValue);
				retStrs.Add(getResult);
			}

			values = outValues.ToArray();
			results = retStrs.ToArray();
			return result;
		}

		public IUCResourceResult GetResourceProperty(string ID, out IUCKeyValue value)
		{
			value = null;

            if (ID == "CheckMode")
			{
				// CheckMode is reported as the enum name, the same form SetResourceProperty
				// accepts.
				value = DataFactory.CreateKeyValueString();
				value.ID = ID;
				((IUCKeyValueString)value).Value = _mode.ToString();
				return RCResourceResult.OK;
			}

            if (ID == "ReportType")
			{
				value = DataFactory.CreateKeyValueInt();
				value.ID = ID;
				((IUCKeyValueInt)value).Value = (int)_reportType;
				return RCResourceResult.OK;
			}

            if (ID == "Result")
			{
				// Result is Unavailable until the service is initialized and has a report; only
				// then is a value object created.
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

				XmlSerializer serializer = SystemCheckReportData.Serializer;
				using (StringWriter sw = new StringWriter())
				{
					try
					{
						serializer.Serialize(sw, data);

						((IUCKeyValueString)value).Value = sw.ToString();
					}
					catch (Exception)
					{
						// A serialization failure drops the partly built value, so the caller sees
						// null together with Unavailable.
						value = null;
						return RCResourceResult.Unavailable;
					}
				}

				return RCResourceResult.OK;
			}

			return RCResourceResult.UnknownID;
		}

		public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
		{
			bool result = true;

			List<IUCResourceResult> retStrs = new List<IUCResourceResult>();
			// Each value is applied as soon as it is reached, so a failure later in the array
			// leaves earlier changes in place.
			foreach (IUCKeyValue value in values)
			{
				IUCResourceResult setResult = SetResourceProperty(value);
				if (setResult.ResourceResult != EResourceResult.OK)
				{
					result = false;
				}

				retStrs.Add(setResult);
			}

			results = retStrs.ToArray();
			return result;
		}

		public IUCResourceResult SetResourceProperty(IUCKeyValue value)
		{
            if (value.ID == "CheckMode")
			{
				IUCKeyValueString val = value as IUCKeyValueString;
				// A value of the wrong key-value type gives InvalidType before any parsing.
				if (val == null)
				{
					return RCResourceResult.InvalidType;
				}

				EnumSystemCheckMode mode;

				try
				{
					// Enum.Parse is case-sensitive here. A null or unknown name gives InvalidValue
					// and leaves _mode unchanged.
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
				IUCKeyValueInt val = value as IUCKeyValueInt;
				if (val == null)
				{
					return RCResourceResult.InvalidType;
				}

				FlagSystemCheckReportType type = FlagSystemCheckReportType.None;

				try
				{
					// The int is cast with no range check, so any value is stored, including
					// values above the described maximum.
					type = (FlagSystemCheckReportType)val.Value;
				}
				catch (Exception)
				{
					return RCResourceResult.InvalidValue;
				}

				_reportType = type;

				return RCResourceResult.OK;
			}

			// Only CheckMode and ReportType can be set; any other ID, Result included, gives
			// UnknownID.
			return RCResourceResult.UnknownID;
		}

		#endregion
	}
}
