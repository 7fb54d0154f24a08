/*
 * Builds the needle-stroke section of the configuration report for the main sampler rack and the
 * four changer stacks. Create reads each table and its descriptions through the property manager
 * and turns them into a titled table of rows. Each row pairs a rack name with its needle stroke.
 * The rack name comes from a rack-code lookup keyed by the ID that
 * ConvertNeedleStroketableIdToRCValueId maps from the table ID.
 */
using System.Collections.Generic;
using System.Linq;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.Autosampler.Resources;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.CBM20A.Autosampler.Report
{
	public class ConfigNeedleStrokeTableFactory
	{
		/// <summary>
		/// Builds the report parameter for each row cell; it is set once in the constructor.
		/// </summary>
		ParameterDataFactory _parameterDataFactory;
		/// <summary>
		/// This is the resource set handed to the section collector for section texts; table names
		/// come from ConfigReportStrings instead.
		/// </summary>
		System.Resources.ResourceManager _resourceReportSection;

		/// <summary>
		/// COntructor
		/// </summary>
		public ConfigNeedleStrokeTableFactory(ParameterDataFactory parameterDataFactory, System.Resources.ResourceManager resourceReportSection)
		{
			this._parameterDataFactory = parameterDataFactory;
			this._resourceReportSection = resourceReportSection;
		}

		public Calvetix.LCDriver.DataHelper.SectionData Create(string sectionID, UCPropertiyManager<ConfigData> propertyManager, ConfigData configData)
		{
			 //  ニードルストローク
		   List<IUCKeyValueCollection> needleStroketableList = new List<IUCKeyValueCollection>();
		   List<IUCKeyIdentificationCollection> needleStroketableIdList = new List<IUCKeyIdentificationCollection>();
		   // The empty prefix selects the main rack's table, and the others select the changer
		   // stacks; each prefix is prepended to "NeedleStrokeTable" to form the property ID.
		   List<string> strFileNamePrefixList = new List<string>();
		   strFileNamePrefixList.Add("");
		   strFileNamePrefixList.Add("StackD_");
		   strFileNamePrefixList.Add("StackC_");
		   strFileNamePrefixList.Add("StackB_");
		   strFileNamePrefixList.Add("StackA_");

			foreach (string spt in strFileNamePrefixList)
			{
				IUCKeyValue needleStroketableProp;
				propertyManager.GetValue(configData, spt + "NeedleStrokeTable", out needleStroketableProp);
				IUCKeyIdentificationCollection ids = propertyManager.GetDescription(spt + "NeedleStrokeTable") as IUCKeyIdentificationCollection;
				IUCKeyValueCollection prop = needleStroketableProp as IUCKeyValueCollection;
				// A table is kept only when both its values and its descriptions exist, so the two
				// lists always grow together and stay the same length.
				if (prop != null && ids != null)
				{
					needleStroketableList.Add(prop);
					needleStroketableIdList.Add(ids);
				}
			}
			// セクション情報を作成する
			SectionReportDataCollector sectionDataCollector = new SectionReportDataCollector(sectionID, _resourceReportSection, null);
			sectionDataCollector.GetRCValueCollection(propertyManager, configData);
			sectionDataCollector.GetIdentificationCollection(propertyManager, configData);
			SectionData section = sectionDataCollector.CreateEmptySection();
			// If no prefix yielded a table, null is returned instead of the empty section, so
			// callers must handle a null result.
			if (needleStroketableList.Count() == 0 || needleStroketableIdList.Count() == 0)
			{
				return null;
			}
			// 個々のデータテーブルは、テーブル名と、データ名の"行"を持つ。
			//テーブル名は、リソースから取り出す。
			System.Resources.ResourceManager rm = ConfigReportStrings.ResourceManager;
			var m = new TypeToNameService_RackPlate();
			foreach (IUCKeyValueCollection rcNeedleStroketable in needleStroketableList)
			{
				if (rcNeedleStroketable.Entries != null)
				{
					// Descriptions are paired with values by matching IDs, not by list position.
					IUCKeyIdentificationCollection ids = needleStroketableIdList.FirstOrDefault(oneId => oneId.ID == rcNeedleStroketable.ID);
					if (ids != null)
					{
						List<IUCKeyValue> rcNeedleStroketablePros = rcNeedleStroketable.Entries.ToList();
						List<IUCKeyIdentification> idPros = ids.Entries.ToList();
						// For example, "StackB_NeedleStrokeTable" maps to "ChangerStackB", which
						// selects the rack-name lookup used for that table's rack codes.
						string rcValueID = this.ConvertNeedleStroketableIdToRCValueId(rcNeedleStroketable.ID);
						Calvetix.LCDriver.DataHelper.TableData table = new Calvetix.LCDriver.DataHelper.TableData();
						table.ID = rcNeedleStroketable.ID;
						table.Name = rm.GetString(rcNeedleStroketable.ID);
						table.SetTabelFormat(new Calvetix.LCDriver.DataHelper.ReportTableFormat.TableSimple());
						// The table is added to the section before any rows exist, so a table
						// whose entries all fail the checks below still appears, with no rows.
						section.Add(table);
						int rowIndex = 0;
						foreach (IUCKeyValue oneNeedleStroketablePro in rcNeedleStroketablePros)
						{
							IUCKeyValueCollection rcDataCollection = oneNeedleStroketablePro as IUCKeyValueCollection;
							if (rcDataCollection != null && rcDataCollection.Entries != null)
							{
								IUCKeyIdentificationCollection idPro = idPros.FirstOrDefault(oneId => oneId.ID == rcDataCollection.ID) as IUCKeyIdentificationCollection;
								if (idPro != null && idPro.Entries != null)
								{
									List<IUCKeyValue> dataRCs = rcDataCollection.Entries.ToList();
									List<IUCKeyIdentification> idDatas = idPro.Entries.ToList();
									IUCKeyValueInt rackCodeRC = dataRCs.FirstOrDefault(oneParameter => oneParameter.ID == "RackCode") as IUCKeyValueInt;
									IUCKeyIdentification rackCodeID = idDatas.FirstOrDefault(oneParameter => oneParameter.ID == "RackCode");
									IUCKeyValueInt needleSokeRC = dataRCs.FirstOrDefault(oneParameter => oneParameter.ID == "NeedleStroke") as IUCKeyValueInt;
									IUCKeyIdentification needleSrokeID = idDatas.FirstOrDefault(oneParameter => oneParameter.ID == "NeedleStroke");
									// An entry becomes a row only when both RackCode and
									// NeedleStroke have a value and a description; otherwise the
									// entry is skipped silently.
									if (rackCodeRC != null && rackCodeID != null && needleSokeRC != null && needleSrokeID != null)
									{
										// 「サンプルラック」表とにかく値を詰めていく。
										RowData row_SamplerRack = new RowData(); //  無理やり作成。
										// rowIndex advances only for rows actually added, so
										// skipped entries leave no gaps. For entries 0, 1 and 2
										// where entry 1 lacks NeedleStroke, the rows get indexes 0
										// and 1.
										row_SamplerRack.RowIndex = rowIndex;
										table.Add(row_SamplerRack);
										ParameterData param = _parameterDataFactory.CreateByRCValue(rackCodeID, rackCodeRC);
										// This replaces the numeric rack code with the rack name
										// for that rack or stack.
										param.Value = m.GetName(rcValueID, rackCodeRC.Value);
										row_SamplerRack.Add(param);
										ParameterData param2 = _parameterDataFactory.CreateByRCValue(needleSrokeID, needleSokeRC);
										row_SamplerRack.Add(param2);
										rowIndex++;
									}
								}
							}
						}
					}
				}
			}
			return section;
		}

		/// <summary>
		/// ニードルストローク、ラック情報IDをRC値IDに変換する
		/// </summary>
		private string ConvertNeedleStroketableIdToRCValueId(string needleStroketableId)
		{
			// Any ID other than these five is returned unchanged.
			if (needleStroketableId == "NeedleStrokeTable")
			{
				return "SamplerRack";
			}
			if (needleStroketableId == "StackA_NeedleStrokeTable")
			{
				return "ChangerStackA";
			}
			if (needleStroketableId == "StackB_NeedleStrokeTable")
			{
				return "ChangerStackB";
			}
			if (needleStroketableId == "StackC_NeedleStrokeTable")
			{
				return "ChangerStackC";
			}
			if (needleStroketableId == "StackD_NeedleStrokeTable")
			{
				return "ChangerStackD";
			}
			return needleStroketableId;
		}
	}
}
