/*
 * Creates the SystemCheck_Status structure on the device with its child status properties, and
 * hands them out through read-only getters. Everything is created once in the constructor. Help
 * texts come from PropertyHelp resources, with the structure keyed by its own ID and each child by
 * a key of the form SystemCheck_Status_<id>.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CMDriver.Resources;
using System.Collections.Generic;
using System.Text;

namespace Calvetix.ChromeleonLCDriver.CMDriver.SystemCheck
{
    internal class StatusPropertyFactory
    {
        private static readonly string StatusID = "SystemCheck_Status";
        private static readonly string TotalProgressID = "TotalProgress";
        private static readonly string RemainTimeID = "RemainTime";
        private static readonly string TotalTimeID = "TotalTime";
        private static readonly string MessageID = "Message";
        private static readonly string KeyIDFormat = "Key_{0}";
        private static readonly string ValueIDFormat = "Value_{0}";

        private static readonly string KeyFormat = "{0}_{1}";

        private IDDK _ddk;
        private ICMDevice _device;

        private IIntProperty _totalProgress;
        private IDoubleProperty _remainTime;
        private IDoubleProperty _totalTime;
        private IIntProperty _message;
        private List<IStringProperty> _keys;
        private List<IStringProperty> _values;

        public StatusPropertyFactory(IDDK ddk, ICMDevice device)
        {
            _ddk = ddk;
            _device = device;
            Create();
        }

        private void Create()
        {
            var status = _device.AsIDevice().CreateStruct(StatusID, PropertyHelp.ResourceManager.GetString(StatusID));

            // Progress is limited to 0–100 with the percent unit, and both time properties allow
            // 0–9999 with the minute unit.
            var totalProgressType = _ddk.CreateInt(0, 100);
            totalProgressType.Unit = Properties.Resources.UnitPersent;
            _totalProgress = status.CreateProperty(TotalProgressID, GetChildHelpText(TotalProgressID), totalProgressType);

            var remainTimeType = _ddk.CreateDouble(0, 9999, 1);
            remainTimeType.Unit = Properties.Resources.UnitMin;
            _remainTime = status.CreateProperty(RemainTimeID, GetChildHelpText(RemainTimeID), remainTimeType);

            var totalTimeType = _ddk.CreateDouble(0, 9999, 1);
            totalTimeType.Unit = Properties.Resources.UnitMin;
            _totalTime = status.CreateProperty(TotalTimeID, GetChildHelpText(TotalTimeID), totalTimeType);

            // State codes 0–3 are named Idle, Running, Stopping and Error; only these named values
            // are accepted, and the state starts at 0.
            var messageType = _ddk.CreateInt(0, 3);
            messageType.AddNamedValue("Idle", 0);
            messageType.AddNamedValue("Running", 1);
            messageType.AddNamedValue("Stopping", 2);
            messageType.AddNamedValue("Error", 3);
            messageType.NamedValuesOnly = true;
            _message = status.CreateProperty(MessageID, GetChildHelpText(MessageID), messageType);
            _message.Update(0);

            // All key slots share one string type and all value slots share another; the slots
            // receive component names and Done, Checking or empty text respectively.
            var keyType = _ddk.CreateString(32);
            var valueType = _ddk.CreateString(8);
            _keys = new List<IStringProperty>();
            _values = new List<IStringProperty>();
            // Creates 18 pairs named Key_1 to Key_18 and Value_1 to Value_18. The names are
            // 1-based while list index 0 holds Key_1, and 18 is the number of slots available to
            // show components.
            for (int i = 1; i <= 18; i++)
            {
                var keyID = string.Format(KeyIDFormat, i);
                // Every key shares the help text for Key, and every value the help text for Value,
                // rather than each slot having its own text.
                var key = status.CreateProperty(keyID, GetChildHelpText("Key"), keyType);
                _keys.Add(key);

                var valueID = string.Format(ValueIDFormat, i);
                var value = status.CreateProperty(valueID, GetChildHelpText("Value"), valueType);
                _values.Add(value);
            }
        }

        private string GetChildHelpText(string id)
        {
            // For example, TotalProgress looks up SystemCheck_Status_TotalProgress.
            return PropertyHelp.ResourceManager.GetString(string.Format(KeyFormat, StatusID, id));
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

        public List<IStringProperty> Keys
        {
            get { return _keys; }
        }

        public List<IStringProperty> Values
        {
            get { return _values; }
        }
    }
}
