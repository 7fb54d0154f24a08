/*
 * Produces the full HS10 report. The constructor turns off brief mode, so the inherited method
 * section keeps unavailable and non-data entries as "N/A" rows. Create then appends a
 * configuration section built through the same inherited row conversion.
 */
using Calvetix.GCDriver.HS10Method;
using Calvetix.GCGenericData;
using Calvetix.GCGenericReport;
using Calvetix.GCKeyValueMetaData;
using System.Collections.Generic;

namespace Calvetix.GCDriver.HS10
{
	public class HS10MethodReportFactoryEMPFull : HS10MethodReportFactoryEMP, IReportDataFactory<HS10MethodData>
	{
		public HS10MethodReportFactoryEMPFull()
			: base()
		{
			this._briefReport = false;
		}

		/// <summary>
		/// Every config entry is printed even when unavailable. The three system-check counts take
		/// the system-check display name as a prefix, giving rows like "&lt;system check&gt; -
		/// &lt;count&gt;".
		/// </summary>
		private void GetOutputConfigReportItemDataList(
			out List<ReportItemData> list, HS10MethodData methodData)
		{
			list = new List<ReportItemData>();

			list.Add(new ReportItemData(methodData.ConfigData.EnableOverlapInjection, true));
			list.Add(new ReportItemData(methodData.ConfigData.BatchConfig.SystemReady, true));
			list.Add(new ReportItemData(methodData.ConfigData.BatchConfig.GCReady, true));
			list.Add(new ReportItemData(methodData.ConfigData.BatchConfig.GCReadyExtendTime, true));
			list.Add(new ReportItemData(methodData.ConfigData.BatchConfig.AnalysisMode, true));

			list.Add(new ReportItemData(methodData.ConfigData.SampleLoop, true));
			list.Add(new ReportItemData(methodData.ConfigData.VialPressurizeAPC, true));

			list.Add(new ReportItemData(
				methodData.ConfigData.SystemCheck.SwitchingValveTimes, true,
				methodData.ConfigData.SystemCheck.GetDisplayName()));
			list.Add(new ReportItemData(
				methodData.ConfigData.SystemCheck.NeedleTimes, true,
				methodData.ConfigData.SystemCheck.GetDisplayName()));
			list.Add(new ReportItemData(
				methodData.ConfigData.SystemCheck.LoopUnitTimes, true,
				methodData.ConfigData.SystemCheck.GetDisplayName()));

			list.Add(new ReportItemData(methodData.ConfigData.UnitID, true));
		}

		private SectionData CreateConfigReportSection(HS10MethodData rootData)
		{
			SectionData sectionReport = new SectionData();
			sectionReport.ID = "HS10Config";
			sectionReport.Name = this.CreateSectionTitle(EMPReportResource.Title_Config, 1);

			List<ReportItemData> list = null;
			this.GetOutputConfigReportItemDataList(out list, rootData);
			List<ParameterData> paramList = this.CreateParameterDataList(rootData, list);

			foreach (ParameterData param in paramList)
			{
				sectionReport.Add(param);
			}

			return sectionReport;
		}

		/// <summary>
		/// Declared with new, so a call through a base-class reference runs the brief Create.
		/// Because this class lists IReportDataFactory&lt;HS10MethodData&gt; again, interface calls
		/// map to this version. CreateMethodReport runs first so the pressure factory is set. The
		/// config section is added even when UsingHS is false and no method section exists.
		/// </summary>
		public new ReportData Create(HS10MethodData rootData)
		{
			ReportData report = CreateMethodReport(rootData);
			SectionData sectionConfReport = CreateConfigReportSection(rootData);
			report.Add(sectionConfReport);

			return report;
		}
	}
}
