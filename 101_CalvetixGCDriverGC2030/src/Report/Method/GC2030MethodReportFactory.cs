/*
 * Builds report data for a method object and picks the report shape from the Mode setting.
 * EMPFull, EMP and any other mode hand off to dedicated factories, while ResourceID builds a
 * generic ID-based report directly. The same settings are exposed as a key-value resource under
 * the single identifier "report". In ResourceID mode the report's IDs can be rewritten into
 * external form by walking every section, parameter, table and row recursively.
 */
using System;
using System.Collections.Generic;

using Calvetix.GCGenericReport;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCUCDriverDomain;
using LCxMethod = Calvetix.GCDriver.GC2030Method.GCZMethodData;
using LCxConfig = Calvetix.GCDriver.GC2030Config.GCZConfigData;
using LCxConverter = Calvetix.GCDriver.GC2030Method.GCZMethodValueIDConverter;

namespace Calvetix.GCDriver.GC2030.Report.Method
{
    public class GC2030MethodReportFactory : IReportDataFactory<LCxMethod>, IKeyValueResourceProvider
    {
        private GC2030ReportFactorySettings _settings = new GC2030ReportFactorySettings();
        public UCResources _resources;
        private readonly string IDENTIFER = "report";
        /// <summary>
        /// Only one identifier is published; GetResources answers for that name and returns null
        /// for any other.
        /// </summary>
        public List<string> GetIdentifiers()
        {
            return new List<string> { IDENTIFER };
        }

        public Calvetix.UniversalControl.ResourceInterfaces.IUCResources GetResources(string identifer)
        {
            if (IDENTIFER != identifer)
            {
                return null;
            }
            // A new resources wrapper is built on every call, but each one is given the single
            // _settings instance that Create reads Mode from.
            return new UCResources(new DefaultValueConverter(), _settings);
        }

        public ReportData Create(LCxMethod rootData)
        {
            // Mode is read again for each comparison; any value other than EMPFull, EMP or
            // ResourceID falls through to the normal factory.
            if (_settings.Mode.GetEnumValue() == GC2030ReportFactorySettings.ReportType.EMPFull)
            {
                var factory = new GC2030MethodReportFactoryEMPFull();
                return factory.Create(rootData);
            }
            else if (_settings.Mode.GetEnumValue() == GC2030ReportFactorySettings.ReportType.EMP)
            {
                var factory = new GC2030MethodReportFactoryEMP();
                return factory.Create(rootData);
            }
            else if (_settings.Mode.GetEnumValue() == GC2030ReportFactorySettings.ReportType.ResourceID)
            {
                // The generic factory receives the method's ID and display name, the fixed text
                // "GC", the display name again, and a one-item list holding the config DATA_ID.
                DefaultReportDataFactory<LCxMethod>
                    idRresourceIDReportFactory = new DefaultReportDataFactory<LCxMethod>(
                        rootData.GetID(), rootData.GetDisplayName(), "GC",
                        rootData.GetDisplayName(), new List<string>() { LCxConfig.DATA_ID });
                var idReport = idRresourceIDReportFactory.Create(rootData);

                GC2030OptionalSettings optionalSettings = new GC2030OptionalSettings();
                // IDs are converted only when KeyValueIDisXMLID is false; otherwise the report
                // keeps the IDs the generic factory produced.
                if (optionalSettings.KeyValueIDisXMLID == false)
                {
                    LCxConverter converter = new LCxConverter(rootData);
                    ConvertID(converter, idReport);
                }
                return idReport;
            }
            else
            {
                GC2030MethodReportFactoryNormal factory = new GC2030MethodReportFactoryNormal();
                return factory.Create(rootData);
            }
        }

        /// <summary>
        /// Rewrites IDs in place, depth first: the section's own ID, its parameters, its nested
        /// sections, then each table's ID and every parameter in every row. Null Parameter,
        /// Section, Table and Row collections are skipped.
        /// </summary>
        private void ConvertID(LCxConverter converter, SectionData target)
        {
            target.ID = converter.ToExternal(target.ID);
            if (target.Parameter != null)
            {
                foreach (var target1 in target.Parameter)
                {
                    target1.ID = converter.ToExternal(target1.ID);
                }
            }
            if (target.Section != null)
            {
                foreach (var target2 in target.Section)
                {
                    // Recursion handles nesting of any depth, and each nested section gets the
                    // same treatment as the root.
                    ConvertID(converter, target2);
                }
            }
            if (target.Table != null)
            {
                foreach (var target3 in target.Table)
                {
                    target3.ID = converter.ToExternal(target3.ID);
                    if (target3.Row != null)
                    {
                        foreach (var row in target3.Row)
                        {
                            foreach (var target4 in row.Parameter)
                            {
                                target4.ID = converter.ToExternal(target4.ID);
                            }
                        }
                    }
                }
            }
        }
    }
}
