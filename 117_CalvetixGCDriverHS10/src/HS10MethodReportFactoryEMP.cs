/*
 * Turns HS10 method data into a generic report. Create calls CreateMethodReport, which acts only
 * when the config's UsingHS flag is true: it builds an ordered list of ReportItemData entries and
 * converts each entry into a ParameterData row of one method section. The _briefReport flag is
 * true here and false in the full subclass. It decides whether unavailable or non-data entries are
 * dropped or printed as "N/A". CreateMethodReport also sets the shared pressure-conversion factory
 * that CreateParameterDataList uses for entries flagged NeedConvertPressure, so it must run first.
 */
using Calvetix.GCDriver.HS10Method;
using Calvetix.GCGenericReport;
using Calvetix.GCKeyValueMetaData;
using System.Collections.Generic;

namespace Calvetix.GCDriver.HS10
{
	public class HS10MethodReportFactoryEMP : IReportDataFactory<HS10MethodData>
	{

		/// <summary>
		/// Describes one report row: which metadata to show, and the flags that decide whether the
		/// row is printed with its value, shown as "N/A" or skipped.
		/// </summary>
		public class ReportItemData
		{
			public IIDMetaData MetaData { get; set; }
			public bool OutputValueIfNotAvailable { get; set; }
			public string PrefixName { get; set; }
			public bool NeedConvertPressure { get; set; }
			/// <summary>
			/// No constructor sets this, so it stays false unless assigned. When it is true on an
			/// available entry, a brief report drops the row and a full report prints "N/A".
			/// </summary>
			public bool ForceNotAvailable { get; set; }

			public ReportItemData()
			{
				MetaData = null;
				OutputValueIfNotAvailable = false;
				PrefixName = string.Empty;
				NeedConvertPressure = false;
			}

			public ReportItemData(IIDMetaData metaData)
			{
				MetaData = metaData;
				OutputValueIfNotAvailable = false;
				PrefixName = string.Empty;
				NeedConvertPressure = false;
			}

			public ReportItemData(IIDMetaData metaData, bool outputValueIfNotAvailable)
			{
				MetaData = metaData;
				OutputValueIfNotAvailable = outputValueIfNotAvailable;
				PrefixName = string.Empty;
				NeedConvertPressure = false;
			}

			public ReportItemData(IIDMetaData metaData, bool outputValueIfNotAvailable, string prefixName)
			{
				MetaData = metaData;
				OutputValueIfNotAvailable = outputValueIfNotAvailable;
				PrefixName = prefixName;
				NeedConvertPressure = false;
			}
		}

		/// <summary>
		/// Used when an available entry renders as null or empty text, whereas "N/A" marks entries
		/// that are not available.
		/// </summary>
		protected static string _emptyString = "---";
		protected static string _naString = "N/A";

		protected bool _briefReport;
		/// <summary>
		/// Assigned only in CreateMethodReport from the config's pressure unit, and
		/// CreateParameterDataList dereferences it for NeedConvertPressure entries.
		/// </summary>
		protected ConvertedPressureDataFactory _convertedPressureDataFactory;

		public HS10MethodReportFactoryEMP()
		{
			_briefReport = true;
		}

		/// <summary>
		/// Holds the agitation level value, which is the input AgitationTime checks to decide
		/// whether it is enabled.
		/// </summary>
		private List<IValueAbstruct> GetRelatedValues(HS10MethodData methodData)
		{
			return new List<IValueAbstruct>
			{
				methodData.AgitationLevel.GetValue()
			};
		}

		/// <summary>
		/// The order of the additions is the order of rows in the section. The vial gas pressure is
		/// converted here by a local factory built from the config pressure unit, not through
		/// NeedConvertPressure.
		/// </summary>
		protected void GetOutputMethodReportItemDataList(
			out List<ReportItemData> list, HS10MethodData methodData)
		{

			list = new List<ReportItemData>();

			HS10Config.HS10ConfigData configData = methodData.ConfigData;
			ConvertedPressureDataFactory converted = new ConvertedPressureDataFactory(configData.PressureUnit);

			list.Add(new ReportItemData(methodData.ConfigData.SampleLoop, true));
			list.Add(new ReportItemData(methodData.ConfigData.EnableOverlapInjection, true));

			List<IValueAbstruct> relatedValues = GetRelatedValues(methodData);

			list.Add(new ReportItemData(methodData.OvenTemp));
			list.Add(new ReportItemData(methodData.SampleLineTemp));
			list.Add(new ReportItemData(methodData.TransferLineTemp));

			list.Add(new ReportItemData(converted.CreateMetaData(methodData.VialGasPressure)));

			list.Add(new ReportItemData(methodData.AgitationLevel));
			// Agitation times appear when they are enabled for the current agitation level. A full
			// report always lists them and forces them to "N/A" if they are disabled. Example:
			// brief report and disabled gives both rows omitted, while full report and disabled
			// gives forceNotAvailable true and both rows printed as "N/A".
			if (methodData.AgitationTime.IsEnabled(relatedValues) || !this._briefReport)
			{
				ReportItemData agitationTime = new ReportItemData(methodData.AgitationTime, true);
				ReportItemData agitationEquilibriumTime = new ReportItemData(methodData.AgitationEquilibriumTime, true);
				bool forceNotAvailable = !this._briefReport && !methodData.AgitationTime.IsEnabled(relatedValues);
				agitationTime.ForceNotAvailable = forceNotAvailable;
				agitationEquilibriumTime.ForceNotAvailable = forceNotAvailable;
				list.Add(agitationTime);
				list.Add(agitationEquilibriumTime);
			}
			list.Add(new ReportItemData(methodData.ThermostaticTime));
			list.Add(new ReportItemData(methodData.PressurizationTime));
			list.Add(new ReportItemData(methodData.PressurizeEquilibriumTime));
			list.Add(new ReportItemData(methodData.LoadTime));
			list.Add(new ReportItemData(methodData.LoadEquilibriumTime));
			list.Add(new ReportItemData(methodData.InjectTime));
			list.Add(new ReportItemData(methodData.GCCycleTime));

			// With overlap injection, the batch settings come from the config and include
			// AnalysisMode. Otherwise they come from the method's batch data without AnalysisMode,
			// and a brief report hides them when they are unavailable.
			if (methodData.ConfigData.EnableOverlapInjection.GetBoolValue())
			{
				list.Add(new ReportItemData(methodData.ConfigData.BatchConfig.SystemReady, true));
				list.Add(new ReportItemData(methodData.ConfigData.BatchConfig.GCReady, true));
				list.Add(new ReportItemData(methodData.ConfigData.BatchConfig.GCReadyExtendTime, true));
				list.Add(new ReportItemData(methodData.ConfigData.BatchConfig.AnalysisMode, true));
			}
			else
			{
				list.Add(new ReportItemData(methodData.BatchData.SystemReady));
				list.Add(new ReportItemData(methodData.BatchData.GCReady));
				list.Add(new ReportItemData(methodData.BatchData.GCReadyExtendTime));
			}
		}

		/// <summary>
		/// Maps each entry to a row in list order, dropping the rows that a brief report should not
		/// show.
		/// </summary>
		protected List<ParameterData> CreateParameterDataList(IIDDataStruct rootData, List<ReportItemData> list)
		{
			List<ParameterData> paramReportList = new List<ParameterData>();

			foreach (ReportItemData item in list)
			{
				IIDMetaData aMetaData = item.MetaData;

				if (item.NeedConvertPressure)
				{
					IIDData data = aMetaData as IIDData;
					IIDMetaData converted = this._convertedPressureDataFactory.CreateMetaData(data);
					if (converted != null)
					{
						aMetaData = converted;
					}
				}

				ParameterData report = new ParameterData();
				report.ID = aMetaData.GetID();


				IIDData aIidData = aMetaData as IIDData;
				if (aIidData != null)
				{
					bool available = true;
					bool bavailable = aIidData.IsAvailable();
					// Unavailable data becomes "N/A" unless OutputValueIfNotAvailable is set, in
					// which case its value is printed anyway. Example: brief, unavailable, flag
					// false gives the row skipped, and flag true gives the value shown.
					if (!bavailable)
					{
						available = bavailable;
						if (item.OutputValueIfNotAvailable)
						{
							available = item.OutputValueIfNotAvailable;
						}

						if (this._briefReport && !available)
						{
							continue;
						}
					}
					else if (item.ForceNotAvailable)
					{
						if (this._briefReport)
						{
							continue;
						}
						available = false;
					}

					// A prefix yields names such as "Prefix - Name".
					if (string.IsNullOrEmpty(item.PrefixName))
					{
						report.Name = aIidData.GetDisplayName();
					}
					else
					{
						report.Name = string.Format("{0} - {1}", item.PrefixName, aIidData.GetDisplayName());
					}

					if (available)
					{
						IValue value = aIidData.GetValue() as IValue;

						// Formatting supplied by the metadata itself takes precedence over the
						// value's default display string.
						IMetaDataDisplayValue aIMetaDataDisplayValue = aIidData as IMetaDataDisplayValue;
						if (aIMetaDataDisplayValue != null)
						{
							report.Value = aIMetaDataDisplayValue.GetDisplayValue(value);
						}
						else
						{
							report.Value = value.GetDisplayString();
						}

						if (string.IsNullOrEmpty(report.Value))
						{
							report.Value = _emptyString;
						}

						// The unit stays unset for metadata without a unit interface and for "N/A"
						// rows.
						IMetaDataUnit aMetaDataUnit = aIidData as IMetaDataUnit;
						if (aMetaDataUnit != null)
						{
							report.Unit = aMetaDataUnit.GetUnitString();
						}
					}
					else
					{
						report.Value = _naString;
					}
				}
				else
				{
					// Metadata that is not IIDData has no value to read, so brief reports omit it
					// and full reports list its name with "N/A".
					if (this._briefReport)
					{
						continue;
					}

					if (string.IsNullOrEmpty(item.PrefixName))
					{
						report.Name = aMetaData.GetDisplayName();
					}
					else
					{
						report.Name = string.Format("{0} - {1}", item.PrefixName, aMetaData.GetDisplayName());
					}

					report.Value = _naString;
				}

				paramReportList.Add(report);
			}

			return paramReportList;
		}

		protected ReportData CreateMethodReport(HS10MethodData methodData)
		{
			this._convertedPressureDataFactory = new ConvertedPressureDataFactory(methodData.ConfigData.PressureUnit);

			ReportData report = new ReportData();
			report.ID = "HS10MethodReport";
			var checkConfig = methodData.ConfigData.UsingHS.GetBoolValue();
			// When UsingHS is false, the report keeps its ID but gets no method section.
			if (checkConfig) { 
				var sectionReport = new SectionData();
				sectionReport.ID = "HS10Method";
				sectionReport.Name = this.CreateSectionTitle(EMPReportResource.Title_Method, 1);

				List<ReportItemData> list = null;
				this.GetOutputMethodReportItemDataList(out list, methodData);
				List<ParameterData> paramList = this.CreateParameterDataList(methodData, list);

				foreach (ParameterData param in paramList)
				{
					sectionReport.Add(param);
				}

				report.Add(sectionReport);
			}
			return report;
		}

		/// <summary>
		/// Wraps the body in asteriskCount asterisks on each side, and 0 returns the body
		/// unchanged. Example: ("Method", 1) gives "* Method *", and ("X", 2) gives "** X **".
		/// </summary>
		protected string CreateSectionTitle(string body, int asteriskCount)
		{
			string asterisk = string.Empty;
			if (asteriskCount == 0)
			{
				return body;
			}

			for (int i = 0; i < asteriskCount; ++i)
			{
				asterisk += "*";
			}

			return string.Format("{0} {1} {0}", asterisk, body);
		}

		/// <summary>
		/// Interface entry point for the brief report, which yields at most the method section.
		/// </summary>
		public ReportData Create(HS10MethodData rootData)
		{
			ReportData report = CreateMethodReport(rootData);

			return report;
		}
	}
}
