/*
 * Builds the method report for the subcontroller under the module ID "SUBCON". The sections come
 * in this order: DegassingUnit and SolenoidValve from SV_DGU_DataFactory, then RotaryValve from
 * PositionValveDataFactory. A time-program section is added only when the method has a
 * TimeProgram. Values are printed through DefaultStringValueProvider, and no item filter is used.
 * GetSerializer gives the base MethodData's shared serializer.
 */
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.LCDriver.Logger;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.Subcontroller.Report;
using Calvetix.BELRARO.CBM20A.Subcontroller.Resources;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
	/// <summary>
	/// Works with MethodData and MethodPropertyManager; _propertyManager and _defaultData come from
	/// the base.
	/// </summary>
	public class MethodReportManager : RCReportManagerBase<MethodData, MethodPropertyManager>
	{
		#region 定数
		/// <summary>
		/// ReportDataを取得する項目名-Subcon
		/// </summary>
		private const string PROPERTYNAME_COMPONENTNAME_A = "SUBCON";
		#endregion

		#region 公開関数
		/// <summary>
		/// If no method is passed, the default method is used. An empty ConfigurationXml is
		/// replaced with the default's before SubControllerProperty reads the data.
		/// </summary>
		public override ReportData CreateReportData(MethodData methodData)
		{
			MethodData targetData = methodData == null ? _defaultData : methodData;
			if (string.IsNullOrEmpty(targetData.ConfigurationXml))
			{
				// This writes into the object that was passed in. The caller's methodData keeps
				// the default configuration XML after the call.
				targetData.ConfigurationXml = _defaultData.ConfigurationXml;
			}

			// Propertyクラス
			SubControllerProperty subConProperty = new SubControllerProperty(targetData);

			// Model IDs here go through the default provider, not ConfigStringValueProvider, so
			// they are not turned into valve or degassing names.
			DefaultStringValueProvider valueProvider = new DefaultStringValueProvider(new NamedValueResoucreHelper(NamedValues.ResourceManager));
			ParameterDataFactory parameterDataFactory = new ParameterDataFactory(valueProvider);

			// モジュール名
			ReportData reportData = new ReportData(PROPERTYNAME_COMPONENTNAME_A,
				ComponentName.SUBCON,
				subConProperty.GetModelName());

			// <! Degassing
			SV_DGU_DataFactory sv_dgu_factory = new SV_DGU_DataFactory(parameterDataFactory, ReportSection.ResourceManager, subConProperty);
			// The factory gets subConProperty as well as the section name.
			SectionData dgu_SectionData = sv_dgu_factory.Create("DegassingUnit", this._propertyManager, targetData);
			reportData.Add(dgu_SectionData);
			// >!

			// <! SolenoidValve
			SectionData sv_SectionData = sv_dgu_factory.Create("SolenoidValve", this._propertyManager, targetData);
			reportData.Add(sv_SectionData);
			// >! SolenoidValve

			// <! PositionValve
			PositionValveDataFactory pv_factory = new PositionValveDataFactory(parameterDataFactory, ReportSection.ResourceManager, subConProperty);
			// The positioned valves are reported in a single section named "RotaryValve".
			SectionData pvSectionData = pv_factory.Create("RotaryValve", this._propertyManager, targetData);
			reportData.Add(pvSectionData);
			// >! PositionValve

			// TimePacam Report
			if(targetData.TimeProgram != null)
			{
				// The repository is built from the TimeProgram description and the shared
				// parameter factory. Together with timeValue, it lets TimePGMReportDataFactory
				// build the section.
				TimePGMKeyIdentificationRepository keyIdentificationRepository = new TimePGMKeyIdentificationRepository(this._propertyManager.GetDescription("TimeProgram"), parameterDataFactory);
				Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue timeValue = null;

				// The result code of GetValue is ignored, and only timeValue is used. Because of
				// the override, timeValue has already been through the value converter.
				this._propertyManager.GetValue(targetData, "TimeProgram", out timeValue);
				
				TimePGMReportDataFactory timeFac = new TimePGMReportDataFactory(timeValue, keyIdentificationRepository);
				SectionData timeSection = timeFac.Create();
				reportData.Add(timeSection);
			}
			

			// The report has three sections, or four when a time program is present.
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
			// The base uses this serializer for the MethodData type.
			return MethodData.Serializer;
		}
		#endregion
	}
}
