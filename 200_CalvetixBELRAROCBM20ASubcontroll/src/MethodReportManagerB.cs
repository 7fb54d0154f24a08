/*
 * Builds the report data for a SUBCONB method: a module header with the model name, a rotary-valve
 * section, and a time-program section only when the method has one. Missing input is first
 * replaced from the inherited default data, so every later lookup works on a filled object.
 * Serialization of the report uses the serializer that MethodDataB already holds.
 */
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.LCDriver.Logger;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.Subcontroller.Report;
using Calvetix.BELRARO.CBM20A.Subcontroller.Resources;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
	public class MethodReportManagerB : RCReportManagerBase<MethodDataB, MethodPropertyManagerB>
	{
		#region 定数
		/// <summary>
		/// ReportDataを取得する項目名-Subcon
		/// </summary>
		private const string PROPERTYNAME_COMPONENTNAME_B = "SUBCONB";
		#endregion

		#region 公開関数
		public override ReportData CreateReportData(MethodDataB methodData)
		{
			// A null method falls back to the default data, so a report is always produced.
			MethodDataB targetData = methodData == null ? _defaultData : methodData;
			if (string.IsNullOrEmpty(targetData.ConfigurationXml))
			{
				// This writes into the caller's method object when its configuration XML is empty,
				// not into a copy.
				targetData.ConfigurationXml = _defaultData.ConfigurationXml;
			}

			// Propertyクラス
			SubControllerProperty subConProperty = new SubControllerProperty(targetData);

			// Display strings come from the NamedValues resource table. The single factory built
			// on it is shared by both sections, so they format values the same way.
			DefaultStringValueProvider valueProvider = new DefaultStringValueProvider(new NamedValueResoucreHelper(NamedValues.ResourceManager));
			Calvetix.BELRARO.CBM20A.LCBase.ParameterDataFactory parameterDataFactory = new Calvetix.BELRARO.CBM20A.LCBase.ParameterDataFactory(valueProvider);

			// モジュール名
			ReportData reportData = new ReportData(PROPERTYNAME_COMPONENTNAME_B,
				ComponentName.SUBCONB,
				subConProperty.GetModelName());

			// <! PositionValve
			PositionValveDataFactory pv_factory = new PositionValveDataFactory(parameterDataFactory, ReportSection.ResourceManager, subConProperty);
			// The rotary-valve section reads its values through the inherited property manager,
			// from the same targetData that may have just received the default configuration XML.
			SectionData pvSectionData = pv_factory.Create("RotaryValve", this._propertyManager, targetData);
			reportData.Add(pvSectionData);
			// >! PositionValve

			// TimePacam Report
			if (targetData.TimeProgram != null)
			{
				// Key descriptions for the time program come from the property manager's
				// "TimeProgram" description, looked up before the value itself.
				TimePGMKeyIdentificationRepository keyIdentificationRepository = new TimePGMKeyIdentificationRepository(this._propertyManager.GetDescription("TimeProgram"), parameterDataFactory);
				Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue timeValue = null;

				// GetValue fills timeValue through its out parameter. The section factory below is
				// built from whatever it returns.
				this._propertyManager.GetValue(targetData, "TimeProgram", out timeValue);

				TimePGMReportDataFactory timeFac = new TimePGMReportDataFactory(timeValue, keyIdentificationRepository);
				SectionData timeSection = timeFac.Create();
				reportData.Add(timeSection);
			}


			return reportData;
		}
		#endregion

		#region 非公開関数
		/// <summary>
		/// レポートデータを書き込むためのXmlSerializerを取得
		/// </summary>
		/// <returns>レポートデータを書き込むためのXmlSerializer</returns>
		protected override System.Xml.Serialization.XmlSerializer GetSerializer()
		{
			return MethodDataB.Serializer;
		}
		#endregion
	}
}
