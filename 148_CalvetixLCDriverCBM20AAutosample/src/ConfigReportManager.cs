/*
 * Builds the configuration report for the autosampler as a ReportData made of four sections, added
 * in this fixed order: General, RackChanger, NeedleStrokeSettings and SystemCheckSettings. When no
 * ConfigData is passed, the base class's _defaultData is reported instead. Three sections come
 * from a SectionReportDataFactory that applies a ConfigReportItemFilter built from the same data.
 * The needle stroke table is built by ConfigNeedleStrokeTableFactory. For the SIL30ACMP model, an
 * InjectionType parameter is added to the General section afterwards.
 */
using System.Linq;
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.Autosampler.Report;
using Calvetix.LCDriver.CBM20A.Autosampler.Resources;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    public class ConfigReportManager : UCReportManagerBase<ConfigData, ConfigPropertyManager>
    {
        /// <summary>
        /// Adds nothing unless config.Model is SIL30ACMP and the General section has no
        /// "InjectionType" parameter yet. Repeated calls therefore never add a second copy. The
        /// display name is read from NamedStrings under the key "DESC_InjectionType".
        /// </summary>
        private void CreateAndAddInjectionTypeForSIL30ACMP(ConfigData config, NamedValueResoucreHelper namedValueResourceRepository, SectionData sectionGeneralToBeAdd)
        {
            if (config.Model != EnumSamplerType.SIL30ACMP) { return; }
            string id = "InjectionType";
            // Matches on ID only, so an existing parameter with this ID is kept as it is and is
            // not replaced.
            bool res = sectionGeneralToBeAdd.Parameter.Exists(oneParameter =>
            {
                if (oneParameter.ID == id) { return true; }
                return false;
            });
            if (res) { return; }

            var resNamedString = Resources.NamedStrings.ResourceManager;
            ParameterData pdInjectionType = new ParameterData();
            pdInjectionType.ID = id;
            pdInjectionType.Name = resNamedString.GetString("DESC_" + id);
            pdInjectionType.Value = namedValueResourceRepository.GetStringValue(id, "Direct");

            var parameterList = sectionGeneralToBeAdd.Parameter;
            var itemSynchronizeInjectionWithExternalInput = parameterList.FirstOrDefault(oneParameter =>
            {
                return object.Equals(oneParameter.ID, "SynchronizeInjectionWithExternalInput");
            });
            // The new parameter goes directly after SynchronizeInjectionWithExternalInput. For
            // example, if that item is at index 3, InjectionType is inserted at index 4 and later
            // items shift down one place. If the item is absent, InjectionType is appended at the
            // end instead.
            if (itemSynchronizeInjectionWithExternalInput != null)
            {
                int n = parameterList.IndexOf(itemSynchronizeInjectionWithExternalInput) + 1;
                parameterList.Insert(n, pdInjectionType);
            }
            else
            {
                parameterList.Add(pdInjectionType);
            }
        }

        /// <summary>
        /// The order of the result.Add calls below sets the order of the sections in the report.
        /// </summary>
        public override ReportData CreateReportData(ConfigData configData)
        {
	        ConfigData dataToUse = (configData == null) ? this._defaultData : configData;

	        AutosamplerProperty p = new AutosamplerProperty(dataToUse);
	        ReportData result = new ReportData(p.GetReportID(), p.GetModuleType(), p.GetModelName());
	        NamedValueResoucreHelper resourxeRepository = new NamedValueResoucreHelper(NamedValues.ResourceManager);
			// Parameter values are resolved through a DefaultStringValueProvider backed by the
			// NamedValues resources. The SIL30ACMP step below reuses the same helper for its own
			// value.
			ParameterDataFactory factory = new ParameterDataFactory(new DefaultStringValueProvider(resourxeRepository));

	        ConfigReportItemFilter filter = new ConfigReportItemFilter(dataToUse);
	        SectionReportDataFactory sectionFactory = new SectionReportDataFactory(factory, ConfigReportSection.ResourceManager, filter);

	        //レポートのセクションは[General] から
	        const string ID_SECTION_GENERAL = "General";
	        // The General section has to exist before the SIL30ACMP step, because that step edits
	        // this section's parameter list in place.
	        SectionData sectionGeneralToBeAdd = sectionFactory.Create<ConfigData>(ID_SECTION_GENERAL, this._propertyManager, dataToUse);
	        result.Add(sectionGeneralToBeAdd);

            //SIL-30ACMP ではインジェクションタイプの設定を外部入力同期の設定の直後に入れる。
            CreateAndAddInjectionTypeForSIL30ACMP(dataToUse, resourxeRepository, sectionGeneralToBeAdd);

	        //次は [RackChanger]
	        const string ID_SECTION_RACKCHANGE = "RackChanger";
	        SectionData sectionRackChangeToBeAdd = sectionFactory.Create<ConfigData>(ID_SECTION_RACKCHANGE, this._propertyManager, dataToUse);
	        result.Add(sectionRackChangeToBeAdd);

	        // 特殊なファクトリー(針のストロークテーブルは1要素ではないので)
	        const string ID_SECTION_NEEDLESTROKESETTINGS = "NeedleStrokeSettings";
	        // The needle stroke section takes the same parameter factory but is not given the item
	        // filter.
	        var needleStrokeTableMasterRepositoryTool = new ConfigNeedleStrokeTableFactory(factory, ConfigReportSection.ResourceManager);
	        SectionData sectionNeedleStrokeSettingsToBeAdd = needleStrokeTableMasterRepositoryTool.Create(ID_SECTION_NEEDLESTROKESETTINGS, this._propertyManager, dataToUse);
	        result.Add(sectionNeedleStrokeSettingsToBeAdd);

	        // 最後にシステムチェック
	        const string ID_SECTION_SYSTEMCHECK = "SystemCheckSettings";
	        SectionData sectionSystemCheckToBeAdd = sectionFactory.Create<ConfigData>(ID_SECTION_SYSTEMCHECK, this._propertyManager, dataToUse);
	        result.Add(sectionSystemCheckToBeAdd);
            
	        return result;
        }

        /// <summary>
        /// Hands the base class the shared ConfigData serializer. GenericIF uses the same
        /// serializer.
        /// </summary>
        protected override XmlSerializer GetSerializer()
        {
            return ConfigData.Serializer;
        }
    }
}
