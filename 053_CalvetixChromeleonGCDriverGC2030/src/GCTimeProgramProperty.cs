/*
 * Wraps a writable integer or double device property that holds a time-program value and exposes
 * it through ICMProperty. Each constructor builds a CMPropertyId from the interface ID, logical ID
 * and DDK key, looks up help text for that ID, creates the property on the device, makes it
 * writable and seeds it with the default value. The property's preflight set event is routed to a
 * PreflightSetMethodPropertyAction built with the supplied logger. The two classes differ only in
 * value type, and neither reads the instrument: NeedMonitoring returns false and Update is empty.
 */
using Calvetix.UniversalControl.GenericInterfaces;

using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;

namespace Calvetix.ChromeleonGCDriver.GC2030.Property
{
    public class GCTimeProgramIntProperty : ICMProperty
    {
        /// <summary>
        /// Identity used for both the help-text lookup and the ID property; its key is the DDK key
        /// and its element name is empty.
        /// </summary>
        private CMPropertyId _id;
        private IIntProperty _property;
        /// <summary>
        /// Receives every preflight set event for the property; assigned once, at the end of the
        /// constructor.
        /// </summary>
        private ISetPropertyAction _priflightSetAction;

        #region ICMProperty メンバ

        public CMPropertyId ID
        {
            get { return _id; }
        }

        public ISymbol Symbol
        {
            get { return _property; }
        }

        /// <summary>
        /// 使用可能な状態であるか？
        /// </summary>
        public bool IsValid()
        {
            return this._property != null && this._id != null;
        }
        #endregion

        public GCTimeProgramIntProperty(string ddkKey, UCIFUniqueID ifID, string logicalID, ITypeInt type, int defaultValue, IDevice device, LoggingAndSystemAudit logger)
        {
            // The ID must be built before the help lookup below, because PropertyHelpList.Get is
            // keyed by it.
            _id = new CMPropertyId(ifID, logicalID, true, false, true, ddkKey, string.Empty);

            PropertyHelpList helpList = new PropertyHelpList(ifID);
            string helpText = helpList.Get(_id);

            _property = device.CreateProperty(ddkKey, helpText, type);
            // Writeable is set so users can edit the value; without it the preflight handler
            // attached below would never be reached by a write.
            _property.Writeable = true;

            // Seeds the property with defaultValue, the only value it holds until a user writes
            // one, because Update never refreshes it.
            _property.Update(defaultValue);

            // The handler is attached before the action is stored; a preflight event arriving in
            // between hits the null check in the handler and is ignored.
            _property.OnPreflightSetProperty += new SetPropertyEventHandler(_property_OnPreflightSetProperty);
            SetOnSetAction(new PreflightSetMethodPropertyAction(logger));
        }

        private void SetOnSetAction(ISetPropertyAction preflightSetAction)
        {
            _priflightSetAction = preflightSetAction;
        }

        /// <summary>
        /// Forwards each preflight set to the stored action, passing the event arguments through
        /// unchanged.
        /// </summary>
        private void _property_OnPreflightSetProperty(Dionex.Chromeleon.Symbols.SetPropertyEventArgs args)
        {
            if (_priflightSetAction != null)
            {
                _priflightSetAction.Execute(args);
            }
        }

        /// <summary>
        /// Returns false; with Update empty there is nothing for periodic polling to refresh.
        /// </summary>
        public bool NeedMonitoring()
        {
            return false;
        }

        public void Update()
        {
        }
    }

    public class GCTimeProgramDoubleProperty : ICMProperty
    {
        private CMPropertyId _id;
        private IDoubleProperty _property;
        private ISetPropertyAction _priflightSetAction;

        #region ICMProperty メンバ

        public CMPropertyId ID
        {
            get { return _id; }
        }

        public ISymbol Symbol
        {
            get { return _property; }
        }

        /// <summary>
        /// 使用可能な状態であるか？
        /// </summary>
        public bool IsValid()
        {
            return this._property != null && this._id != null;
        }
        #endregion

        /// <summary>
        /// Same construction sequence as GCTimeProgramIntProperty, with an ITypeDouble value type
        /// and a double default.
        /// </summary>
        public GCTimeProgramDoubleProperty(string ddkKey, UCIFUniqueID ifID, string logicalID, ITypeDouble type, double defaultValue, IDevice device, LoggingAndSystemAudit logger)
        {
            _id = new CMPropertyId(ifID, logicalID, true, false, true, ddkKey, string.Empty);

            PropertyHelpList helpList = new PropertyHelpList(ifID);
            string helpText = helpList.Get(_id);

            _property = device.CreateProperty(ddkKey, helpText, type);
            _property.Writeable = true;

            _property.Update(defaultValue);

            _property.OnPreflightSetProperty += new SetPropertyEventHandler(_property_OnPreflightSetProperty);
            SetOnSetAction(new PreflightSetMethodPropertyAction(logger));
        }

        private void SetOnSetAction(ISetPropertyAction preflightSetAction)
        {
            _priflightSetAction = preflightSetAction;
        }

        /// <summary>
        /// Forwards each preflight set to the stored action, exactly as in the integer class.
        /// </summary>
        private void _property_OnPreflightSetProperty(Dionex.Chromeleon.Symbols.SetPropertyEventArgs args)
        {
            if (_priflightSetAction != null)
            {
                _priflightSetAction.Execute(args);
            }
        }

        public bool NeedMonitoring()
        {
            return false;
        }

        public void Update()
        {
        }
    }
}
