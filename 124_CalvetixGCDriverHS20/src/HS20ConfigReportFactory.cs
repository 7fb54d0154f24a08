/*
 * Builds the report for an HS20 configuration and also serves the settings that pick the report
 * layout as a key-value resource named "report". The UCResources from GetResources wraps the same
 * _settings instance whose Mode Create reads. Create returns a placeholder report when UsingHS is
 * false. Otherwise it hands the data to one of three sub-factories chosen by Mode.
 */
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCDriver.HS20Status;
using Calvetix.GCGenericData;
using Calvetix.GCGenericReport;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;

namespace Calvetix.GCDriver.HS20
{
    public class HS20ConfigReportFactory : IReportDataFactory<HS20ConfigData>,IKeyValueResourceProvider
    {
        private readonly string IDENTIFER = "report";
        private HS20ReportFactorySettings _settings = new HS20ReportFactorySettings();
        public UCResources _resources;

        #region IKeyValueResourceProvider メンバ
        
        public List<string> GetIdentifiers()
        {
            List<string> list = new List<string>();
            list.Add(IDENTIFER);
            return list;
        }

        public IUCResources GetResources(string identifer)
        {
            // The string comparison is ordinal and case-sensitive, so any other identifier,
            // including "Report", gets null.
            if (IDENTIFER != identifer)
                return null;
            // Each call builds a new UCResources, but every one of them wraps the single _settings
            // field.
            return new UCResources(new DefaultValueConverter(), this._settings);
        }

        #endregion

        #region IReportDataFactory メンバ
        public ReportData Create(HS20ConfigData rootData)
        {
            // This check runs before the Mode checks, so an unused configuration gets the
            // placeholder in every mode.
            if(!rootData.UsingHS.GetBoolValue())
            {
                ReportData notUsingData = new ReportData(rootData.GetID(), ReportResource.Title_NotUsing, ReportResource.ModuleType, ReportResource.ModuleDisplayName);
                notUsingData.SetFormat(new SectionTitleFormatNull());
                return notUsingData;                
            }
            else if (_settings.Mode.GetEnumValue() == HS20ReportFactorySettings.RepotyType.EMPFull) 
            {
                var reportFactoryEMPFull = new HS20ConfigReportFactoryEMPFull();
                return reportFactoryEMPFull.Create(rootData);
            }
            else if(_settings.Mode.GetEnumValue() == HS20ReportFactorySettings.RepotyType.EMP)
            {
                var reportFactoryEMP = new HS20ConfigReportFactoryEMP();
                return reportFactoryEMP.Create(rootData);           
            }
            else
            {
                // Any Mode value other than EMPFull or EMP falls through to the normal layout.
                var reportFactoryNormal = new HS20ConfigReportFactoryNormal();
                return reportFactoryNormal.Create(rootData);
            }
        }
        #endregion

    }
}
