/*
 * Keeps a host status property in step with the HS20 status summary read from the device control.
 * Update fetches the status value for the UC key and turns a string value into its index in the
 * key's list of possible values. It then writes either the matching entry of the supplied
 * possibles list (string mode) or the summary mapped to a DDK status type (int mode).
 * NotifyDisconnected writes the disconnected equivalent for each mode. ConvertStatus groups device
 * summary states into coarser DDK states, and GetPossibleValues exposes those states as
 * name/number pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver.DDKProperty
{
    /// <summary>
    /// Ready State Identify の catch
    /// </summary>
    public class HS20StatusSummaryProperty : CMProperty, ICMMonitoringPropery, ICMNotifyDisconnectedProperty
    {

        /// <summary>
        /// Source of both the status values and the key identifications that list their possible
        /// values.
        /// </summary>
        private readonly IDeviceControl _control;
        private readonly IPropertyUpdator _updater;
        private DriverLogger _logger;
        /// <summary>
        /// Display text for string mode, indexed by the integer status; entry 0 is also what a
        /// disconnected device shows.
        /// </summary>
        private System.Collections.Generic.List<string> _possibles;
        /// <summary>
        /// Decides which kind of symbol _property is treated as: string when true, int when false.
        /// </summary>
        private bool _isString;

        public HS20StatusSummaryProperty(PropertyType type, string ddkKey, IProperty property, String ucKey, IDeviceControl control, IPropertyUpdator updator, DriverLogger logger, System.Collections.Generic.List<string> possibles = null,bool isString =false)
            : base(type, ddkKey, property, ucKey, null, null)
        {
            _control = control;
            _updater = updator;
            _logger = logger;
            _isString = isString;
            _possibles = possibles;
        }

        public void Update()
        {
            // Without an updater or a UC key the property is not monitored, so nothing is read.
            if (_updater == null || string.IsNullOrEmpty(UCKey))
            {
                return;
            }
            IUCKeyValue sourceValue = _control.GetStatusKeyValue(UCKey);
            if (sourceValue == null)
            {
                _logger.LogMessage(EAuditLevel.Warning, string.Format(Calvetix.ChromeleonGCDriver.HS20.Driver.Resources.Message.ERROR_FailedToGetProperty, DDKKey));
                return;
            }

            // After conversion, a string status equal to the third possible value becomes integer
            // 2; values that are already integers pass through unchanged.
            IUCKeyValue convertValue = ConvertIfNeed(sourceValue);
            IUCKeyValueInt intValue = convertValue as IUCKeyValueInt;
            if (intValue == null)
            {
                _logger.LogMessage(EAuditLevel.Warning, string.Format(Calvetix.ChromeleonGCDriver.HS20.Driver.Resources.Message.ERROR_FailedToGetProperty, DDKKey));
                return;
            }

            // In string mode the index selects the display text directly; in int mode it is
            // reinterpreted as an RCStatusSummary and mapped.
            if (_isString)
            {                
                IStringProperty stringProperty = _property as IStringProperty;
                stringProperty.Update(_possibles[intValue.Value]);
            }
            else
            {                
                IIntProperty intProperty = _property as IIntProperty;
                intProperty.Update((int)ConvertStatus((RCStatusSummary)intValue.Value));
            }
        }

        public void NotifyDisconnected()
        {
            if (_isString)
            {
                IStringProperty stringProperty = _property as IStringProperty;
                stringProperty.Update(_possibles[0]);
            }
            else
            {
                IIntProperty intProperty = _property as IIntProperty;
                intProperty.Update((int)ConvertStatus(RCStatusSummary.NotConnected));
            }
        }

        /// <summary>
        /// 文字列の値を候補一覧のインデックスに変換する
        /// </summary>
        /// <param name="sourceValue"></param>
        /// <returns></returns>
        private IUCKeyValue ConvertIfNeed(IUCKeyValue sourceValue)
        {
            // Values that are not strings need no conversion.
            IUCKeyValueString stringKeyValue = sourceValue as IUCKeyValueString;
            if (null == stringKeyValue)
            {
                return sourceValue;
            }
            // Without a possible-values list for the key there is nothing to index, so the
            // original value is kept.
            IUCKeyIdentificationPossibleValuesString validator = 
                _control.GetStatusKeyIdentification(sourceValue.ID) as IUCKeyIdentificationPossibleValuesString;
            if (null == validator)
            {
                return sourceValue;
            }

            List<IUCKeyIdentificationPossibleValuesNamedString> values = validator.PossibleValues.ToList();
            // Matching is by exact string equality against each possible value's Value.
            IUCKeyIdentificationPossibleValuesNamedString value =  values.FirstOrDefault((one) =>
            {
                return (one.Value == stringKeyValue.Value);
            });
            // An unlisted string stays a string, which makes Update log a failure because it is
            // not an int value.
            if (null == value)
            {
                return sourceValue;
            }

            // The index follows the order of the possible-values list: with the list [A, B, C] and
            // the value "C", the result is 2.
            int convertValue = values.IndexOf(value);

            // Keeps the same key ID so the converted value still refers to the original status
            // key.
            UCKeyValueInt newValue = new UCKeyValueInt(sourceValue.ID, convertValue);
            return newValue.GetInterface();
        }

        public static DDKStatusType ConvertStatus(RCStatusSummary statuSummary)
        {
            // Starting value only; every branch of the switch overwrites it.
            DDKStatusType state = DDKStatusType.NotConnected;

            switch (statuSummary)
            {
                case RCStatusSummary.NotConnected:
                    state = DDKStatusType.NotConnected;
                    break;
                case RCStatusSummary.Ready:
                    state = DDKStatusType.Standby;
                    break;
                case RCStatusSummary.Error:
                    state = DDKStatusType.Error;
                    break;
                // 試料注入中
                case RCStatusSummary.Loading:
                case RCStatusSummary.LoadEquilib:
                case RCStatusSummary.DryPurging:
                case RCStatusSummary.Injecting:
                    state = DDKStatusType.Running;
                    break;
                // Every summary not listed above reports as Preparing.
                default:
                    state = DDKStatusType.Preparing;
                    break;
            }
            return state;
        }

        public static System.Collections.Generic.Dictionary<string, int> GetPossibleValues()
        {
            Dictionary<string, int> possibles = new Dictionary<string, int>();
            // Keys are enum member names and values their numbers, so each DDK status type appears
            // once under its own name.
            foreach (DDKStatusType status in Enum.GetValues(typeof(DDKStatusType)))
            {
                possibles.Add(status.ToString(), (int)status);
            }

            return possibles;
        }
    }
}
