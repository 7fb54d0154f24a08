/*
 * Builds the valve section of a method report. A SectionReportDataCollector supplies an empty
 * section along with the method's key values and identifications. A table is then added for each
 * valve, L and R. Each table has one row holding the model name from OvenProperty and, when a
 * value or an identification exists for that valve's position key, a position parameter built by
 * ParameterDataFactory. OvenProperty also supplies each table's format, keyed by the valve letter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.BELRARO.CBM20A.LCBase;
using System.Resources;
using Calvetix.BELRARO.CBM20A.Oven.Resources;

namespace Calvetix.BELRARO.CBM20A.Oven.Report
{
	public class RotaryValveDataFactory
	{
		private ParameterDataFactory _parameterDataFactory;
		private ResourceManager _resourceReportSection;
		private OvenProperty _property;

		public RotaryValveDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection, OvenProperty property)
		{
			_parameterDataFactory = parameterDataFactory;
			_resourceReportSection = resourceReportSection;
			_property = property;
		}
		/// <summary>
        /// バルブ設定
		/// </summary>
        /// <returns></returns>
        public SectionData Create(string sectionID, RCPropertiyManager<MethodData> propertyManager, MethodData methodData)
		{
			SectionReportDataCollector collector = new SectionReportDataCollector(sectionID, _resourceReportSection, null);
			List<IUCKeyValue> rcValues = collector.GetRCValueCollection(propertyManager, methodData);
			List<IUCKeyIdentification> rcIdentifications = collector.GetIdentificationCollection(propertyManager, methodData);

			SectionData sectionItem = collector.CreateEmptySection();

            ResourceManager rm = MethodReportStrings.ResourceManager;

			// Each letter is the suffix for the table ID and the position key. For example, L
			// gives the table ValveL and the key ValveL_Position.
			List<string> valveNameList = new List<string>();
			valveNameList.Add("L");
			valveNameList.Add("R");

			foreach(string onevalveName in valveNameList)
			{
				TableData table = new TableData();
				string valveName = "Valve" + onevalveName;
				table.ID = valveName;
                table.Name = rm.GetString("Table_" + valveName);

				IReportTableFormat tableFormat = _property.GetValveReportTableFormat(onevalveName);
				table.SetTabelFormat(tableFormat);
                sectionItem.Add(table);

				RowData row = new RowData();
				row.RowIndex = 0;
				table.Add(row);

				// The model parameter is added to every table, so a table appears for both valves
				// even when no position data is found.
				ParameterData modelParam = new ParameterData();
				modelParam.ID = "Model";
				modelParam.Name = MethodReportStrings.Parameter_ValveType;
				modelParam.Value = _property.GetValveModelName(onevalveName);
				row.Add(modelParam);

				// 現在のポジション
				string rcID = "Valve" + onevalveName + "_Position";
                // The as cast gives null when the matching value is not an integer key value, and
                // that case is then treated as missing.
                IUCKeyValueInt rcValue = rcValues.FirstOrDefault(onevalue => (onevalue).ID == rcID) as IUCKeyValueInt;
				IUCKeyIdentification rcIdentification = rcIdentifications.FirstOrDefault(onevalue => (onevalue).ID == rcID);

				// A position parameter is added if either part is found, and CreateByRCValue may
				// receive the other part as null.
				if (rcValue != null || rcIdentification != null)
				{
                    ParameterData param = _parameterDataFactory.CreateByRCValue(rcIdentification, rcValue);
                    param.Name = MethodReportStrings.Valve_Position;
                    row.Add(param); 
				}
			}
			return sectionItem;
		}
	}
}
