/*
 * Publishes the outcome of an HS20 system check as a DDK struct of string properties and fills it
 * from a report. The constructor creates the struct once: date, operator, overall result, model,
 * ROM version, serial number, and a grid of ten rows, each with a key and four values, kept in
 * parallel lists indexed by row. Update writes the operator, start date and overall result. It
 * then copies module identification from the first module of the first module list, clears the
 * grid, and fills the grid from the first table of the first report section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver.SystemCheck
{
	internal class HS20SystemCheckResult
	{
		private readonly IDDK _ddk;

		private readonly ICMDevice _device;

		private readonly DriverLogger _logger;

		internal static readonly string RESULT_PASS = "Pass";
		
		internal static readonly string RESULT_FAIL = "Fail";
		
		internal const string MODULE_TYPE_MODEL = "Model";
		
		internal const string MODULE_TYPE_SERIALNO = "SerialNo";
		
		internal const string MODULE_TYPE_ROMVERSION = "ROMVersion";		
		
		internal const string DDK_NAME_KEY = "Key";
		
		internal const string DDK_NAME_VALUE = "Value";
		
		/// <summary>
		/// Fixes the grid at ten rows; the same number also sets the string size of the model and
		/// ROM version types.
		/// </summary>
		internal const int RESULT_ROW_NUM = 10;
		
		internal const int RESULT_COLUMN_NUM = 5;

		private static readonly string ResultID = "SystemCheckResult";
		
		private static readonly string DateCheckedID = "DateChecked";
		
		private static readonly string OperatorID = "Operator";
		
		private static readonly string OverallResultID = "OverallResult";
		
		private static readonly string ModelID = "Model";
		
		private static readonly string ROMVersionID = "ROMVersion";
		
		private static readonly string SerialNoID = "SerialNo";
		
		private static readonly string KeyIDFormat = "Key_{0}";
		
		private static readonly string ValueIDFormat_1 = "Value_{0}_1";
		
		private static readonly string ValueIDFormat_2 = "Value_{0}_2";
		
		private static readonly string ValueIDFormat_3 = "Value_{0}_3";
		
		private static readonly string ValueIDFormat_4 = "Value_{0}_4";
		
		private static readonly string KeyFormat = "{0}_{1}";
		
		private IStringProperty _dateChecked;

		private IStringProperty _operator;

		private IStringProperty _overallResult;

		private IStringProperty _model;

		private IStringProperty _romVersion;

		private IStringProperty _serialNo;

		private List<IStringProperty> _keys = new List<IStringProperty>();

		private List<IStringProperty> _value1List = new List<IStringProperty>();

		private List<IStringProperty> _value2List = new List<IStringProperty>();

		private List<IStringProperty> _value3List = new List<IStringProperty>();

		private List<IStringProperty> _value4List = new List<IStringProperty>();

		public HS20SystemCheckResult(IDDK ddk, ICMDevice device)
		{
			_ddk = ddk;
			_device = device;
			_logger = (device as ICMDeviceLoggingService).Logger;
			CreateProperty();
		}

		private void CreateProperty()
		{
			IDevice device = _device.AsIDevice();
			
			// Help texts come from PropertyHelp; child entries use the "SystemCheckResult_<id>"
			// key, for example "SystemCheckResult_Operator".
			IStruct result = device.CreateStruct(ResultID, Resources.PropertyHelp.ResourceManager.GetString(ResultID));
			
			ITypeString dateCheckedType = _ddk.CreateString(25);			
			_dateChecked = result.CreateProperty(DateCheckedID, GetChildHelpText(DateCheckedID), dateCheckedType);
			
			ITypeString operatorType = _ddk.CreateString(40);						
			_operator = result.CreateProperty(OperatorID, GetChildHelpText(OperatorID), operatorType);
			
			// Sized to 4, the length of both "Pass" and "Fail", the only values Update writes
			// here.
			ITypeString overallResultType = _ddk.CreateString(4);						
			_overallResult = result.CreateProperty(OverallResultID, GetChildHelpText(OverallResultID), overallResultType);
			
			ITypeString moduleInfoType = _ddk.CreateString(RESULT_ROW_NUM);			
			_model = result.CreateProperty(ModelID, GetChildHelpText(ModelID), moduleInfoType);
			
			ITypeString _romVersionType = _ddk.CreateString(RESULT_ROW_NUM);						
			_romVersion = result.CreateProperty(ROMVersionID, GetChildHelpText(ROMVersionID), _romVersionType);
			 			
			ITypeString serialNoType = _ddk.CreateString(15);
			// The serial number uses the DDK's standard SerialNo property instead of a custom ID,
			// so its help text is set separately afterwards.
			_serialNo = result.CreateStandardProperty(StandardPropertyID.SerialNo, serialNoType);
			_serialNo.HelpText = GetChildHelpText(SerialNoID);

			ITypeString keyItemType = _ddk.CreateString(40);
			
			ITypeString valueItem1Type = _ddk.CreateString(24);
			
			ITypeString valueItem2Type = _ddk.CreateString(16);
			
			ITypeString valueItem3Type = _ddk.CreateString(8);
			
			ITypeString valueItem4Type = _ddk.CreateString(8);
			// Row IDs count from 1 while the lists count from 0; for example, row 3 gets "Key_3"
			// and "Value_3_1" to "Value_3_4" and sits at index 2. All keys share one help text,
			// and all values share another.
			for (int i = 1; i <= RESULT_ROW_NUM; i++)
			{
			    
				string keyID = string.Format(KeyIDFormat, i);
				_keys.Add(result.CreateProperty(keyID, GetChildHelpText(DDK_NAME_KEY), keyItemType));
			
				string value1ID = string.Format(ValueIDFormat_1, i);
				_value1List.Add(result.CreateProperty(value1ID, GetChildHelpText(DDK_NAME_VALUE), valueItem1Type));
			
				string value2ID = string.Format(ValueIDFormat_2, i);
				_value2List.Add(result.CreateProperty(value2ID, GetChildHelpText(DDK_NAME_VALUE), valueItem2Type));
			
				string value3ID = string.Format(ValueIDFormat_3, i);
				_value3List.Add(result.CreateProperty(value3ID, GetChildHelpText(DDK_NAME_VALUE), valueItem3Type));
			
				string value4ID = string.Format(ValueIDFormat_4, i);
				_value4List.Add(result.CreateProperty(value4ID, GetChildHelpText(DDK_NAME_VALUE), valueItem4Type));
			}
		}
			
		private string GetChildHelpText(string id)
		{
			return Resources.PropertyHelp.ResourceManager.GetString(string.Format(KeyFormat, ResultID, id));
		}

		public void Update(ExtSysCheckReport report , HS20SystemCheckOptionData option)
		{
			_operator.Update(option.Operator);
						
			DateTime lastStart = report.GetLastStartDateInLocal();
			_dateChecked.Update(lastStart.ToString());
			
			// Any overall result other than Failed is shown as Pass.
			var overallResult = report.GetOverallResult() == EExtSysCheckOverallResult.Failed ? RESULT_FAIL : RESULT_PASS;
			_overallResult.Update(overallResult);
			
			var systemInfo = report.GetSystemInfo();
			// Returning early here or below leaves the module fields and the grid with their
			// previous values, because the grid is cleared only further down.
			if (systemInfo == null) return;
			
			var moduleInfoList = systemInfo.GetModuleInfoList().FirstOrDefault();
			if (moduleInfoList == null) return;
			
			var moduleInfo = moduleInfoList.GetModuleInfoList().FirstOrDefault();
			if (moduleInfo == null) return;
			
			var noduleInfoKeyValueList = moduleInfo.GetModuleInfoKeyValueList();
			foreach (var moduleInfoKeyValue in noduleInfoKeyValueList)
			{
				var key = moduleInfoKeyValue.GetID();
				
				var value = moduleInfoKeyValue.GetValue();
				
				// Keys other than these three are ignored, and a repeated key keeps its last
				// value.
				switch (key)
				{
					case MODULE_TYPE_MODEL:
						_model.Update(value);
						break;
					case MODULE_TYPE_SERIALNO:
						_serialNo.Update(value);
						break;
					case MODULE_TYPE_ROMVERSION:
						_romVersion.Update(value);
						break;
				}
			}


			// Clearing first removes the rows of an earlier, longer report when this one has
			// fewer.
			InitializeResultItem();
			
			var items = report.GetSectionCollection();
			
			// Both loops break after their first pass, so only the first table of the first
			// section is shown; if there is none, the grid stays cleared.
			foreach (var item in items)
			{
				
				var tables = item.GetTables();
				
				foreach (var table in tables)
				{
			        var rows = table.GetRows();
			        UpdateItem(rows); 
			        break;
				}
				break;
			}
		}

		public void InitializeResultItem()
		{
			for (int i = 0; i < RESULT_ROW_NUM; i++)
			{
				_keys[i].Update("");
				_value1List[i].Update("");
				_value2List[i].Update("");
				_value3List[i].Update("");
				_value4List[i].Update("");
			}
		}

		public void UpdateItem(List<ExtSysCheckReportTableRow> rows)
		{
			int rowIndex = 0;
			foreach (var row in rows)
			{
				var items = row.GetItemCollection();
				// Stops at the first row that does not have exactly five items, or after ten rows;
				// rows already written stay, and later ones stay blank.
				if (items.Count != RESULT_COLUMN_NUM) return;
				if (rowIndex >= RESULT_ROW_NUM) return;
				// Column mapping: item 0 is the key, items 2 to 4 go to values 1 to 3, and item 1,
				// the row status, becomes value 4.
				_keys[rowIndex].Update(items[0].GetValue());
				
				_value1List[rowIndex].Update(items[2].GetValue());
				
				_value2List[rowIndex].Update(items[3].GetValue());
				
				_value3List[rowIndex].Update(items[4].GetValue());
			
				// The status is compared with the enum name "Failed"; any other text, including an
				// empty one, gives Pass.
				var result = items[1].GetValue() == EExtSysCheckOverallResult.Failed.ToString() ? RESULT_FAIL : RESULT_PASS;
			
				_value4List[rowIndex].Update(result);
			
				rowIndex += 1;
			}
		}
	}
}
