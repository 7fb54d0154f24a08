/*
 * Builds the printable report tree for an autosampler method from a MethodData instance.
 * CreateReportData parses the method's configuration XML for the report header and wires a chain
 * of helpers (resource lookup, string value provider, parameter factory, section factory) that
 * every section builder shares. It then appends sections in a fixed order. The autosampler and
 * audit-trail flags decide how far the report goes, and the pretreat mode decides which pretreat
 * subsections appear. GetSerializer gives the base class the MethodData XML serializer.
 */
using Calvetix.BELRARO.CBM20A.LCBase;
using System;
using System.Linq;
using System.Xml.Serialization;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.Autosampler.Report;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.ReportParameterFormat;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    public class MethodReportManager : RCReportManagerBase<MethodData, MethodPropertyManager>
    {
        public override Calvetix.BELRARO.DataHelper.ReportData CreateReportData(MethodData methodData)
        {
            // A null argument falls back to the inherited _defaultData, so every later step works
            // on a non-null method.
            MethodData method = methodData == null ? _defaultData : methodData;
            // 確認済みタスクを開いた時、configurationXmlは空のため、
            // 装置接続後解析用クロマトを開くと"モデル固有の設定情報が対応しておりません"のエラーになる
            if (String.IsNullOrEmpty(method.ConfigurationXml))
            {
                // This writes into the method object itself. When the caller passed its own
                // instance, that instance keeps the default configuration XML after this call.
                method.ConfigurationXml = _defaultData.ConfigurationXml;
            }
            // The parsed configuration supplies the report ID, module type and model name that
            // label the report as a whole.
            AutosamplerProperty property = new AutosamplerProperty(method.ConfigurationXml);
            Calvetix.BELRARO.DataHelper.ReportData report = new Calvetix.BELRARO.DataHelper.ReportData(property.GetReportID(), property.GetModuleType(), property.GetModelName());

            // Each factory below wraps the one before it. Every section therefore resolves values
            // and display strings through the same NamedValues resources and the same
            // AutosamplerProperty.
            NamedValueResoucreHelper resoucreHelper = new NamedValueResoucreHelper(Resources.NamedValues.ResourceManager);
            AutosamplerStringValueProvider Autosampler_StringValueProvider = new AutosamplerStringValueProvider(resoucreHelper, property);
            ParameterDataFactory factory = new ParameterDataFactory(Autosampler_StringValueProvider);
            // The filter is built from the method, so the section factory can drop items based on
            // that method's values.
            ReportItemFilter reportItemFilter = new ReportItemFilter(method);
            SectionReportDataFactory sectionFactory = new SectionReportDataFactory(factory, ReportSetcion.ResourceManager, reportItemFilter);

            // General is added before the early exit, so it is the one section present in every
            // report.
            SectionData section_general = sectionFactory.Create<MethodData>("General", _propertyManager, method);
            report.Add(section_general);

            // CBM-20AおよびAutosamplerオプション、Data Auditモードのときは全セクション処理、それ以外は処理終了
            if (!method.UseAutosampler && !_isAuditTrailMode)
            {
                // At this point the report holds only the General section.
                return report;
            }

            // The sample rack section has its own factory, which also receives the audit-trail
            // flag.
            SampleRackDataFactory samplerackFactory = new SampleRackDataFactory(factory, ReportSetcion.ResourceManager, _isAuditTrailMode);
            SectionData sampleRack = samplerackFactory.Create("SampleRack", _propertyManager, method);
            report.Add(sampleRack);

            SectionData section_InjectionSettings = sectionFactory.Create<MethodData>("InjectionSettings", _propertyManager, method);
            report.Add(section_InjectionSettings);

            SectionData section_Rinse;
            // A global option decides whether the optimization section appears. When it is off,
            // Rinse follows InjectionSettings directly.
            if (Calvetix.BELRARO.CBM20A.CommonData.OptionalSettings.Settings.PretreatmentOptimizationEnabled)
            {
                section_Rinse = sectionFactory.Create<MethodData>("AcquisitiionCycleOptimization", _propertyManager, method);
                report.Add(section_Rinse);
            }

            // Reusing the variable does not remove the optimization section, because that section
            // was already added to the report.
            section_Rinse = sectionFactory.Create<MethodData>("Rinse", _propertyManager, method);
            report.Add(section_Rinse);
            SectionData section_Purge = sectionFactory.Create<MethodData>("Purge", _propertyManager, method);
            report.Add(section_Purge);
            SectionData section_Autopurge = sectionFactory.Create<MethodData>("Autopurge", _propertyManager, method);
            report.Add(section_Autopurge);

            //Pretreat Mode
            SectionData section_Pretreat = sectionFactory.Create<MethodData>("Pretreat", _propertyManager, method);

            // Pretreat, dilution selected(JP300-011237)
            if (method.Pretreat.Mode == PretreatData.EnumPretreatMode.Dilution || _isAuditTrailMode)
            {
                // For example, in Dilution mode outside audit-trail mode, Pretreat gets the vial,
                // dilution and mixing subsections, plus the comment subsection if it is found. In
                // audit-trail mode all three mode branches run, so the dilution, reagent and
                // program subsections are all added.
                SectionData section_DilutionVial = sectionFactory.Create<MethodData>("Pretreat_Dilution_VialSettings", _propertyManager, method);
                section_Pretreat.Add(section_DilutionVial);
                SectionData section_Dilution = sectionFactory.Create<MethodData>("Pretreat_Dilution_DilutionSettings", _propertyManager, method);
                section_Pretreat.Add(section_Dilution);
                SectionData section_DilutionMixing = sectionFactory.Create<MethodData>("Pretreat_Dilution_MixingSettings", _propertyManager, method);
                section_Pretreat.Add(section_DilutionMixing);
                SectionData section_DilutionComment = sectionFactory.Create<MethodData>("Pretreat_Dilution_Comment", _propertyManager, method);
                // The comment subsection is attached only when it has a parameter with the
                // matching ID. Otherwise it is built and discarded.
                if (section_DilutionComment.Parameter != null)
                {
                    ParameterData comment = section_DilutionComment.Parameter.FirstOrDefault((ParameterData one_parameter) => { return one_parameter.ID == "Pretreat_Dilution_Comment"; });
                    if (comment != null)
                    {
                        // Comment text gets its own parameter format before the subsection joins
                        // Pretreat.
                        comment.SetReportParameterFormat(new CommentParameterFormat());
                        section_Pretreat.Add(section_DilutionComment);
                    }
                }
            }

            // Pretreat, reagent selected(JP300-011237)
            if (method.Pretreat.Mode == PretreatData.EnumPretreatMode.Reagent || _isAuditTrailMode)
            {
                SectionData section_ReagentSource = sectionFactory.Create<MethodData>("Pretreat_Reagent_SourceSettings", _propertyManager, method);
                section_Pretreat.Add(section_ReagentSource);
                // Reagent settings come from a dedicated factory rather than the generic section
                // factory.
                PretreatReagentDataFactory reagentFactory = new PretreatReagentDataFactory(factory, ReportSetcion.ResourceManager);
                SectionData section_ReagentReagent = reagentFactory.Create("Pretreat_Reagent_ReagentSettings", _propertyManager, method);
                section_Pretreat.Add(section_ReagentReagent);
                SectionData section_ReagentMixing = sectionFactory.Create<MethodData>("Pretreat_Reagent_MixingSettings", _propertyManager, method);
                section_Pretreat.Add(section_ReagentMixing);
                SectionData section_ReagentComment = sectionFactory.Create<MethodData>("Pretreat_Reagent_Comment", _propertyManager, method);
                if (section_ReagentComment.Parameter != null)
                {
                    // Like the dilution branch, this looks the comment parameter up by its ID,
                    // restyles it and attaches it only when found.
                    ParameterData comment = section_ReagentComment.Parameter.FirstOrDefault((ParameterData one_parameter) => { return one_parameter.ID == "Pretreat_Reagent_Comment"; });
                    if (comment != null)
                    {
                        comment.SetReportParameterFormat(new CommentParameterFormat());
                        section_Pretreat.Add(section_ReagentComment);
                    }
                }
            }

            // Pretreat, program selected(JP300-011237)
            if (method.Pretreat_Mode == PretreatData.EnumPretreatMode.Program || _isAuditTrailMode)
            {
                PretreatProgramDataFactory programFactory = new PretreatProgramDataFactory(factory, ReportSetcion.ResourceManager);
                SectionData section_Program = programFactory.Create("Pretreat_Program", _propertyManager, method);
                // The program subsection is shown without its own heading inside Pretreat.
                section_Program.SetHideSectionName();
                section_Pretreat.Add(section_Program);
                SectionData section_ProgramComment = sectionFactory.Create<MethodData>("Pretreat_Program_Comment", _propertyManager, method);
                if (section_ProgramComment.Parameter != null)
                {
                    ParameterData comment = section_ProgramComment.Parameter.FirstOrDefault((ParameterData one_parameter) => { return one_parameter.ID == "Pretreat_Program_Comment"; });
                    if (comment != null)
                    {
                        comment.SetReportParameterFormat(new CommentParameterFormat());
                        // The program comment follows the same lookup-and-format pattern as the
                        // other two modes.
                        section_Pretreat.Add(section_ProgramComment);
                    }
                }
            }

            // Pretreat is added only after its subsections have been filled. It sits between
            // Autopurge and the time program in the final order.
            report.Add(section_Pretreat);

            // The repository is keyed by the TimeProgram description and shares the parameter
            // factory, so its values are formatted the same way as the other sections.
            TimePGMKeyIdentificationRepository keyIdentificationRepository = new TimePGMKeyIdentificationRepository(this._propertyManager.GetDescription("TimeProgram"),
                                                                                                                     factory);
            // Initialised to null so that the variable is definitely assigned even if GetValue
            // yields nothing for the key.
            IUCKeyValue timepgmProperty = null;
            this._propertyManager.GetValue(method, "TimeProgram", out timepgmProperty);
            TimePGMReportDataFactory timePGMFactory = new TimePGMReportDataFactory(timepgmProperty, keyIdentificationRepository);
            // The time program section is always the last one appended.
            SectionData section_timeProgram = timePGMFactory.Create();
            report.Add(section_timeProgram);

            return report;
        }

        /// <summary>
        /// Supplies the serializer that MethodData exposes, matching the type this manager reports
        /// on.
        /// </summary>
        protected override XmlSerializer GetSerializer()
        {
            return MethodData.Serializer;
        }
    }
}
