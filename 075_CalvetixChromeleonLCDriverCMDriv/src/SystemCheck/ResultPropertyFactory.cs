/*
 * Registers on the device a SystemCheck_Result structure for showing one set of qualification
 * results, plus Next and Previous commands. The structure holds summary fields, a Pass/Fail total,
 * instrument identity strings and a table of 16 rows, each made of one key and four values. Every
 * text field's maximum length is fixed by the DDK string type it is created with. No values are
 * set here, and the properties and commands are exposed through getters. Help texts come from
 * PropertyHelp resources keyed by the structure ID joined to a child ID.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.CMDriver.Resources;

namespace Calvetix.ChromeleonLCDriver.CMDriver.SystemCheck
{
    internal class ResultPropertyFactory
    {
        #region private
        /// <summary>
        /// Used as the true and false labels of TotalResult, and internal so other classes in the
        /// assembly can use the same text.
        /// </summary>
        internal readonly static string RESULT_PASS = "Pass";
        internal readonly static string RESULT_FAIL = "Fail";

        /// <summary>
        /// Used as the structure name and as the prefix of each child help-text key.
        /// </summary>
        private static readonly string ResultID = "SystemCheck_Result";

        private static readonly string SummaryDateCheckedID = "SummaryDateChecked";
        private static readonly string OperatorID = "Operator";
        private static readonly string TotalResultID = "TotalResult";
        private static readonly string DateCheckedID = "DateChecked";
        private static readonly string InstrumentNameID = "InstrumentName";
        private static readonly string LinkAddressID = "LinkAddress";
        private static readonly string ROMVersionID = "ROMVersion";
        private static readonly string SerialNoID = "SerialNo";
        private static readonly string UnitIDID = "UnitID";

        /// <summary>
        /// Row numbers run from 1, so row 3 has the properties Key_3 and Value_3_1 through
        /// Value_3_4.
        /// </summary>
        private static readonly string KeyIDFormat = "Key_{0}";
        private static readonly string ValueIDFormat_1 = "Value_{0}_1";
        private static readonly string ValueIDFormat_2 = "Value_{0}_2";
        private static readonly string ValueIDFormat_3 = "Value_{0}_3";
        private static readonly string ValueIDFormat_4 = "Value_{0}_4";

        /// <summary>
        /// These command IDs double as their own help-text keys and are not combined with ResultID.
        /// </summary>
        private static readonly string NextID = "SystemCheck_Result_Next";
        private static readonly string PreviousID = "SystemCheck_Result_Previous";
        private static readonly string KeyFormat = "{0}_{1}";

        private IDDK _ddk;
        private ICMDevice _device;
        private IStringProperty _summaryDateChecked;
        private IStringProperty _operator;
        private IIntProperty _totalResult;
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
        #endregion

        /// <summary>コンストラクタです。</summary>
        /// <param name="ddk">DDKを指定します。</param>
        /// <param name="device">Deviceを指定します。</param>
        public ResultPropertyFactory(IDDK ddk, ICMDevice device)
        {
            _ddk = ddk;
            _device = device;

            Create();
        }
        /// <summary>リソースを作成します。</summary>
        private void Create()
        {
            IStruct result = _device.AsIDevice().CreateStruct(ResultID, PropertyHelp.ResourceManager.GetString(ResultID));
            // The 19-character string type is shared by SummaryDateChecked and DateChecked.
            ITypeString t19 = _ddk.CreateString(19);
            _summaryDateChecked = result.CreateProperty(SummaryDateCheckedID, GetChildHelpText(SummaryDateCheckedID), t19);
            ITypeString t40 = _ddk.CreateString(40);
            _operator = result.CreateProperty(OperatorID, GetChildHelpText(OperatorID), t40);

            // Fail is the false label and Pass the true label, so value 1 means Pass and 0 means
            // Fail.
            _totalResult = result.CreateBooleanProperty(
                TotalResultID,
                GetChildHelpText(TotalResultID),
                RESULT_FAIL,
                RESULT_PASS);

            _dateChecked = result.CreateProperty(DateCheckedID, GetChildHelpText(DateCheckedID), t19);

            ITypeString t22 = _ddk.CreateString(22);
            _instrumentName = result.CreateProperty(InstrumentNameID, GetChildHelpText(InstrumentNameID), t22);

            ITypeString t2 = _ddk.CreateString(2);
            _linkAddress = result.CreateProperty(LinkAddressID, GetChildHelpText(LinkAddressID), t2);

            ITypeString t5 = _ddk.CreateString(5);
            _romVersion = result.CreateProperty(ROMVersionID, GetChildHelpText(ROMVersionID), t5);

            ITypeString t15 = _ddk.CreateString(15);
            // The serial number uses the DDK standard DeviceSerialNumber ID instead of SerialNoID,
            // so SerialNoID serves only as the help-text key, which is assigned afterwards.
            _serialNo = result.CreateStandardProperty(StandardPropertyID.DeviceSerialNumber, t15);
            _serialNo.HelpText = GetChildHelpText(SerialNoID);

            ITypeString t40b = _ddk.CreateString(40);
            _unitID = result.CreateProperty(UnitIDID, GetChildHelpText(UnitIDID), t40b);

            // Column widths for the result table: keys take up to 40 characters, and value columns
            // 1 to 4 take 24, 16, 8 and 8.
            ITypeString t40c = _ddk.CreateString(40);
            ITypeString t24 = _ddk.CreateString(24);
            ITypeString t16 = _ddk.CreateString(16);
            ITypeString t8a = _ddk.CreateString(8);
            ITypeString t8b = _ddk.CreateString(8);
            _keys = new List<IStringProperty>();
            _value1List = new List<IStringProperty>();
            _value2List = new List<IStringProperty>();
            _value3List = new List<IStringProperty>();
            _value4List = new List<IStringProperty>();
            // Runs for i from 1 to 16 inclusive, so each list gets 16 entries, and list index 0
            // holds row 1 (Keys[0] is Key_1).
            for (int i = 1; i <= 16; i++)
            {
                string key = string.Format(KeyIDFormat, i);
                // All keys share the help key SystemCheck_Result_Key, and all values below share
                // SystemCheck_Result_Value, so help text does not vary by row or column.
                _keys.Add(result.CreateProperty(key, GetChildHelpText("Key"), t40c));
                string value_1 = string.Format(ValueIDFormat_1, i);
                _value1List.Add(result.CreateProperty(value_1, GetChildHelpText("Value"), t24));
                string value_2 = string.Format(ValueIDFormat_2, i);
                _value2List.Add(result.CreateProperty(value_2, GetChildHelpText("Value"), t16));
                string value_3 = string.Format(ValueIDFormat_3, i);
                _value3List.Add(result.CreateProperty(value_3, GetChildHelpText("Value"), t8a));
                string value_4 = string.Format(ValueIDFormat_4, i);
                _value4List.Add(result.CreateProperty(value_4, GetChildHelpText("Value"), t8b));
            }

            // The commands are created on the device, not inside the result structure, and their
            // help texts are looked up by the full command ID.
            _next = _device.AsIDevice().CreateCommand(NextID, PropertyHelp.ResourceManager.GetString(NextID));
            _previous = _device.AsIDevice().CreateCommand(PreviousID, PropertyHelp.ResourceManager.GetString(PreviousID));
        }
        /// <summary>リソースの説明を取得します。</summary>
        /// <param name="id">リソースのIDを指定します。</param>
        /// <returns>指定リソースのヘルプテキスト</returns>
        private string GetChildHelpText(string id)
        {
            // Builds keys such as SystemCheck_Result_TotalResult from ResultID and the child ID.
            return PropertyHelp.ResourceManager.GetString(string.Format(KeyFormat, ResultID, id));
        }

        /// <summary>最終チェック日付です。</summary>
        public IStringProperty SummaryDateChecked { get { return _summaryDateChecked; } }
        /// <summary>担当者</summary>
        public IStringProperty Operator { get { return _operator; } }
        /// <summary>総合評価</summary>
        public IIntProperty TotalResult { get { return _totalResult; } }
        /// <summary>評価日付</summary>
        public IStringProperty DateChecked { get { return _dateChecked; } }
        /// <summary>機器名称</summary>
        public IStringProperty InstrumentName { get { return _instrumentName; } }
        /// <summary>リンクアドレス</summary>
        public IStringProperty LinkAddress { get { return _linkAddress; } }
        /// <summary>ROMバージョン</summary>
        public IStringProperty ROMVersion { get { return _romVersion; } }
        /// <summary>製番名</summary>
        public IStringProperty SerialNo { get { return _serialNo; } }
        /// <summary>モジュールシリアル名</summary>
        public IStringProperty UnitID { get { return _unitID; } }
        /// <summary>[Key1]から[Key16]です。</summary>
        public List<IStringProperty> Keys { get { return _keys; } }
        /// <summary>[Value1_1]から[Value16_1]です。</summary>
        public List<IStringProperty> Value1List { get { return _value1List; } }
        /// <summary>[Value1_2]から[Value16_2]です。</summary>
        public List<IStringProperty> Value2List { get { return _value2List; } }
        /// <summary>[Value1_3]から[Value16_3]です。</summary>
        public List<IStringProperty> Value3List { get { return _value3List; } }
        /// <summary>[Value1_4]から[Value16_4]です。</summary>
        public List<IStringProperty> Value4List { get { return _value4List; } }
        /// <summary>Next(Scroll to the Next Qualification Results)です。</summary>
        public ICommand Next { get { return _next; } }
        /// <summary>Previous(Scroll to the Previous Qualification Results)です。</summary>
        public ICommand Previous { get { return _previous; } }
    }
}
