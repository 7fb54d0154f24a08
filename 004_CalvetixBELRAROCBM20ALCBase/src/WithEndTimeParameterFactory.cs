/*
 * Turns one key value into ParameterData through ParameterDataFactory, using the description with
 * the same ID, and adjusts the two stop-time entries. AcquisitionStopTime depends on the
 * UseAcquisitionStopTime value in the same collection. The use flag itself is returned only in
 * ShowHidden report mode, and null is returned for entries that are dropped.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase.Resources;
using Calvetix.BELRARO.DataHelper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
	public class WithEndTimeParameterFactory : IParameterSectionFactory
	{
		private ParameterDataFactory _parameterDataFactory;

		public WithEndTimeParameterFactory(ParameterDataFactory parameterDataFactory)
		{
			_parameterDataFactory = parameterDataFactory;
		}

		public ParameterData Create(
			IUCKeyValue rcValue,
			List<IUCKeyIdentification> rcIdCollection,
			List<IUCKeyValue> rcValueCollection)
		{
			// If no description matches, null is passed to CreateByRCValue as is.
			IUCKeyIdentification rcID = rcIdCollection.FirstOrDefault(oneID => oneID.ID == rcValue.ID);

			var parameterData = _parameterDataFactory.CreateByRCValue(rcID, rcValue);

			if (rcValue.ID == "AcquisitionStopTime")
			{
				var useStopTime = rcValueCollection.FirstOrDefault(oneValue => oneValue.ID == "UseAcquisitionStopTime")
					as IUCKeyValueBool;
				// If the flag is missing or not a bool, the stop-time entry is dropped.
				if (useStopTime == null) { return null; }

				// With the flag off, the time is replaced by the
				// AcquisitionStopTime_SameAsStopTime report string and the unit is cleared.
				if (!useStopTime.Value)
				{
					parameterData.Value = MethodReportStrings.AcquisitionStopTime_SameAsStopTime;
					parameterData.Unit = String.Empty;
				}

				return parameterData;
			}
			else if (rcValue.ID == "UseAcquisitionStopTime")
			{
				IOptionalSettings setting = OptionalSettings.Settings;
				// The flag itself is reported only in ShowHidden report mode.
				if (setting.ReportMode != EnumReportMode.ShowHidden) { return null; }

				return parameterData;
			}
			return parameterData;
		}
	}
}
