namespace Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck
{
    using System.Collections.Generic;
    using Dionex.Chromeleon.DDK;
    using Dionex.Chromeleon.Symbols;
    using Calvetix.ChromeleonGCDriver.CMDriver.Resources;

    /// <summary>
    /// SystemCheck Result property factory.
    /// </summary>
    internal class ResultPropertyFactory
    {
        /// <summary>
        /// "Pass" string.
        /// </summary>
        internal static readonly string RESULT_PASS = "Pass";

        /// <summary>
        /// "Fail" string.
        /// </summary>
        internal static readonly string RESULT_FAIL = "Fail";

        /// <summary>
        /// Result property ID.
        /// </summary>
        private static readonly string ResultID = "SystemCheck_Result";

        /// <summary>
        /// Summary date checked property ID.
        /// </summary>
        private static readonly string SummaryDateCheckedID = "SummaryDateChecked";

        /// <summary>
        /// Operator property ID.
        /// </summary>
        private static readonly string OperatorID = "Operator";

        /// <summary>
        /// Total result property ID.
        /// </summary>
        private static readonly string TotalResultID = "TotalResult";

        /// <summary>
        /// Date checked property ID.
        /// </summary>
        private static readonly string DateCheckedID = "DateChecked";

        /// <summary>
        /// Instrument name property ID.
        /// </summary>
        private static readonly string InstrumentNameID = "InstrumentName";

        /// <summary>
        /// Link address property ID.
        /// </summary>
        private static readonly string LinkAddressID = "LinkAddress";

        /// <summary>
        /// ROM Version property ID.
        /// </summary>
        private static readonly string ROMVersionID = "ROMVersion";

        /// <summary>
        /// Serial No. property ID.
        /// </summary>
        private static readonly string SerialNoID = "SerialNo";

        /// <summary>
        /// UnitID property ID.
        /// </summary>
        private static readonly string UnitIDID = "UnitID";

        /// <summary>
        /// Key ID format.
        /// </summary>
        private static readonly string KeyIDFormat = "Key_{0}";

        /// <summary>
        /// Value 1 ID format.
        /// </summary>
        private static readonly string ValueIDFormat_1 = "Value_{0}_1";

        /// <summary>
        /// Value 2 ID format.
        /// </summary>
        private static readonly string ValueIDFormat_2 = "Value_{0}_2";

        /// <summary>
        /// Value 3 ID format.
        /// </summary>
        private static readonly string ValueIDFormat_3 = "Value_{0}_3";

        /// <summary>
        /// Value 4 ID format.
        /// </summary>
        private static readonly string ValueIDFormat_4 = "Value_{0}_4";

        /// <summary>
        /// Next command ID.
        /// </summary>
        private static readonly string NextID = "SystemCheck_Result_Next";

        /// <summary>
        /// Previous command ID.
        /// </summary>
        private static readonly string PreviousID = "SystemCheck_Result_Previous";

        /// <summary>
        /// Key format
        /// </summary>
        private static readonly string KeyFormat = "{0}_{1}";

        /// <summary>
        /// DDK
        /// </summary>
        private IDDK _ddk;

        /// <summary>
        /// Cm device
        /// </summary>
        private ICMDevice _device;

        /// <summary>
        /// Summary date chekced property.
        /// </summary>
        private IStringProperty _summaryDateChecked;

        /// <summary>
        /// Operator property.
        /// </summary>
        private IStringProperty _operator;

        /// <summary>
        /// Total result property.
        /// </summary>
        private IIntProperty _totalResult;

        /// <summary>
        /// Date checked property.
        /// </summary>
        private IStringProperty _dateChecked;

        /// <summary>
        /// Instrument name property.
        /// </summary>
        private IStringProperty _instrumentName;

        /// <summary>
        /// Link address property.
        /// </summary>
        private IStringProperty _linkAddress;

        /// <summary>
        /// ROM version property.
        /// </summary>
        private IStringProperty _romVersion;

        /// <summary>
        /// Serial No. property.
        /// </summary>
        private IStringProperty _serialNo;

        /// <summary>
        /// UnitID property.
        /// </summary>
        private IStringProperty _unitID;

        /// <summary>
        /// Key property list.
        /// </summary>
        private List<IStringProperty> _keys;

        /// <summary>
        /// Value-1 property list.
        /// </summary>
        private List<IStringProperty> _value1List;

        /// <summary>
        /// Value-2 property list.
        /// </summary>
        private List<IStringProperty> _value2List;

        /// <summary>
        /// Value-3 property list.
        /// </summary>
        private List<IStringProperty> _value3List;

        /// <summary>
        /// Value-4 property list.
        /// </summary>
        private List<IStringProperty> _value4List;

        /// <summary>
        /// Next command.
        /// </summary>
        private ICommand _next;

        /// <summary>
        /// Previous command
        /// </summary>
        private ICommand _previous;

        /// <summary>
        /// Initializes a new instance of the <see cref="ResultPropertyFactory"/> class.
        /// </summary>
        /// <param name="ddk">DDK.</param>
        /// <param name="device">Device.</param>
        public ResultPropertyFactory(IDDK ddk, ICMDevice device)
        {
            this._ddk = ddk;
            this._device = device;

            // Create registers every property and command on the device as soon as the object is
            // built. Each factory instance therefore adds the whole SystemCheck_Result set once.
            this.Create();
        }

        /// <summary>
        /// Gets summary date checked property.
        /// </summary>
        public IStringProperty SummaryDateChecked
        {
            get
            {
                return this._summaryDateChecked;
            }
        }

        /// <summary>
        /// Gets operator property.
        /// </summary>
        public IStringProperty Operator
        {
            get
            {
                return this._operator;
            }
        }

        /// <summary>
        /// Gets total result property.
        /// </summary>
        public IIntProperty TotalResult
        {
            get
            {
                return this._totalResult;
            }
        }

        /// <summary>
        /// Gets date checked property.
        /// </summary>
        public IStringProperty DateChecked
        {
            get
            {
                return this._dateChecked;
            }
        }

        /// <summary>
        /// Gets instrument name property.
        /// </summary>
        public IStringProperty InstrumentName
        {
            get
            {
                return this._instrumentName;
            }
        }

        /// <summary>
        /// Gets link address property.
        /// </summary>
        public IStringProperty LinkAddress
        {
            get
            {
                return this._linkAddress;
            }
        }

        /// <summary>
        /// Gets ROM version property.
        /// </summary>
        public IStringProperty ROMVersion
        {
            get
            {
                return this._romVersion;
            }
        }

        /// <summary>
        /// Gets serial no. property.
        /// </summary>
        public IStringProperty SerialNo
        {
            get
            {
                return this._serialNo;
            }
        }

        /// <summary>
        /// Gets unitID property.
        /// </summary>
        public IStringProperty UnitID
        {
            get
            {
                return this._unitID;
            }
        }

        /// <summary>
        /// Gets key property collection.
        /// </summary>
        public List<IStringProperty> Keys
        {
            get
            {
                return this._keys;
            }
        }

        /// <summary>
        /// Gets value-1 property collection.
        /// </summary>
        public List<IStringProperty> Value1List
        {
            get
            {
                return this._value1List;
            }
        }

        /// <summary>
        /// Gets value-2 property collection.
        /// </summary>
        public List<IStringProperty> Value2List
        {
            get
            {
                return this._value2List;
            }
        }

        /// <summary>
        /// Gets value-3 property collection.
        /// </summary>
        public List<IStringProperty> Value3List
        {
            get
            {
                return this._value3List;
            }
        }

        /// <summary>
        /// Gets value-4 property collection.
        /// </summary>
        public List<IStringProperty> Value4List
        {
            get
            {
                return this._value4List;
            }
        }

        /// <summary>
        /// Gets next command.
        /// </summary>
        public ICommand Next
        {
            get
            {
                return this._next;
            }
        }

        /// <summary>
        /// Gets previous command.
        /// </summary>
        public ICommand Previous
        {
            get
            {
                return this._previous;
            }
        }

        /// <summary>
        /// Create properties.
        /// </summary>
        private void Create()
        {
            IDevice device = this._device.AsIDevice();
            IStruct result = device.CreateStruct(
                ResultID,
                PropertyHelp.ResourceManager.GetString(ResultID));

            // The number passed to CreateString is the maximum length of each property. A longer
            // result value must fit within it when it is written.
            ITypeString stringType19 = this._ddk.CreateString(19);
            this._summaryDateChecked = result.CreateProperty(
                SummaryDateCheckedID,
                this.GetChildHelpText(SummaryDateCheckedID),
                stringType19);

            ITypeString stringType40 = this._ddk.CreateString(40);
            this._operator = result.CreateProperty(
                OperatorID,
                this.GetChildHelpText(OperatorID),
                stringType40);

            // TotalResult is a Boolean property. Its false value is shown as "Fail" and its true
            // value as "Pass", in that order.
            this._totalResult = result.CreateBooleanProperty(
                TotalResultID,
                this.GetChildHelpText(TotalResultID),
                RESULT_FAIL,
                RESULT_PASS);

            // DateChecked reuses the 19-character type created for SummaryDateChecked.
            this._dateChecked = result.CreateProperty(
                DateCheckedID,
                this.GetChildHelpText(DateCheckedID),
                stringType19);

            ITypeString stringType22 = this._ddk.CreateString(22);
            this._instrumentName = result.CreateProperty(
                InstrumentNameID,
                this.GetChildHelpText(InstrumentNameID),
                stringType22);

            ITypeString stringType2 = this._ddk.CreateString(2);
            this._linkAddress = result.CreateProperty(
                LinkAddressID,
                this.GetChildHelpText(LinkAddressID),
                stringType2);

            ITypeString stringType5 = this._ddk.CreateString(5);
            this._romVersion = result.CreateProperty(
                ROMVersionID,
                this.GetChildHelpText(ROMVersionID),
                stringType5);

            ITypeString stringType15 = this._ddk.CreateString(15);
            // The serial number uses the standard SerialNumber ID rather than SerialNoID, so
            // SerialNoID is used only to look up its help text.
            this._serialNo = result.CreateStandardProperty(Dionex.Chromeleon.Symbols.StandardPropertyID.SerialNumber, stringType15);
            this._serialNo.HelpText = this.GetChildHelpText(SerialNoID);

            ITypeString stringType40_1 = this._ddk.CreateString(40);
            this._unitID = result.CreateProperty(
                UnitIDID,
                this.GetChildHelpText(UnitIDID),
                stringType40_1);

            // A separate type object is created for each column, even where two lengths are the
            // same.
            ITypeString stringType40_2 = this._ddk.CreateString(40);
            ITypeString stringType24 = this._ddk.CreateString(24);
            ITypeString stringType16 = this._ddk.CreateString(16);
            ITypeString stringType8_1 = this._ddk.CreateString(8);
            ITypeString stringType8_2 = this._ddk.CreateString(8);

            this._keys = new List<IStringProperty>();
            this._value1List = new List<IStringProperty>();
            this._value2List = new List<IStringProperty>();
            this._value3List = new List<IStringProperty>();
            this._value4List = new List<IStringProperty>();
            // The table has exactly 16 rows, numbered 1 to 16. Index 0 of each list is row 1, for
            // example "Key_1" and "Value_1_1" to "Value_1_4". Results beyond 16 rows have no
            // property to go into.
            for (int i = 1; i <= 16; i++)
            {
                string keyID = string.Format(KeyIDFormat, i);
                // Every key shares one help text and every value shares another, so help is not
                // specific to a row.
                this._keys.Add(result.CreateProperty(
                    keyID,
                    this.GetChildHelpText("Key"),
                    stringType40_2));

                string valueID_1 = string.Format(ValueIDFormat_1, i);
                this._value1List.Add(result.CreateProperty(
                    valueID_1,
                    this.GetChildHelpText("Value"),
                    stringType24));

                string valueID_2 = string.Format(ValueIDFormat_2, i);
                this._value2List.Add(result.CreateProperty(
                    valueID_2,
                    this.GetChildHelpText("Value"),
                    stringType16));

                string valueID_3 = string.Format(ValueIDFormat_3, i);
                this._value3List.Add(result.CreateProperty(
                    valueID_3,
                    this.GetChildHelpText("Value"),
                    stringType8_1));

                string valueID_4 = string.Format(ValueIDFormat_4, i);
                this._value4List.Add(result.CreateProperty(
                    valueID_4,
                    this.GetChildHelpText("Value"),
                    stringType8_2));
            }

            // Next and Previous are commands on the device itself, not children of the result
            // struct. The paging they control is handled elsewhere.
            this._next = this._device.AsIDevice().CreateCommand(
                NextID,
                PropertyHelp.ResourceManager.GetString(NextID));

            this._previous = this._device.AsIDevice().CreateCommand(
                PreviousID,
                PropertyHelp.ResourceManager.GetString(PreviousID));
        }

        /// <summary>
        /// Get helptext from resources.
        /// </summary>
        /// <param name="id">Child ID.</param>
        /// <returns>Helptext</returns>
        private string GetChildHelpText(string id)
        {
            // Child help is looked up under "SystemCheck_Result_<id>", for example
            // "SystemCheck_Result_Operator". An ID with no matching resource gives whatever
            // ResourceManager returns for a missing name.
            return PropertyHelp.ResourceManager.GetString(string.Format(KeyFormat, ResultID, id));
        }
    }
}
