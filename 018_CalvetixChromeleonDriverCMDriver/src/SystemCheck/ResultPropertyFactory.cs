/*
 * Creates the SystemCheck_Result struct on the device that presents a finished check. It holds
 * summary fields (summary date, operator, total result, check date), instrument identity fields,
 * and a 16-row table in which each row has one key and four values. It also registers Next and
 * Previous commands; no handlers are attached here, and the commands are handed out through the
 * getters. No Update or Writeable call is made on these properties here, unlike the option struct.
 * Help texts come from keys of the form SystemCheck_Result_<child ID>.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonDriver.CMDriver.Resources;

namespace Calvetix.ChromeleonDriver.CMDriver.SystemCheck
{
	internal class ResultPropertyFactory
	{
		private static readonly string ResultID = "SystemCheck_Result";

		//SystemCheckSummary
		private static readonly string SummaryDateCheckedID = "SummaryDateChecked";

		//CheckSummary
		private static readonly string OperatorID = "Operator";
		private static readonly string TotalResultID = "TotalResult";
		private static readonly string DateCheckedID = "DateChecked";

		//InstrumentInformation
		private static readonly string InstrumentNameID = "InstrumentName";
		private static readonly string LinkAddressID = "LinkAddress";
		private static readonly string ROMVersionID = "ROMVersion";
		private static readonly string SerialNoID = "SerialNo";
		private static readonly string UnitIDID = "UnitID";

		/// <summary>
		/// Per-row ID patterns: row n gets Key_n and Value_n_1 to Value_n_4.
		/// </summary>
		private static readonly string KeyIDFormat = "Key_{0}";
		private static readonly string ValueIDFormat_1 = "Value_{0}_1";
		private static readonly string ValueIDFormat_2 = "Value_{0}_2";
		private static readonly string ValueIDFormat_3 = "Value_{0}_3";
		private static readonly string ValueIDFormat_4 = "Value_{0}_4";

		private static readonly string NextID = "SystemCheck_Result_Next";
		private static readonly string PreviousID = "SystemCheck_Result_Previous";

		private static readonly string KeyFormat = "{0}_{1}";
		private IDDK _ddk;
		private ICMDevice _device;

		private IStringProperty _summaryDateChecked;
		private IStringProperty _operator;
		private IStringProperty _totalResult;
		private IStringProperty _dateChecked;

		private IStringProperty _instrumentName;
		private IStringProperty _linkAddress;
		private IStringProperty _romVersion;
		private IStringProperty _serialNo;
		private IStringProperty _unitID;

		private List<IStringProperty> _keys;
		private List<IStringProperty> _value1List;
		private List<IStringProperty> _value2List;
		private List<IStringProperty> _value3List;
		private List<IStringProperty> _value4List;

		private ICommand _next;
		private ICommand _previous;

		public ResultPropertyFactory(IDDK ddk, ICMDevice device)
		{
			this._ddk = ddk;
			this._device = device;
			Create();
		}

		private void Create()
		{
			IDevice driver = _device.AsIDevice();
			IStruct result = driver.CreateStruct(ResultID, PropertyHelp.ResourceManager.GetString(ResultID));

			// A single 19-character type is shared by SummaryDateChecked and DateChecked.
			ITypeString strL19 = _ddk.CreateString(19);
			this._summaryDateChecked = result.CreateProperty(SummaryDateCheckedID, GetChildHelpText(SummaryDateCheckedID), strL19);

			ITypeString forOperator = _ddk.CreateString(40);
			this._operator = result.CreateProperty(OperatorID, GetChildHelpText(OperatorID), forOperator);

			// The width is the length of the literal, which is 4 characters.
			ITypeString str4 = _ddk.CreateString("Path".Length);
			this._totalResult = result.CreateProperty(TotalResultID, GetChildHelpText(TotalResultID), str4);

			this._dateChecked = result.CreateProperty(DateCheckedID, GetChildHelpText(DateCheckedID), strL19);

			ITypeString str22 = _ddk.CreateString(22);
			this._instrumentName = result.CreateProperty(InstrumentNameID, GetChildHelpText(InstrumentNameID), str22);

			ITypeString str2 = _ddk.CreateString(2);
			// LinkAddress gets a 2-character string and ROMVersion a 5-character one.
			this._linkAddress = result.CreateProperty(LinkAddressID, GetChildHelpText(LinkAddressID), str2);

			ITypeString str5 = _ddk.CreateString(5);
			this._romVersion = result.CreateProperty(ROMVersionID, GetChildHelpText(ROMVersionID), str5);

			ITypeString strL12 = _ddk.CreateString(12);
			// SerialNo is created as the DDK standard serial-number property, so its ID comes from
			// StandardPropertyID; SerialNoID is used only for the help text key.
			this._serialNo = result.CreateStandardProperty(StandardPropertyID.SerialNo, strL12);
			this._serialNo.HelpText = GetChildHelpText(SerialNoID);

			ITypeString strUnitID = _ddk.CreateString(40);
			this._unitID = result.CreateProperty(UnitIDID, GetChildHelpText(UnitIDID), strUnitID);

			this._keys = new List<IStringProperty>();
			this._value1List = new List<IStringProperty>();
			this._value2List = new List<IStringProperty>();
			this._value3List = new List<IStringProperty>();
			this._value4List = new List<IStringProperty>();
			// Row column widths are 40 for the key, then 24, 16, 8 and 8 for the four values; one
			// type object per column is shared by all 16 rows.
			ITypeString str40 = _ddk.CreateString(40);
			ITypeString str24 = _ddk.CreateString(24);
			ITypeString str16 = _ddk.CreateString(16);
			ITypeString str8_1 = _ddk.CreateString(8);
			ITypeString str8_2 = _ddk.CreateString(8);
			// Builds rows 1 to 16; for example, row 3 adds Key_3 and Value_3_1 to Value_3_4, so
			// index 2 of every list refers to row 3.
			for (int count = 1; count <= 16; count++)
			{
				string key = string.Format(KeyIDFormat, count);
				// All keys share the help text SystemCheck_Result_Key, and all values share
				// SystemCheck_Result_Value.
				this._keys.Add(result.CreateProperty(key, GetChildHelpText("Key"), str40));

				string value1 = string.Format(ValueIDFormat_1, count);
				this._value1List.Add(result.CreateProperty(value1, GetChildHelpText("Value"), str24));

				string value2 = string.Format(ValueIDFormat_2, count);
				this._value2List.Add(result.CreateProperty(value2, GetChildHelpText("Value"), str16));

				string value3 = string.Format(ValueIDFormat_3, count);
				this._value3List.Add(result.CreateProperty(value3, GetChildHelpText("Value"), str8_1));

				string value4 = string.Format(ValueIDFormat_4, count);
				this._value4List.Add(result.CreateProperty(value4, GetChildHelpText("Value"), str8_2));
			}

			// Only the commands are created here; this class attaches no preflight or execution
			// handlers to them.
			this._next = _device.AsIDevice().CreateCommand(NextID, PropertyHelp.ResourceManager.GetString(NextID));
			this._previous = _device.AsIDevice().CreateCommand(PreviousID, PropertyHelp.ResourceManager.GetString(PreviousID));
		}

		private string GetChildHelpText(string id)
		{
			// Builds the help key as SystemCheck_Result_<id>, for example
			// SystemCheck_Result_Operator.
			return PropertyHelp.ResourceManager.GetString(string.Format(KeyFormat, ResultID, id));
		}

		public IStringProperty SummaryDateChecked
		{
			get { return this._summaryDateChecked; }
		}
		public IStringProperty Operator
		{
			get { return this._operator; }
		}

		public IStringProperty TotalResult
		{
			get { return this._totalResult; }
		}

		public IStringProperty DateChecked
		{
			get { return this._dateChecked; }
		}

		public IStringProperty InstrumentName
		{
			get { return this._instrumentName; }
		}

		public IStringProperty LinkAddress
		{
			get { return this._linkAddress; }
		}

		public IStringProperty ROMVersion
		{
			get { return this._romVersion; }
		}

		public IStringProperty SerialNo
		{
			get { return this._serialNo; }
		}

		public IStringProperty UnitID
		{
			get { return this._unitID; }
		}

		/// <summary>
		/// After construction each list holds 16 properties, one per row in row order, and the
		/// lists are returned directly.
		/// </summary>
		public List<IStringProperty> Keys
		{
			get { return this._keys; }
		}

		public List<IStringProperty> Value1List
		{
			get { return this._value1List; }
		}

		public List<IStringProperty> Value2List
		{
			get { return this._value2List; }
		}

		public List<IStringProperty> Value3List
		{
			get { return this._value3List; }
		}

		public List<IStringProperty> Value4List
		{
			get { return this._value4List; }
		}

		public ICommand Next
		{
			get { return this._next; }
		}

		public ICommand Previous
		{
			get { return this._previous; }
		}
	}
}
