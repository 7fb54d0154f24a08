/*
 * Builds the report data for a method's settings. The method's configuration XML becomes a
 * SystemControllerProperty, which supplies the report's identity and backs a single parameter
 * factory shared by every section factory. The General and ExternalOutputSettings sections are
 * added first. An Autopurge section is added next only when its WarmUp or ExecuteAfterAutopurge
 * subsection holds parameters, and those subsections are nested inside it. A time-program section
 * is appended last.
 */
using Calvetix.LCDriver.CBM20A.LCBase;
using Calvetix.LCDriver.CBM20A.SystemController.Report;
using Calvetix.LCDriver.CBM20A.SystemController.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
	/// <summary>
	/// CBM20A外部制御装置レポート情報取得クラスです。
	/// </summary>
	public class MethodReportManager : UCReportManagerBase<MethodData, MethodPropertyManager>
	{
		/// <summary>
		/// セクションにパラメータが含まれているか確認する
		/// </summary>
        private bool CheckAutopurgeSection(SectionData sectionData)
        {
            // A null section, a null parameter list and an empty parameter list all count as "no
            // content" and give false.
            if (sectionData == null)
            {
                return false;
            }

            if (sectionData.Parameter == null)
            {
                return false;
            }

            if (sectionData.Parameter.Count == 0)
            {
                return false;
            }

            return true;
        }
		/// <summary>
		/// メソッド設定情報よりレポートデータを作成する
		/// </summary>
		/// <param name="methodData"></param>
		/// <returns></returns>
		public override ReportData CreateReportData(MethodData methodData)
		{
			// A null argument falls back to _defaultData.
			MethodData data = (methodData == null) ? _defaultData : methodData;

            // An empty configuration is filled from the default. When methodData is not null, this
            // writes into the caller's object.
            if (string.IsNullOrEmpty(data.ConfigurationXml))
            {
                data.ConfigurationXml = _defaultData.ConfigurationXml;
            }

			SystemControllerProperty deviceProperty = new SystemControllerProperty(data.ConfigurationXml);
			// One parameter factory feeds every section factory below, so all sections resolve
			// values through the same device property and named-value resources.
			ParameterDataFactory paramDataFactory = new ParameterDataFactory(new Report.ControllerStringValueProvider(new NamedValueResoucreHelper(NamedValues.ResourceManager), deviceProperty));
			ReportItemFilter reportFilter = new ReportItemFilter(data);
			SectionReportDataFactory sectionDataFactory = new SectionReportDataFactory(paramDataFactory, ReportSection.ResourceManager, reportFilter);

			// Report ID, module type and model name come from the configuration, not from the
			// method fields.
			ReportData ret = new ReportData(deviceProperty.GetReportID(), deviceProperty.GetModuleType(), deviceProperty.GetModelName());

			SectionData sectionData = sectionDataFactory.Create<MethodData>("General", _propertyManager, data);
			ret.Add(sectionData);

            ExternalOutputSectionDataFactory external = new ExternalOutputSectionDataFactory(paramDataFactory, ReportSection.ResourceManager, deviceProperty);
            SectionData externalData = external.Create("ExternalOutputSettings", _propertyManager, data);
            ret.Add(externalData);

            // Autopurge is built here but added to the report only after its subsections are
            // checked.
            SectionData autopurge = sectionDataFactory.Create<MethodData>("Autopurge", _propertyManager, data);
            WarmUpSectionDataFactory warmup = new WarmUpSectionDataFactory(paramDataFactory, ReportSection.ResourceManager, deviceProperty);
            SectionData warmupData = warmup.Create("WarmUp", _propertyManager, data);

            SectionData ExecuteAfterAutopurgeData = sectionDataFactory.Create<MethodData>("ExecuteAfterAutopurge", _propertyManager, data);

            // Each subsection with parameters is nested inside Autopurge rather than added at the
            // top level.
            if (CheckAutopurgeSection(warmupData))
            {
                autopurge.Add(warmupData);
            }

            if (CheckAutopurgeSection(ExecuteAfterAutopurgeData))
            {
                autopurge.Add(ExecuteAfterAutopurgeData);
            }

            // If neither subsection has parameters, Autopurge is left out of the report whatever
            // it holds itself.
            if (CheckAutopurgeSection(warmupData) || CheckAutopurgeSection(ExecuteAfterAutopurgeData))
            {
                ret.Add(autopurge);
            }

            TimePGMKeyIdentificationRepository repository =
              new TimePGMKeyIdentificationRepository(_propertyManager.GetDescription("TimeProgram"), paramDataFactory);
            IUCKeyValue timeProgramData;
            // GetValue fills timeProgramData through an out parameter. TimePGMReportDataFactory
            // turns it, with the repository's descriptions, into the final section.
            _propertyManager.GetValue(data, "TimeProgram", out timeProgramData);
            SectionData timepgm = new TimePGMReportDataFactory(timeProgramData, repository).Create();
            ret.Add(timepgm);

			return ret;
		}

		/// <summary>
		/// メソッド設定クラスのシリアライザーを返す
		/// </summary>
		/// <returns></returns>
		protected override XmlSerializer GetSerializer()
		{
			return MethodData.Serializer;
		}
	}
}
