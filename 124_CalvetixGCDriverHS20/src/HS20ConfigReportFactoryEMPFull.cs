/*
 * Builds report data for an HS20 configuration by passing the root configuration data to a default
 * report data factory and returning its result.
 */
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCGenericReport;

namespace Calvetix.GCDriver.HS20
{
	/// <summary>
	/// レポースファクトリのインスタンスを生成するためのクラスです。
	/// </summary>
	public class HS20ConfigReportFactoryEMPFull : IReportDataFactory<HS20ConfigData>
	{
		#region IReportDataFactory<HS20ConfigData> Members
		public ReportData Create(HS20ConfigData rootData)
		{
			// A new default factory is created on every call, so calls share no factory state.
			DefaultReportDataFactory<HS20ConfigData> factory = new DefaultReportDataFactory<HS20ConfigData>();
			return factory.Create(rootData);
		}

		#endregion
	}
}
