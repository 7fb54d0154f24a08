/*
 * Exposes six system-check option settings as device properties and turns their current values
 * into a read-only CMSystemCheckOptionData snapshot. The constructor builds the properties through
 * OptionPropertyFactory. It wires each property so that a set request writes the new value back
 * into that property, and it sends every preflight set request to one shared
 * PreflightInvalidMethodPropertyAction. Extra handlers on LCCheck and Detail keep the two settings
 * consistent, so Detail on implies LCCheck on. GetSystemCheckOption reads the integer properties
 * as on/off flags. The snapshot then derives a check-mode name and a combined report-type flag
 * value from those flags.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CMDriver.SystemCheck
{
    /// <summary>
    /// システムチェックのオプション設定情報取得用。
    /// </summary>
    internal class CMSystemCheckOption
    {
        private readonly IDDK _ddk;
        private readonly ICMDevice _device;
        private readonly DriverLogger _logger;

        /// <summary>
        /// The five integer options are read as flags in which only the value 1 means on (see
        /// GetSystemCheckOption).
        /// </summary>
        private IIntProperty _detectorWavelenth;
        private IIntProperty _consumable;
        private IIntProperty _lcCheck;
        private IIntProperty _detail;
        private IIntProperty _log;
        private IStringProperty _operator;

        public CMSystemCheckOption(IDDK ddk, ICMDevice device)
        {
            _ddk = ddk;
            _device = device;
            // The device must also implement ICMDeviceLoggingService, or this cast throws
            // InvalidCastException. The logger has to exist before CreateProperty hands it to the
            // preflight action.
            _logger = ((ICMDeviceLoggingService)device).Logger;

            CreateProperty();
        }

        private void CreateProperty()
        {
            var factory = new OptionPropertyFactory(_ddk, _device);
            // One action instance serves the preflight hook of all six properties, so every
            // preflight set request goes to the same logger-backed object.
            var invalidMethodAction = new PreflightInvalidMethodPropertyAction(_logger);

            _detectorWavelenth = factory.DetectorWavelenth;
            _detectorWavelenth.OnSetProperty += new SetPropertyEventHandler(OnSetIntProperty);
            _detectorWavelenth.OnPreflightSetProperty += new SetPropertyEventHandler(invalidMethodAction.Execute);

            _consumable = factory.Consumable;
            _consumable.OnSetProperty += new SetPropertyEventHandler(OnSetIntProperty);
            _consumable.OnPreflightSetProperty += new SetPropertyEventHandler(invalidMethodAction.Execute);

            _lcCheck = factory.LCCheck;
            _lcCheck.OnSetProperty += new SetPropertyEventHandler(OnSetIntProperty);
            // This handler is subscribed after OnSetIntProperty, so LCCheck stores its own new
            // value first. When that value is 0, the handler then clears Detail as well.
            _lcCheck.OnSetProperty += new SetPropertyEventHandler(OnSetLCCheckProperty);
            _lcCheck.OnPreflightSetProperty += new SetPropertyEventHandler(invalidMethodAction.Execute);

            _detail = factory.Detail;
            _detail.OnSetProperty += new SetPropertyEventHandler(OnSetIntProperty);
            // Setting Detail to 1 also forces LCCheck to 1. Together with the LCCheck handler,
            // this keeps Detail on only while LCCheck is on.
            _detail.OnSetProperty += new SetPropertyEventHandler(OnSetDetailProperty);
            _detail.OnPreflightSetProperty += new SetPropertyEventHandler(invalidMethodAction.Execute);

            _log = factory.Log;
            _log.OnSetProperty += new SetPropertyEventHandler(OnSetIntProperty);
            _log.OnPreflightSetProperty += new SetPropertyEventHandler(invalidMethodAction.Execute);

            _operator = factory.Operator;
            // Operator is a string property, so it needs its own store handler instead of
            // OnSetIntProperty.
            _operator.OnSetProperty += new SetPropertyEventHandler(OnSetOperatorProperty);
            _operator.OnPreflightSetProperty += new SetPropertyEventHandler(invalidMethodAction.Execute);

        }

        /// <summary>
        /// Store handler shared by the five integer options. It casts the generic arguments to the
        /// integer form and writes NewValue into whichever property raised the event.
        /// </summary>
        private void OnSetIntProperty(SetPropertyEventArgs args)
        {
            var intArgs = args as SetIntPropertyEventArgs;
            (args.Property as IIntProperty).Update(intArgs.NewValue);
        }

        private void OnSetLCCheckProperty(SetPropertyEventArgs args)
        {
            var eventArgs = args as SetIntPropertyEventArgs;
            // Only 0 clears Detail; any other LCCheck value leaves Detail unchanged.
            if (eventArgs.NewValue == 0)
            {
                _detail.Update(0);
            }
        }

        private void OnSetDetailProperty(SetPropertyEventArgs args)
        {
            var eventArgs = args as SetIntPropertyEventArgs;
            // Only the value 1 raises LCCheck; 0 leaves LCCheck as it is.
            if (eventArgs.NewValue == 1)
            {
                _lcCheck.Update(1);
            }
        }

        private void OnSetOperatorProperty(SetPropertyEventArgs args)
        {
            var eventArgs = args as SetStringPropertyEventArgs;
            _operator.Update(eventArgs.NewValue);
        }

        public CMSystemCheckOptionData GetSystemCheckOption()
        {
            // A property that has no value yet counts as off, and only exactly 1 counts as on, so
            // a stored 2 also yields false.
            var detectorWavelenth = _detectorWavelenth.Value.HasValue ? _detectorWavelenth.Value.Value == 1 : false;
            var consumable = _consumable.Value.HasValue ? _consumable.Value.Value == 1 : false;
            var lcCheck = _lcCheck.Value.HasValue ? _lcCheck.Value.Value == 1 : false;
            var detail = _detail.Value.HasValue ? _detail.Value.Value == 1 : false;
            var log = _log.Value.HasValue ? _log.Value.Value == 1 : false;

            // The operator text is passed through unchanged, including when the property has no
            // value.
            return new CMSystemCheckOptionData(detectorWavelenth, consumable, lcCheck, detail, log, _operator.Value);
        }
    }

    /// <summary>
    /// Immutable snapshot of the option flags. The two methods below derive a check-mode name and a
    /// report-type flag set from it.
    /// </summary>
    public class CMSystemCheckOptionData
    {
        private bool _detectorWavelenth;
        private bool _consumable;
        private bool _lcCheck;
        private bool _detail;
        private bool _log;
        private string _operator;

        public CMSystemCheckOptionData(bool detectorWavelength, bool consumable, bool lcCheck, bool detail, bool log, string operatorName)
        {
            _detectorWavelenth = detectorWavelength;
            _consumable = consumable;
            _lcCheck = lcCheck;
            _detail = detail;
            _log = log;
            _operator = operatorName;
        }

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

        /// <summary>
        /// ユニットチェックモードの取得
        /// </summary>
        /// <returns>
        /// Check             ダイオードチェックなし
        /// StrictCheck       ダイオードチェックあり
        /// </returns>
        public string GetUCCheckMode()
        {
            if (!_detectorWavelenth)
            {
                // ダイオードチェックなし
                return EnumSystemCheckMode.Check.ToString();
            }
            else
            {
                // ダイオードチェックあり
                return EnumSystemCheckMode.StrictCheck.ToString();
            }
        }

        /// <summary>
        /// 帳票出力情報の取得
        /// </summary>
        /// <returns></returns>
        public int GetUCReportType()
        {
            // Starts from None and ORs in one flag per enabled option. For example, consumable, LC
            // check and detail on with the rest off gives Consume | UnitCheck | Detail.
            var type = FlagSystemCheckReportType.None;

            if (_consumable)
            {
                type |= FlagSystemCheckReportType.Consume;
            }
            if (_lcCheck)
            {
                type |= FlagSystemCheckReportType.UnitCheck;
                // Detail only contributes inside the LC-check branch, so detail on with LC check
                // off adds nothing.
                if (_detail)
                {
                    type |= FlagSystemCheckReportType.Detail;
                }
            }
            if (_log)
            {
                type |= FlagSystemCheckReportType.Log;
            }
            if (_detectorWavelenth)
            {
                type |= FlagSystemCheckReportType.WaveCheck;
            }

            // The combined flags are returned as their underlying integer value.
            return (int)type;
        }

    }
}
