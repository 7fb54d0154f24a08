/*
 * Creates the Chromeleon properties for system check status and options, and turns the option
 * settings into values for a system check request. StatusPropertyFactory builds a struct on the
 * device in its constructor. The struct holds a percent progress, total and remaining minutes, an
 * enumerated message and 18 key/value string pairs, and its getters hand the same property objects
 * to their consumer. CMSystemCheckOption takes its option properties from OptionPropertyFactory
 * and attaches set handlers that store each user write. Those handlers also keep LC check and
 * detail consistent. GetSystemCheckOption reads the current values into a CMSystemCheckOptionData,
 * which turns the flags into a check mode name and a report type bit set.
 */
using System.Collections.Generic;
using System.Text;

using Dionex.Chromeleon.Symbols;
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonDriver.CMDriver.Properties;
using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.CMDriver.SystemCheck
{
    #region インナークラス
    /// <summary>
    /// All properties are created once, in the constructor. The getters return those same
    /// instances, so the consumer writes straight into the device's properties.
    /// </summary>
    internal class StatusPropertyFactory
    {
        #region フィールド
        // すでに存在しているプロパティを取得するためのデバイス
        private IDDK _ddk;
        private ICMDevice _device;

        // ハンドル監視中でない場合のツリー階層のルートが持つプロパティ
        private IIntProperty _totalProgress;
        private IDoubleProperty _remainTime;
        private IDoubleProperty _totalTime;
        private IIntProperty _message;
        /// <summary>
        /// _keys and _values are parallel lists. Index i in both lists refers to the pair
        /// Key_{i+1}/Value_{i+1}, so a caller must use one index for both.
        /// </summary>
        private List<IStringProperty> _keys;    // IListだめぽ
        private List<IStringProperty> _values;  // IListだめぽ

        /// <summary>
        /// StatusID names the struct itself, and it is also the prefix of every child help resource
        /// key.
        /// </summary>
        private static readonly string StatusID = "SystemCheck_Status";
        private static readonly string TotalProgressID = "TotalProgress";
        private static readonly string RemainTimeID = "RemainTime";
        private static readonly string TotalTimeID = "TotalTime";
        private static readonly string MessageID = "Message";
        private static readonly string KeyIDFormat = "Key_{0}";
        private static readonly string ValueIDFormat = "Value_{0}";

        /// <summary>
        /// Joins StatusID and a child id into a help resource key, for example "SystemCheck_Status"
        /// and "TotalProgress" give "SystemCheck_Status_TotalProgress".
        /// </summary>
        private static readonly string KeyFormat = "{0}_{1}";

        #endregion フィールド

        #region コンストラクタ
        /// <summary>
        /// Create runs inside the constructor, so every property exists once construction returns.
        /// </summary>
        public StatusPropertyFactory(IDDK ddk, ICMDevice device)
        {
            _ddk = ddk;
            _device = device;
            Create();
        }
        #endregion コンストラクタ

        #region メソッド
        private void Create()
        {
            IDevice chromeleonDevice = _device.AsIDevice();
            // The struct's help text is looked up by StatusID alone, while each child uses
            // GetChildHelpText with the prefixed key.
            IStruct results = chromeleonDevice.CreateStruct(StatusID, Calvetix.ChromeleonDriver.CMDriver.Resources.PropertyHelp.ResourceManager.GetString(StatusID));
            // Progress is an integer limited to 0..100 with a percent unit. CMSystemCheckStatus
            // writes 0 at start and 100 at finish.
            var totalProgressType = _ddk.CreateInt(0, 100);
            totalProgressType.Unit = Properties.Resources.UnitPersent;
            _totalProgress = results.CreateProperty(TotalProgressID, GetChildHelpText(TotalProgressID), totalProgressType);
            // Remaining time and total time share the same 0..9999 range with a minute unit,
            // because CMSystemCheckStatusData converts milliseconds to minutes before they are
            // written here.
            var remainTimeType = _ddk.CreateDouble(0, 9999, 1);
            remainTimeType.Unit = Properties.Resources.UnitMin;
            _remainTime = results.CreateProperty(RemainTimeID, GetChildHelpText(RemainTimeID), remainTimeType);
            var totalTimeType = _ddk.CreateDouble(0, 9999, 1);
            totalTimeType.Unit = Properties.Resources.UnitMin;
            _totalTime = results.CreateProperty(TotalTimeID, GetChildHelpText(TotalTimeID), totalTimeType);
            {
                // Message is an integer restricted to the four named values 0..3.
                // CMSystemCheckStatus writes it as (int)state, so these names label those
                // integers.
                var messageEnumType = _ddk.CreateInt(0, 3);
                messageEnumType.AddNamedValue("Idle", 0);
                messageEnumType.AddNamedValue("Running", 1);
                messageEnumType.AddNamedValue("Stopping", 2);
                messageEnumType.AddNamedValue("Error", 3);
                messageEnumType.NamedValuesOnly = true;
                _message = results.CreateProperty(MessageID, GetChildHelpText(MessageID), messageEnumType);
            }
            // Message starts at 0 (Idle), so it has a value before any check runs.
            _message.Update(0);

            // 状態の直下のキーと値
            var keyStringType = _ddk.CreateString(32);
            // Keys use a string type created with 32 and values one created with 8. "Checking",
            // the longest value the status code writes, has 8 characters.
            var valueStringType = _ddk.CreateString(8);
            _keys = new List<IStringProperty>();
            _values = new List<IStringProperty>();
            // There are 18 fixed slots with 1-based ids. CMSystemCheckStatus writes component i
            // into slot i, so at most 18 components can be shown.
            for (int i = 1; i <= 18; i++)
            {
                string itemKeyId = string.Format(KeyIDFormat, i);    // Key_1～Key_18
                _keys.Add(results.CreateProperty(itemKeyId, GetChildHelpText("Key"), keyStringType));

                string itemValueId = string.Format(ValueIDFormat, i);    // Value_1～Value_18
                _values.Add(results.CreateProperty(itemValueId, GetChildHelpText("Value"), valueStringType));
            }
        }
        #endregion メソッド

        #region プロパティ
        private string GetChildHelpText(string id)
        {
            return Calvetix.ChromeleonDriver.CMDriver.Resources.PropertyHelp.ResourceManager.GetString(string.Format(KeyFormat, StatusID, id));
        }
        public IIntProperty TotalProgress
        {
            get { return _totalProgress; }
        }
        public IDoubleProperty RemainTime
        {
            get { return _remainTime; }
        }
        public IDoubleProperty TotalTime
        {
            get { return _totalTime; }
        }
        public IIntProperty Message
        {
            get { return _message; }
        }
        /// <summary>
        /// Returns the live list itself, not a copy; callers index into it to update single slots.
        /// </summary>
        public List<IStringProperty> Keys
        {
            get { return _keys; }
        }
        public List<IStringProperty> Values
        {
            get { return _values; }
        }
        #endregion プロパティ
    }
    #endregion インナークラス

    /// <summary>
    /// Holds the user-editable system check options. Changes arrive through set handlers, and
    /// GetSystemCheckOption reads them.
    /// </summary>
    internal class CMSystemCheckOption
    {
        #region フィールド
        // 装置設定値の取得でのみ使われるフィールド
        private readonly IDDK _ddk;
        private readonly ICMDevice _device;
        private readonly DriverLogger _logger;

        // 装置設定値の実体
        private IIntProperty _detectorWavelenth;
        private IIntProperty _consumable;
        private IIntProperty _lcCheck;
        private IIntProperty _detail;
        private IIntProperty _log;
        private IStringProperty _operator;
        #endregion フィールド

        #region コンストラクタ
        public CMSystemCheckOption(IDDK ddk, ICMDevice device)
        {
            _ddk = ddk;
            _device = device;
            // The device must also implement ICMDeviceLoggingService, because the result of the
            // cast is dereferenced directly.
            _logger = (device as ICMDeviceLoggingService).Logger;

            CreateProperty();
        }
        #endregion コンストラクタ

        #region メソッド
        private void CreateProperty()
        {
            // Each int option first gets OnSetIntProperty, which stores the new value. LC check
            // and detail then get a second handler. Multicast handlers run in the order they were
            // added, so the value is stored before the dependency rule runs.
            var factory = new OptionPropertyFactory(_ddk, _device);
            this._detectorWavelenth = factory.DetectorWavelenth;
            _detectorWavelenth.OnSetProperty += OnSetIntProperty;
            this._consumable = factory.Consumable;
            _consumable.OnSetProperty += OnSetIntProperty;
            this._lcCheck = factory.LCCheck;
            _lcCheck.OnSetProperty += OnSetIntProperty;
            _lcCheck.OnSetProperty += OnSetLCCheckProperty;
            this._detail = factory.Detail;
            _detail.OnSetProperty += OnSetIntProperty;
            _detail.OnSetProperty += OnSetDetailProperty;
            this._log = factory.Log;
            _log.OnSetProperty += OnSetIntProperty;
            this._operator = factory.Operator;
            _operator.OnSetProperty += OnSetOperatorProperty;
        }
        /// <summary>
        /// Writes the requested value back through Update, which is how a user's set takes effect
        /// on the property. It is shared by all five int options.
        /// </summary>
        private void OnSetIntProperty(SetPropertyEventArgs args)
        {
            var intArgs = args as SetIntPropertyEventArgs;
            var intProperty = intArgs.Property as IIntProperty;
            intProperty.Update(intArgs.NewValue);
        }
        /// <summary>
        /// Turning LC check off (0) also clears detail. Detail only affects the report type while
        /// LC check is on.
        /// </summary>
        private void OnSetLCCheckProperty(SetPropertyEventArgs args)
        {
            var intArgs = args as SetIntPropertyEventArgs;
            if (intArgs.NewValue == 0)
            {
                _detail.Update(0);
            }
        }
        /// <summary>
        /// Turning detail on (1) forces LC check on. Together with the LC check handler this keeps
        /// the rule that detail is 1 only while LC check is 1.
        /// </summary>
        private void OnSetDetailProperty(SetPropertyEventArgs args)
        {
            var intArgs = args as SetIntPropertyEventArgs;
            if (intArgs.NewValue == 1)
            {
                _lcCheck.Update(1);
            }
        }
        private void OnSetOperatorProperty(SetPropertyEventArgs args)
        {
            var strArgs = args as SetStringPropertyEventArgs;
            _operator.Update(strArgs.NewValue);
        }

        /// <summary>
        /// An int option counts as true only when it has a value and that value is exactly 1. An
        /// unset value or any other number gives false. The operator string is passed on as it is
        /// and may be null.
        /// </summary>
        public CMSystemCheckOptionData GetSystemCheckOption()
        {
            bool detectorWavelength = _detectorWavelenth.Value.HasValue ? _detectorWavelenth.Value.Value == 1 : false;
            bool consumable = _consumable.Value.HasValue ? _consumable.Value.Value == 1 : false;
            bool lcCheck =  _lcCheck.Value.HasValue ? _lcCheck.Value.Value == 1 : false;
            bool detail = _detail.Value.HasValue ? _detail.Value.Value == 1 : false;
            bool log = _log.Value.HasValue ? _log.Value.Value == 1 : false;
                       
            var components = new CMSystemCheckOptionData(detectorWavelength, consumable, lcCheck, detail, log, _operator.Value);
            return components;
        }
        #endregion メソッド
    }

    /// <summary>
    /// An immutable snapshot of the options. It is built once by GetSystemCheckOption and turned
    /// into request values by the two methods below.
    /// </summary>
    public class CMSystemCheckOptionData
    {
        #region フィールド
        private bool _detectorWavelenth;
        private bool _consumable;
        private bool _lcCheck;
        private bool _detail;
        private bool _log;

        private string _operator;

        #endregion フィールド

        #region コンストラクタ
        public CMSystemCheckOptionData(bool detectorWavelength, bool consumable, bool lcCheck, bool detail, bool log, string operatorName)
        {
            _detectorWavelenth = detectorWavelength;
            _consumable = consumable;
            _lcCheck = lcCheck;
            _detail = detail;
            _log = log;
            _operator = operatorName;
        }
        #endregion コンストラクタ

        #region プロパティ
        public bool DetectorWavelenth
        {
            get { return _detectorWavelenth; }
        }
        public bool Consumable
        {
            get { return _consumable; }
        }
        public bool LcCheck
        {
            get { return _lcCheck; }
        }
        public bool Detail
        {
            get { return _detail; }
        }
        public bool Log
        {
            get { return _log; }
        }
        public string Operator
        {
            get { return _operator; }
        }
        #endregion プロパティ

        #region メソッド
        /// <summary>
        /// The wavelength option alone chooses the mode. Off gives the name of
        /// EnumSystemCheckMode.Check and on gives the name of StrictCheck, both as strings.
        /// </summary>
        public string GetRCCheckMode()
        {
            if (_detectorWavelenth == false)
            {
                return EnumSystemCheckMode.Check.ToString();
            }
            return EnumSystemCheckMode.StrictCheck.ToString();
        }
        /// <summary>
        /// Starts from None and ORs in one flag per enabled option, then returns the integer value
        /// of the bit set. Detail is added only inside the LC check branch. For example,
        /// consumable, detail and wavelength on with LC check off gives Consume|WaveCheck, and
        /// detail is dropped.
        /// </summary>
        public int GetRCReportType()
        {
            FlagSystemCheckReportType reportType = FlagSystemCheckReportType.None;
            if (_consumable == true)
            {
                reportType |= FlagSystemCheckReportType.Consume;
            }
            if (_lcCheck == true)
            {
                reportType |= FlagSystemCheckReportType.UnitCheck;
                if (_detail == true)
                {
                    reportType |= FlagSystemCheckReportType.Detail;
                }
            }
            if (_log == true)
            {
                reportType |= FlagSystemCheckReportType.Log;
            }
            if (_detectorWavelenth == true)
            {
                reportType |= FlagSystemCheckReportType.WaveCheck;
            }
            return (int)reportType;
        }
        #endregion メソッド
    }
}
