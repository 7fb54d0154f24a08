/*
 * Represents a device command whose argument is one value of the enum type T, with localized and
 * invariant display text for its name and for each value. Instances are not changed in place.
 * TryCreateChangedCommand parses command XML through the format against the current value, and
 * CreateChangedCommandByArg converts the parsed string to T. It then builds a new instance that
 * shares the performer and format and copies both display tables. Execute and the message methods
 * each build a CommandInfo from the current value, so the performer and the log and reject
 * messages see the same argument text.
 */
using System.Collections.Generic;
using System.Resources;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;

namespace Calvetix.GCUCDriverDomain
{
    public class CommandEnum<T> : ICommandEnum 
        where T : struct
    {
        #region Constructor
        /// <summary>
        /// displayArgTable must be non-null because it is enumerated directly, while a null
        /// displayArgTableInvariant just leaves the invariant table empty. Both tables are copied,
        /// so later changes to the caller's dictionaries do not reach this command. The current
        /// value starts at defaultValue.
        /// </summary>
        public CommandEnum(string id, string categoryID, string displayName, string displayNameInvariant, T defaultValue, IEnumCommandPerformer<T> performer, ICommandXMLFormatArg format, Dictionary<T, string> displayArgTable, Dictionary<T, string> displayArgTableInvariant)
        {
            this._id = id;
            this._categoryID = categoryID;
            this._displayName = displayName;
            this._displayNameInvariant = displayNameInvariant;
            this._defaultValue = defaultValue;
            this._performer = performer;
            this._format = format;
            this._value = defaultValue;

            this._displayArgTable.Clear();
            foreach (var one in displayArgTable)
            {
                this._displayArgTable.Add(one.Key, one.Value);
            }

            this._displayArgTableInvariant.Clear();
            if (displayArgTableInvariant != null)
            {
                foreach (var one in displayArgTableInvariant)
                {
                    this._displayArgTableInvariant.Add(one.Key, one.Value);
                }
            }
        }

        /// <summary>
        /// Runs the public constructor first, which sets the value to defaultValue, and then
        /// overwrites it. The deviceID parameter lands in the category field that GetDeviceID
        /// returns.
        /// </summary>
        protected CommandEnum(string id, string deviceID, string displayName, string displayNameInvariant, T defaultValue, T value, IEnumCommandPerformer<T> performer, ICommandXMLFormatArg format, Dictionary<T, string> displayArgTable, Dictionary<T, string> displayArgTableInvariant)
            : this( id, deviceID, displayName, displayNameInvariant, defaultValue, performer, format, displayArgTable, displayArgTableInvariant )
        {
            _value = value;
        }
        #endregion

        #region ICommandEnum

        public virtual ICommandWithArg CreateChangedByArg(IValueAbstruct value)
        {
            return CreateChangedCommandByArg(value);
        }

        /// <summary>
        /// Never returns null and never fails. When the argument is not an IValueString, or the
        /// EnumParser cannot convert its string to T, the result is a copy that keeps the current
        /// value, not the default.
        /// </summary>
        public CommandEnum<T> CreateChangedCommandByArg(IValueAbstruct value)
        {
            IValueString valueString = value as IValueString;
            if ( valueString == null )
            {
                return new CommandEnum<T>( this.GetID(), this.GetDeviceID(), this.GetDisplayName(), _displayNameInvariant, _defaultValue, this._value, _performer, _format, _displayArgTable, _displayArgTableInvariant );
            }

            EnumParser parser = new EnumParser();
            T convedValue;
            if (!parser.TryConvertToEnum(valueString.GetValue(), out convedValue))
            {
                return new CommandEnum<T>(this.GetID(), this.GetDeviceID(), this.GetDisplayName(), _displayNameInvariant, _defaultValue, this._value, _performer, _format, _displayArgTable, _displayArgTableInvariant);
            }

            return new CommandEnum<T>(this.GetID(), this.GetDeviceID(), this.GetDisplayName(), _displayNameInvariant, _defaultValue, convedValue, _performer, _format, _displayArgTable, _displayArgTableInvariant);
        }
        #endregion

        #region ICommand

        /// <summary>
        /// Uses the same form as GetValue, the ID with the enum name, but for the default value.
        /// </summary>
        public IValueAbstruct GetDefaultArg()
        {
            return new StringValue(_id, _defaultValue.ToString());
        }

        public string GetID()
        {
            return _id;
        }

        public string GetDeviceID()
        {
            return _categoryID;
        }

        public string GetDisplayName()
        {
            return _displayName;
        }

        public string GetDisplayNameInvariant()
        {
            return _displayNameInvariant;
        }

        public string CreateXML()
        {
            return _format.CreateXML(GetValue());
        }

        public bool TryCreateChanged( string commandXML, out ICommand createdCommand )
        {
            CommandEnum<T> createdCmd;
            bool isSucceeded = this.TryCreateChangedCommand(commandXML, out createdCmd);
            createdCommand = createdCmd;
            return isSucceeded;
        }

        /// <summary>
        /// Returns false only when the format yields no value, for example when the root element
        /// name differs from this command's ID in DefaultCommandXMLFormat. A parsed value that
        /// cannot be converted to T still succeeds and gives an unchanged copy.
        /// </summary>
        public bool TryCreateChangedCommand(string commandXML, out CommandEnum<T> createdCommand)
        {
            IValueAbstruct parsedValue = _format.GetValue(this.GetValue(), commandXML);
            if (parsedValue == null)
            {
                createdCommand = null;
                return false;
            }

            createdCommand = CreateChangedCommandByArg(parsedValue);
            return true;
        }

        protected virtual CommandInfo CreateCommandInfo()
        {
            // Each argument text comes from its table when the value is a key, and falls back to
            // the value's enum name otherwise. For example, with a table mapping Fast to "High
            // speed" and an empty invariant table, the value Fast gives "High speed" and "Fast".
            // The unit is empty, so CommandInfo picks its argument-only formats.
            string argXML = _displayArgTable.ContainsKey(_value) ? _displayArgTable[_value] : _value.ToString();
            string argInvariantXML = _displayArgTableInvariant.ContainsKey(_value) ? _displayArgTableInvariant[_value] : _value.ToString();
            var commandInfo = new CommandInfo(_displayName, _displayNameInvariant, argXML, argInvariantXML, string.Empty, string.Empty);
            return commandInfo;
        }

        public ICommandResult Execute()
        {
            var result = _performer.Perform(CreateCommandInfo(), this._value);
            return result;
        }

        public void GetMessage(out string message, out string messageInvariant)
        {
            var info = CreateCommandInfo();
            message = info.CreateLogMessage();
            messageInvariant = info.CreateInvaliantLogMessage();
        }

        public void GetRejectMessage(string reason, string reasonInvariant, out string message, out string messageInvariant)
        {
            var info = CreateCommandInfo();
            message = info.CreateRejectMessage(reason);
            messageInvariant = info.CreateInvaliantRejectMessage(reasonInvariant);
        }
        #endregion

        #region private method and instance
        private string _id = string.Empty;
        private string _categoryID = string.Empty;
        private string _displayName = string.Empty;
        private string _displayNameInvariant = string.Empty;
        private Dictionary<T, string> _displayArgTable = new Dictionary<T,string>();
        private Dictionary<T, string> _displayArgTableInvariant = new Dictionary<T, string>();

        protected T Default
        {
            get { return this._defaultValue; }
        }

        protected T Value
        {
            get { return this._value; }
        }

        protected IEnumCommandPerformer<T> Performer
        {
            get { return _performer; }
        }

        protected ICommandXMLFormatArg Format
        {
            get { return this._format; }
        }

        private IEnumCommandPerformer<T> _performer;
        private ICommandXMLFormatArg _format;

        /// <summary>
        /// Wraps the current value's enum name under the command ID. CreateXML serializes it, and
        /// TryCreateChangedCommand uses it as the reference the format parses against.
        /// </summary>
        public IValueXelementCreator GetValue()
        {
            return new StringValue(_id, _value.ToString());
        }
        #endregion

        private T _value;
        private T _defaultValue;
    }
}
