/*
 * Builds the report for HS20 method data by picking a builder from the configured mode, and also
 * serves the same settings as a key-value resource. Create checks the two EMP modes first, then
 * the usage flag, then the resource-ID mode, and uses the standard builder for anything else. The
 * settings field is the only shared state.
 */
using System.Collections.Generic;
using Calvetix.GCGenericData;
using Calvetix.GCGenericReport;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.GCDriver.HS20Method;
using Calvetix.GCDriver.HS20Config;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// HS20メソッドレポート生成クラス
    /// </summary>
    public class HS20MethodReportFactory : IReportDataFactory<HS20MethodData>, IKeyValueResourceProvider
    {
        /// <summary>
        /// Its Mode decides which builder Create uses. The same instance is passed to every
        /// UCResources that GetResources builds.
        /// </summary>
        private HS20ReportFactorySettings _settings = new HS20ReportFactorySettings();

        private readonly string IDENTIFER = "report";

        /// <summary>
        /// 識別子を取得する
        /// </summary>
        /// <returns>識別子</returns>
        public List<string> GetIdentifiers()
        {
            return new List<string> { IDENTIFER };
        }

        /// <summary>
        /// 指定した識別子のリソースを取得する
        /// </summary>
        /// <param name="identifer">識別子</param>
        /// <returns>リソース</returns>
        public IUCResources GetResources(string identifer)
        {
            // Only the "report" identifier is served. Any other string, including null, returns
            // null.
            if (IDENTIFER != identifer)
            {
                return null;
            }

            // A new resource wrapper is built on every matching call.
            return new UCResources(new DefaultValueConverter(), _settings);
        }

        /// <summary>
        /// レポートを生成する
        /// </summary>
        /// <param name="rootData">入力データ</param>
        /// <returns>レポート</returns>
        public ReportData Create(HS20MethodData rootData)
        {
            // Both EMP modes are checked before the usage flag, so they produce a full report even
            // when HS is not in use.
            if (_settings.Mode.GetEnumValue() == HS20ReportFactorySettings.RepotyType.EMPFull)
            {
                var factory = new HS20MethodReportFactoryEMPFull();
                return factory.Create(rootData);
            }

            if (_settings.Mode.GetEnumValue() == HS20ReportFactorySettings.RepotyType.EMP)
            {
                var factory = new HS20MethodReportFactoryEMP();
                return factory.Create(rootData);
            }

            // 未使用
            if (!rootData.ConfigData.UsingHS.GetBoolValue())
            {
                // When HS is not used, the report has only a title and a null section format.
                var report = new ReportData(rootData.GetID(), ReportResource.Title_NotUsing, ReportResource.ModuleType, ReportResource.ModuleDisplayName);
                report.SetFormat(new SectionTitleFormatNull());
                return report;
            }

            // リソースID
            if (_settings.Mode.GetEnumValue() == HS20ReportFactorySettings.RepotyType.ResourceID)
            {
                // KeyValueMetaDataを参照する形式
                List<string> targetIDs = new List<string>();
                // The config data ID is the only target given to the generic factory.
                targetIDs.Add( HS20ConfigData.CONFIG_DATA_ID );
                var factory = new DefaultReportDataFactory<HS20MethodData>(
                    rootData.GetID(),
                    rootData.GetDisplayName(),
                    ReportResource.ModuleType,
                    ReportResource.ModuleDisplayName,
                    targetIDs );
                    
                return factory.Create(rootData);
            }

            // 標準
            var defaultFactory = new HS20MethodReportFactoryNormal();
            // Any mode not matched above reaches this builder, but only when HS is in use.
            return defaultFactory.Create(rootData);
        }
    }
}
