/*
 * Turns a method's saved settings into a sectioned report. CreateReportData uses _defaultData when
 * the argument is null or its configuration XML is empty, reads model details from that XML
 * through OvenProperty, and builds sections through factories that share one parameter factory and
 * one resource-backed string provider. Sections are added as General, Advanced, Valve (skipped for
 * CTO-30AS), then the time program. GetSerializer hands MethodData's shared serializer to the base
 * class.
 */
using System.Xml.Serialization;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.Oven.Report;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.Oven
{
	/// <summary>
	/// メソッドのレポートマネージャ
	/// </summary>
	public class MethodReportManager : RCReportManagerBase<MethodData, MethodPropertyManager>
	{
		/// <summary>
		/// レポートデータ
		/// </summary>
		/// <param name="methodData">メソッドデータのインスタンス</param>
		/// <returns>レポートデータのインスタンス</returns>
		public override ReportData CreateReportData(MethodData methodData)
		{
			// 引数がnullの場合、デフォルトデータを使用
			MethodData data = methodData == null ? _defaultData : methodData;

			// Only the XML is borrowed from the default here; the rest of the caller's data is
			// kept, and the caller's own object is changed.
			if (string.IsNullOrEmpty(data.ConfigurationXml))
			{
				data.ConfigurationXml = _defaultData.ConfigurationXml;
			}
			OvenProperty prop = new OvenProperty(data.ConfigurationXml);

			// ReportDataの生成
			ReportData rptData = new ReportData(prop.GetReportID(), prop.GetModuleType(), prop.GetModelName());

			// NamedValueの値のリソース化に対するフォーマットに対応
			NamedValueResoucreHelper nvh = new NamedValueResoucreHelper(Resources.NamedValues.ResourceManager);
			DefaultStringValueProvider sp = new DefaultStringValueProvider(nvh);

			// ParameterDataのファクトリを生成
			ParameterDataFactory paramFac = new ParameterDataFactory(sp);

			// HTMLレポート出力項目・順序の制御
			ReportItemFilter itemFilter = new ReportItemFilter(data);

			// SectionDataのFactoryを生成
			SectionReportDataFactory secFac = new SectionReportDataFactory(paramFac, Report.ReportSection.ResourceManager, itemFilter);

			// 基本項目
			SectionData secGenData = secFac.Create("General", _propertyManager, data);
			rptData.Add(secGenData);

			// 詳細項目
			SectionData secAdvData = secFac.Create("Advanced", _propertyManager, data);
			rptData.Add(secAdvData);

			// Rotary Valve
			if (!prop.IsCTO30AS())  // CTO-30ASには存在しない。
			{
				// Unlike the general section factory, the valve factory also receives the
				// OvenProperty parsed from this configuration.
				RotaryValveDataFactory valveFac = new RotaryValveDataFactory(paramFac, Report.ReportSection.ResourceManager, prop);
				SectionData secVelData = valveFac.Create("Valve", _propertyManager, data);
				rptData.Add(secVelData);
			}

			// TimePGM
			TimePGMKeyIdentificationRepository keyIDRepi = new TimePGMKeyIdentificationRepository(_propertyManager.GetDescription("TimeProgram"), paramFac);

			IUCKeyValue keyVal;
			// The time program value is fetched separately by key and given to its own factory,
			// not to the shared section factory.
			_propertyManager.GetValue(data, "TimeProgram", out keyVal);
			TimePGMReportDataFactory timeFac = new TimePGMReportDataFactory(keyVal, keyIDRepi);

			SectionData timeSecData = timeFac.Create();
			rptData.Add(timeSecData);

			return rptData;
		}

		/// <summary>
		/// シリアライザを提供する
		/// </summary>
		/// <returns>シリアライザのインスタンス</returns>
		protected override XmlSerializer GetSerializer()
		{
			return MethodData.Serializer;
		}
	}
}
