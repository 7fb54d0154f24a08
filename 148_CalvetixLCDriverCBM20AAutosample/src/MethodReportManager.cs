/*
 * Builds the printable report for an autosampler method by reading report ID, module type and
 * model name from the method's configuration XML and adding sections in a fixed order. A missing
 * method falls back to `_defaultData`, and an empty configuration XML is filled from the default
 * before parsing. General is always present. When the autosampler is unused and audit trail mode
 * is off, the report ends there. Otherwise it adds sample rack, injection, optional cycle
 * optimization, rinse, purge, autopurge, pretreatment subsections chosen by mode, and finally the
 * time program. In audit trail mode every pretreatment mode is included.
 */
using Calvetix.LCDriver.CBM20A.Autosampler.Report;
using Calvetix.LCDriver.CBM20A.Autosampler.Resources;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CBM20A.LCBase;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.ReportParameterFormat;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System.Linq;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    public class MethodReportManager : UCReportManagerBase<MethodData, MethodPropertyManager>
    {
        public override ReportData CreateReportData(MethodData methodData)
        {
            // A null argument uses the default method data for the whole report, not only for its
            // configuration.
            MethodData data = methodData ?? _defaultData;

            // The empty configuration is replaced on `data` itself, so the object being reported
            // carries the default XML after this call.
            if (string.IsNullOrEmpty(data.ConfigurationXml))
            {
                data.ConfigurationXml = _defaultData.ConfigurationXml;
            }

            // The parsed configuration supplies the report header values and is also handed to the
            // value provider that formats parameter strings.
            var doucmentInfo = new AutosamplerProperty(data.ConfigurationXml);

            var reportData = new ReportData(doucmentInfo.GetReportID(), doucmentInfo.GetModuleType(), doucmentInfo.GetModelName());
            var valueProvider = new AutosamplerStringValueProvider(new NamedValueResoucreHelper(NamedValues.ResourceManager), doucmentInfo);
            var dataFactory = new ParameterDataFactory(valueProvider
                                                    );
            // The filter is built from the method data and passed into the section factory, so
            // which items each section holds can depend on the current settings.
            var itemFilter = new ReportItemFilter(data);

            var sectionDataFactory = new SectionReportDataFactory(dataFactory, ReportSetcion.ResourceManager, itemFilter);

            var generalSection = sectionDataFactory.Create<MethodData>("General", _propertyManager, data);
            reportData.Add(generalSection);


            // Audit trail mode skips this early return, so audit reports show every section even
            // when the autosampler is off.
            if (data.UseAutosampler == false && (_isAuditTrailMode==false))
            {
                return reportData;
            }

            // Sample rack has its own factory, which also receives the audit flag.
            var sampleRackDataFactory = new SampleRackDataFactory(dataFactory, ReportSetcion.ResourceManager, _isAuditTrailMode);
            var sampleRactSection = sampleRackDataFactory.Create("SampleRack", _propertyManager, data);
            reportData.Add(sampleRactSection);
            

            var sampleSection = sectionDataFactory.Create<MethodData>("InjectionSettings", _propertyManager, data);
            reportData.Add(sampleSection);


            // This section depends on a global optional setting, not on the method data.
            if (OptionalSettings.Settings.PretreatmentOptimizationEnabled)
            {
                var acquisitiionCycleOptimization = sectionDataFactory.Create<MethodData>("AcquisitiionCycleOptimization", _propertyManager, data);
                reportData.Add(acquisitiionCycleOptimization);
            }


            var rinseSection = sectionDataFactory.Create<MethodData>("Rinse", _propertyManager, data);
            reportData.Add(rinseSection);

            var purge = sectionDataFactory.Create<MethodData>("Purge", _propertyManager, data);
            reportData.Add(purge);

            var autopurge = sectionDataFactory.Create<MethodData>("Autopurge", _propertyManager, data);
            reportData.Add(autopurge);

            // The pretreatment container is created before its mode-specific children and added to
            // the report only after all three mode checks. It therefore follows Autopurge even
            // when no child is added.
            var pretreat = sectionDataFactory.Create<MethodData>("Pretreat", _propertyManager, data);

            // Outside audit trail mode, at most one of the three mode blocks matches the current
            // pretreatment mode. In audit trail mode all three run, so dilution, reagent and
            // program subsections all appear.
            if (data.Pretreat.Mode == PretreatData.EnumPretreatMode.Dilution || (_isAuditTrailMode == true))
            {
                var dilutionVialSettings = sectionDataFactory.Create<MethodData>("Pretreat_Dilution_VialSettings", _propertyManager, data);
                pretreat.Add(dilutionVialSettings);

                var dilutionDilutionSettings = sectionDataFactory.Create<MethodData>("Pretreat_Dilution_DilutionSettings", _propertyManager, data);
                pretreat.Add(dilutionDilutionSettings);

                var dilutionMixingSettings = sectionDataFactory.Create<MethodData>("Pretreat_Dilution_MixingSettings", _propertyManager, data);
                pretreat.Add(dilutionMixingSettings);

                var dilutionComment = sectionDataFactory.Create<MethodData>("Pretreat_Dilution_Comment", _propertyManager, data);
                // The comment section is added only if it holds a parameter with its own ID, and
                // that parameter is switched to the comment format first. Otherwise the comment is
                // left out.
                if (dilutionComment.Parameter != null)
                {
                    var parameter = dilutionComment.Parameter.FirstOrDefault(one_parameter=> (one_parameter.ID == "Pretreat_Dilution_Comment"));
                    if (parameter != null)
                    {
                        parameter.SetReportParameterFormat(new CommentParameterFormat());
                        pretreat.Add(dilutionComment);
                    }
                }
            }

            if (data.Pretreat.Mode == PretreatData.EnumPretreatMode.Reagent || (_isAuditTrailMode == true))
            {
                var reagentSource = sectionDataFactory.Create<MethodData>("Pretreat_Reagent_SourceSettings", _propertyManager, data);
                pretreat.Add(reagentSource);

                // Reagent settings use a dedicated factory built without the item filter.
                var pretreatReagentDataFactory = new PretreatReagentDataFactory(dataFactory, ReportSetcion.ResourceManager);
                var reagentReagent = pretreatReagentDataFactory.Create("Pretreat_Reagent_ReagentSettings", _propertyManager, data);
                pretreat.Add(reagentReagent);

                var reagentMixing = sectionDataFactory.Create<MethodData>("Pretreat_Reagent_MixingSettings", _propertyManager, data);
                pretreat.Add(reagentMixing);

                var reagentComment = sectionDataFactory.Create<MethodData>("Pretreat_Reagent_Comment", _propertyManager, data);
                if (reagentComment.Parameter != null)
                {
                    var parameter = reagentComment.Parameter.FirstOrDefault(one_parameter => (one_parameter.ID == "Pretreat_Reagent_Comment"));
                    if (parameter != null)
                    {
                        parameter.SetReportParameterFormat(new CommentParameterFormat());
                        pretreat.Add(reagentComment);
                    }
                }
            }

            if (data.Pretreat_Mode == PretreatData.EnumPretreatMode.Program || _isAuditTrailMode)
            {
                var pretreatProgramDataFactory = new PretreatProgramDataFactory(dataFactory, ReportSetcion.ResourceManager);
                var programProgram = pretreatProgramDataFactory.Create("Pretreat_Program", _propertyManager, data);
                // The program subsection is shown without its own section title under the
                // pretreatment heading.
                programProgram.SetHideSectionName();
                pretreat.Add(programProgram);

                var programComment = sectionDataFactory.Create<MethodData>("Pretreat_Program_Comment", _propertyManager, data);
                if (programComment.Parameter != null)
                {
                    var parameter = programComment.Parameter.FirstOrDefault(one_parameter => (one_parameter.ID == "Pretreat_Program_Comment"));
                    if (parameter != null)
                    {
                        parameter.SetReportParameterFormat(new CommentParameterFormat());
                        pretreat.Add(programComment);
                    }
                }
            }

            reportData.Add(pretreat);

            // The time program section is built from the property's description and the method's
            // current time program value. It is appended last, after pretreatment.
            var repository = new TimePGMKeyIdentificationRepository(_propertyManager.GetDescription("TimeProgram"), dataFactory);
            _propertyManager.GetValue(data, "TimeProgram", out IUCKeyValue data_);
            var dataFactory__ = new TimePGMReportDataFactory(data_, repository);
            var timePGM = dataFactory__.Create();
            reportData.Add(timePGM);

            return reportData;
        }

        protected override XmlSerializer GetSerializer() =>  MethodData.Serializer;
    }
}
