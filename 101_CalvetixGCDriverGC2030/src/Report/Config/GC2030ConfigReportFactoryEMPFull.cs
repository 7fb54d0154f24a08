/*
 * Builds report data from a GCZConfigData by handing it to a new DefaultReportDataFactory on each
 * call and returning that result unchanged.
 */
using Calvetix.GCDriver.GC2030Config;

using Calvetix.GCGenericReport;

namespace Calvetix.GCDriver.GC2030.Report.Config
{
    public class GC2030ConfigReportFactoryEMPFull : IReportDataFactory<GCZConfigData>
    {

        /// <summary>
        /// GC2030コンフィグから、GCGenericReportを生成するメソッド
        /// </summary>
        /// <param name="rootData">ラベルなしデータ</param>
        /// <returns>ラベル付きデータ</returns>
        public ReportData Create(GCZConfigData rootData)
        {
            DefaultReportDataFactory<GCZConfigData> factory = new DefaultReportDataFactory<GCZConfigData>();
            return factory.Create(rootData);
        }

    }
}
