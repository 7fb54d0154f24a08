/*
 * Builds a printable report for an oven method from its configuration XML and settings. The
 * configuration decides the report's ID, module type and model name, and whether a valve section
 * appears. A General section is always added, and a time program section only when entries exist.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.Oven.Report;
using Calvetix.LCDriver.LC2030.Oven.Resources;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.LC2030.Oven
{
	public class MethodReportManager : UCReportManagerBase<MethodData, MethodPropertyManager>
	{
		public override ReportData CreateReportData(MethodData methodData)
		{
			// A null argument falls back to the default data.
			MethodData method = (methodData == null) ? _defaultData : methodData;
			// ConfigurationXmlのnullや空文字の場合はデフォルトのXMLを入れておく
			// レポートの場合、設定XMLが取得できないまま出力することがあるため対策として入れておく
			// （要望内容： 保存メソッドを使わずにDLLのみから設定シート印刷するから問題なんじゃねが）
			if (string.IsNullOrEmpty(method.ConfigurationXml))
			{
				// This writes into the method object itself, so the caller's instance, or the
				// default data, keeps the filled-in configuration.
				method.ConfigurationXml = _defaultData.ConfigurationXml;
			}

			OvenProperty property = new OvenProperty(method.ConfigurationXml);

			ReportData reportData = new ReportData(property.GetReportID(), property.GetModuleType(), property.GetModelName());

			ParameterDataFactory parameterDataFactory
				= new ParameterDataFactory(new DefaultStringValueProvider(new NamedValueResoucreHelper(NamedValues.ResourceManager)));
			SectionReportDataFactory sectionDataFactory =
				new SectionReportDataFactory(parameterDataFactory, ReportSection.ResourceManager);

			SectionData section_General = sectionDataFactory.Create<MethodData>("General", _propertyManager, method);
			reportData.Add(section_General);

			// MTS configurations get no valve section.
			if (property.IsMTS == false)
			{
				RotaryValveDataFactory rv_Factory = new RotaryValveDataFactory(parameterDataFactory, ReportSection.ResourceManager, property);
			
				SectionData section_Valve = rv_Factory.Create("Valve", _propertyManager, method);
				reportData.Add(section_Valve);
			}
			
			List<TimeProgramData> tp = method.TimeProgram;
			// A null or empty time program adds no section.
			if (tp != null && tp.Count != 0)
			{
				SectionData section_TimeProgram = new TimePGMReportDataFactory_IntegratedLC(tp, new TimeProgramCommandValueCreator()).Create();
				reportData.Add(section_TimeProgram);
			}
			
			return reportData;
		}

		protected override System.Xml.Serialization.XmlSerializer GetSerializer()
		{
			// Uses the one serializer shared by all MethodData instances.
			return MethodData.Serializer;
		}
	}
}
