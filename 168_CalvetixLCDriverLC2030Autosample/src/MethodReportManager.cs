/*
 * Builds the printable report for an autosampler method. The method's configuration XML is turned
 * into an AutosamplerProperty, and that feeds a chain of factories: a string value provider, then
 * parameter data, then parameter sections, then named report sections with an item filter. The
 * general, injection, rinse, rack, cycle optimization, purge and autopurge sections are always
 * appended in that order. Pretreatment sections follow only for plus models, and a time program
 * section follows only when the method has time program rows. GetSerializer hands MethodData's XML
 * serializer to the inherited manager.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.Autosampler.Report;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LC2030.Autosampler.Resources;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
	/// <summary>
	/// Methodレポート作成マネージャクラス
	/// </summary>
	public class MethodReportManager : UCReportManagerBase<MethodData, MethodPropertyManager>
	{
		/// <summary>
		/// レポートデータを作成
		/// </summary>
		/// <param name="methodData">メソッドデータ</param>
		/// <returns>レポートデータ</returns>
		public override ReportData CreateReportData(MethodData methodData)
		{
			// A null argument falls back to _defaultData. Otherwise the caller's own object is
			// used, so the XML repair below writes into the object that was passed in.
			MethodData target = methodData == null ? _defaultData : methodData;

			// 空の場合、初期データが使われるようになっている。
			// 拡張データなしでアップされた場合の為に、空の場合初期化データをセット
			if (string.IsNullOrEmpty(target.ConfigurationXml))
			{
				target.ConfigurationXml = _defaultData.ConfigurationXml;
			}

			// The parsed property supplies the report ID, module type and model name below, and
			// also the IsPlusModel flag that gates pretreatment.
			AutosamplerProperty property = new AutosamplerProperty(target.ConfigurationXml);

			ReportData report = new ReportData(property.GetReportID(), property.GetModuleType(), property.GetModelName());

			// Each factory in this chain wraps the previous one. Strings resolved from NamedValues
			// and the property end up as parameter data inside sections titled from ReportSection
			// resources.
			var valueProvider = new Report.AutosamplerStringValueProvider(new DataHelper.NamedValueResoucreHelper(NamedValues.ResourceManager), property);
			var parameterDataFactory = new ParameterDataFactory(valueProvider);

			var parameterSectionFactory = new ParameterSectionFactory(parameterDataFactory);
			var itemFilter = new Report.ReportItemFilter(target);
			var reportDataFactory = new SectionReportDataFactory(parameterSectionFactory, ReportSection.ResourceManager, itemFilter);

			//全般
			SectionData GeneralSection = reportDataFactory.Create<MethodData>("General", _propertyManager, target);
			report.Add(GeneralSection);

			//インジェクション設定(ジェネラルのアドバンスト設定＋サンプルそれぞれの列に移動
			SectionData InjectionSettingsSection = reportDataFactory.Create<MethodData>("InjectionSettings", _propertyManager, target);
			report.Add(InjectionSettingsSection);

			//リンス
			SectionData RinseSection = reportDataFactory.Create<MethodData>("Rinse", _propertyManager, target);
			report.Add(RinseSection);

			//試料ラック
			SectionData SampleRackSection = reportDataFactory.Create<MethodData>("SampleRack", _propertyManager, target);
			report.Add(SampleRackSection);

			//詳細パラメータ設定
			SectionData AcquisitiionCycleOptimizationSection = reportDataFactory.Create<MethodData>("AcquisitiionCycleOptimization", _propertyManager, target);
			report.Add(AcquisitiionCycleOptimizationSection);

			//自動パージ設定(1.0SP1でAutoPurgeはデータは残しているがGUIからは削除)
			SectionData PurgeSection = reportDataFactory.Create<MethodData>("Purge", _propertyManager, target);
			report.Add(PurgeSection);

			//オートパージ設定(1.0SP1からのデータ
			SectionData AutopurgeSection = reportDataFactory.Create<MethodData>("Autopurge", _propertyManager, target);
			report.Add(AutopurgeSection);

			//前処理
			if (property.IsPlusModel)
			{
				// Subsections are collected into this one section, which is added to the report
				// only after every mode branch has run.
				SectionData PretreatSection = reportDataFactory.Create<MethodData>("Pretreat", _propertyManager, target);

				//前処理/希釈
				if ((target.PretreatMode == MethodData.EnumPretreatMode.Dilution) || _isAuditTrailMode)
				{
					SectionData VialSection = reportDataFactory.Create<MethodData>("Pretreat_Dilution_VialSettings", _propertyManager, target);
					PretreatSection.Add(VialSection);

					SectionData DilutionSection = reportDataFactory.Create<MethodData>("Pretreat_Dilution_DilutionSettings", _propertyManager, target);
					PretreatSection.Add(DilutionSection);

					SectionData MixingSection = reportDataFactory.Create<MethodData>("Pretreat_Dilution_MixingSettings", _propertyManager, target);
					PretreatSection.Add(MixingSection);

					SectionData CommentSection = reportDataFactory.Create<MethodData>("Pretreat_Dilution_Comment", _propertyManager, target);
					// A comment section is kept only when it has a parameter whose ID equals the
					// section ID. That parameter is switched to the comment format; otherwise the
					// whole comment section is dropped.
					if (CommentSection.Parameter != null)
					{
						ParameterData one_parameter = CommentSection.Parameter.FirstOrDefault(one_parameter1 => one_parameter1.ID == "Pretreat_Dilution_Comment");
						if (one_parameter != null)
						{
							one_parameter.SetReportParameterFormat(new DataHelper.ReportParameterFormat.CommentParameterFormat());
							PretreatSection.Add(CommentSection);
						}
					}
				}

				//前処理／リエージェント
				if ((target.PretreatMode == MethodData.EnumPretreatMode.Reagent) || _isAuditTrailMode)
				{
					SectionData SourceSection = reportDataFactory.Create<MethodData>("Pretreat_Reagent_SourceSettings", _propertyManager, target);
					PretreatSection.Add(SourceSection);

					// Reagent settings come from a dedicated factory that is given the parameter
					// data factory and resources but not the item filter.
					var reagentSectionFactory = new PretreatReagentDataFactory(parameterDataFactory, ReportSection.ResourceManager);
					SectionData ReagentSection = reagentSectionFactory.Create("Pretreat_Reagent_ReagentSettings", _propertyManager, target); ;
					PretreatSection.Add(ReagentSection);

					SectionData MixingSection = reportDataFactory.Create<MethodData>("Pretreat_Reagent_MixingSettings", _propertyManager, target);
					PretreatSection.Add(MixingSection);

					SectionData CommentSection = reportDataFactory.Create<MethodData>("Pretreat_Reagent_Comment", _propertyManager, target);
					if (CommentSection.Parameter != null)
					{
						ParameterData one_parameter = CommentSection.Parameter.FirstOrDefault(one_parameter1 => one_parameter1.ID == "Pretreat_Reagent_Comment");
						if (one_parameter != null)
						{
							one_parameter.SetReportParameterFormat(new DataHelper.ReportParameterFormat.CommentParameterFormat());
							PretreatSection.Add(CommentSection);
						}
					}
				}

				//前処理/同時混合
				if ((target.PretreatMode == MethodData.EnumPretreatMode.CoInjection) || _isAuditTrailMode)
				{
					// 簡易
					if (target.Pretreat_CoInjection_UseAdvancedSetting == 0)
					{
						SectionData InjectionSection = reportDataFactory.Create<MethodData>("Pretreat_CoInjection_InjectionSettings", _propertyManager, target);
						PretreatSection.Add(InjectionSection);
					}
					// 詳細
					else
					{
						var coInjectionSectionFactory = new PretreatCoInjectionDataFactory(parameterDataFactory, ReportSection.ResourceManager);
						SectionData AspirationSection = coInjectionSectionFactory.Create("Pretreat_CoInjection_AspirationSettings", _propertyManager, target);
						PretreatSection.Add(AspirationSection);
					}
					
					// Mixing, air gap and comment sections are added after either injection
					// variant.
					SectionData MixingSection = reportDataFactory.Create<MethodData>("Pretreat_CoInjection_MixingSettings", _propertyManager, target);
					PretreatSection.Add(MixingSection);

					SectionData AirGapSection = reportDataFactory.Create<MethodData>("Pretreat_CoInjection_AirGapSettings", _propertyManager, target);
					PretreatSection.Add(AirGapSection);

					SectionData CommentSection = reportDataFactory.Create<MethodData>("Pretreat_CoInjection_Comment", _propertyManager, target);
					if (CommentSection.Parameter != null)
					{
						ParameterData one_parameter = CommentSection.Parameter.FirstOrDefault(one_parameter1 => one_parameter1.ID == "Pretreat_CoInjection_Comment");
						if (one_parameter != null)
						{
							one_parameter.SetReportParameterFormat(new DataHelper.ReportParameterFormat.CommentParameterFormat());
							PretreatSection.Add(CommentSection);
						}
					}
				}

				report.Add(PretreatSection);
			}

			//タイムプログラム
			{
				// With an empty time program no section is created, so the report ends with the
				// last section added above.
				List<CommonData.TimeProgramData> timepgmList =  target.TimeProgram;

				if(timepgmList.Count != 0)
				{
					// TimeProgramCommandValueCreator supplies the command values used when the
					// rows are turned into the time program section.
					var factory = new TimePGMReportDataFactory_IntegratedLC(timepgmList, new TimeProgramCommandValueCreator());

					SectionData timePGMSection = factory.Create();
					report.Add(timePGMSection);
				}
			}

			return report;
		}

		/// <summary>
		/// XMLシリアライザ取得
		/// </summary>
		/// <returns>XMLシリアライザ</returns>
		protected override XmlSerializer GetSerializer()
		{
			// The inherited manager serializes method data through this shared MethodData
			// serializer.
			return MethodData.Serializer;
		}
	}
}
