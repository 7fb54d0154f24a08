/*
 * Builds config report data for GCZConfigData and exposes report settings as a key-value resource
 * under the single identifier "report". The resources wrap this instance's _settings, and Create
 * reads its Mode on each call to choose the factory it delegates to.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericReport;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.ResourceInterfaces;


namespace Calvetix.GCDriver.GC2030.Report.Config
{
    public class GC2030ConfigReportFactory : IReportDataFactory<GCZConfigData>, IKeyValueResourceProvider
    {
        private GC2030ReportFactorySettings _settings = new GC2030ReportFactorySettings();
        public UCResources _resources = null;

        private readonly string IDENTIFER = "report";

        public List<string> GetIdentifiers()
        {
            return new List<string>() { this.IDENTIFER };
        }

        public IUCResources GetResources(string identifer)
        {
            // Any identifier other than "report" yields null.
            if (this.IDENTIFER != identifer)
            {
                return null;
            }

            // A new UCResources is built on every call, all around the same settings object.
            return new UCResources(new DefaultValueConverter(), this._settings);
        }

        public ReportData Create(GCZConfigData rootData)
        {
            // EMPFull and EMP get their own factories; any other mode falls through to the normal
            // factory.
            if (this._settings.Mode.GetEnumValue() == GC2030ReportFactorySettings.ReportType.EMPFull)
            {
                var factory = new GC2030ConfigReportFactoryEMPFull();
                return factory.Create(rootData);
            }
            else if (this._settings.Mode.GetEnumValue() == GC2030ReportFactorySettings.ReportType.EMP)
            {
                var factory = new GC2030ConfigReportFactoryEMP();
                return factory.Create(rootData);
            }
            else
            {
                var factory = new GC2030ConfigReportFactoryNormal();
                return factory.Create(rootData);
            }
        }
    }
}
