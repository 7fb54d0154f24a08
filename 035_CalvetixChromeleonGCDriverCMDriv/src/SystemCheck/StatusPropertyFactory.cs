/*
 * Publishes a system-check status structure on a device. The constructor builds it at once:
 * progress, remaining time, total time, a message state and 18 key/value string pairs. Each of
 * these is exposed so callers can update it. Help texts come from the PropertyHelp resources,
 * keyed by the structure ID joined with the child ID.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck
{
    class StatusPropertyFactory
    {
        /// <summary>
        /// Names the structure and also prefixes every child help-text key.
        /// </summary>
        private static readonly string StatusID = "SystemCheck_Status";
        private static readonly string TotalProgressID = "TotalProgress";
        private static readonly string RemainTimeID = "RemainTime";
        private static readonly string TotalTimeID = "TotalTime";
        private static readonly string MessageID = "Message";
        /// <summary>
        /// Yields Key_1 through Key_18, and Value_1 through Value_18 from the next format.
        /// </summary>
        private static readonly string KeyIDFormat = "Key_{0}";
        private static readonly string ValueIDFormat = "Value_{0}";
        //resources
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
            // Every property exists once the constructor returns, so the getters below are
            // non-null from then on.
            Create();
        }

        private void Create() 
        {
            var device = _device.AsIDevice();
            var moduleStruct = device.CreateStruct(StatusID, Resources.PropertyHelp.ResourceManager.GetString(StatusID));

            //progress
            ITypeInt intType = _ddk.CreateInt(0, 100);
            // Progress is bounded from 0 to 100 and shown in percent.
            intType.Unit = Properties.Resources.UnitPersent;
            _totalProgress = moduleStruct.CreateProperty(TotalProgressID, GetChildHelpText(TotalProgressID), intType);
            //remaintime
            ITypeDouble remainType = _ddk.CreateDouble(0.0,9999.0,1);
            remainType.Unit = Properties.Resources.UnitMin;
            _remainTime = moduleStruct.CreateProperty(RemainTimeID, GetChildHelpText(RemainTimeID), remainType);
            //totaltime
            ITypeDouble totalTimeType = _ddk.CreateDouble(0.0, 9999.0, 1);
            totalTimeType.Unit = Properties.Resources.UnitMin;
            _totalTime = moduleStruct.CreateProperty(TotalTimeID, GetChildHelpText(TotalTimeID), totalTimeType);
            //message type
            ITypeInt messageType = _ddk.CreateInt(0, 3);
            // The four named values cover the whole 0–3 range, and NamedValuesOnly limits the
            // property to these names.
            messageType.AddNamedValue("Idle", 0);
            messageType.AddNamedValue("Running", 1);
            messageType.AddNamedValue("Stopping", 2);
            messageType.AddNamedValue("Error", 3);
            messageType.NamedValuesOnly = true;
            _message = moduleStruct.CreateProperty(MessageID, GetChildHelpText(MessageID), messageType);
            // The message starts at 0, so the status reads Idle before any update.
            _message.Update(0);
            //detail: key string type
            ITypeString keyStrType = _ddk.CreateString(32);
            // Keys use size 32 and values size 8. One type object is shared by all 18 properties
            // of each kind.
            ITypeString valueStrType = _ddk.CreateString(8);
            _keys = new List<IStringProperty>();
            _values = new List<IStringProperty>();
            // The count is inclusive of 18, so list index i-1 holds Key_i and Value_i. All keys
            // share the "Key" help text, and all values share the "Value" help text.
            for (int i = 1; i <= 18; i++)
            {
                string keyID = string.Format(KeyIDFormat, i);
                _keys.Add(moduleStruct.CreateProperty(keyID, GetChildHelpText("Key"), keyStrType));
                string valueID = string.Format(ValueIDFormat, i);
                _values.Add(moduleStruct.CreateProperty(valueID, GetChildHelpText("Value"), valueStrType));
            }
        }

        /// <summary>
        /// ResourceManager.GetString returns null when no entry exists, so a missing resource gives
        /// a property without help text.
        /// </summary>
        private string GetChildHelpText(string id)
        {
            return Resources.PropertyHelp.ResourceManager.GetString(string.Format(KeyFormat, StatusID, id));
        }

        public IIntProperty TotalProgress
        {
            get
            {
                return _totalProgress;
            }
        }

        public IDoubleProperty RemainTime
        {
            get
            {
                return _remainTime;
            }
        }

        public IDoubleProperty TotalTime
        {
            get
            {
                return _totalTime;
            }
        }
        public IIntProperty Message
        {
            get
            {
                return _message;
            }
        }

        /// <summary>
        /// The internal list is returned as is, and Keys[n] pairs with Values[n].
        /// </summary>
        public List<IStringProperty> Keys
        {
            get
            {
                return _keys;
            }
        }

        public List<IStringProperty> Values
        {
            get
            {
                return _values;
            }
        }

    }
}
