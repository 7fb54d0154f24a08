/*
 * Represents a command whose argument is a string, holding a default and a current value. A
 * command is never changed in place: each change method builds a new CommandString with the same
 * ID, device, display names, default, performer and format, swapping only the current value.
 */
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCUCDriverDomain
{
    public class CommandString : GenericCommand<StringValue>, ICommandString
    {
        /// <summary>
        /// The current value starts equal to the default, held in a separate StringValue instance.
        /// </summary>
        public CommandString(string id, string deviceID, string displayName, string displayNameInvariant, string defaultValue,
                                IGenericCommandPerformer<StringValue> performer, ICommandXMLFormatArg format)
            : base(id, 
                deviceID, 
                displayName, 
                displayNameInvariant,
                new StringValue(id, defaultValue),
                new StringValue(id, defaultValue), 
                performer, format)
        {
        }

        public CommandString(string id, string deviceID, string displayName, string displayNameInvariant, string defaultValue, string value,
                                IGenericCommandPerformer<StringValue> performer, ICommandXMLFormatArg format)
            : base(id, 
            deviceID, 
            displayName,
            displayNameInvariant,
            new StringValue(id, defaultValue),
            new StringValue(id, value),
            performer, format)
        {
        }

        public override ICommandWithArg CreateChangedByArg(IValueAbstruct value)
        {
            IValueString stringValue = value as IValueString;
            if (stringValue == null)
            {
                // A null or non-string argument gives an unchanged copy rather than an error.
                return new CommandString(GetID(), GetDeviceID(), GetDisplayName(), GetDisplayNameInvariant(), Default.GetValue(), Value.GetValue(), Performer, Format);
            }
            return new CommandString(GetID(), GetDeviceID(), GetDisplayName(), GetDisplayNameInvariant(), Default.GetValue(), stringValue.GetValue(), Performer, Format);
        }

        public override System.Boolean TryCreateChanged(System.String commandXML, out ICommand createdCommand)
        {
            // If CreateNewValue does not yield a string value, the method returns false but still
            // sets createdCommand to an unchanged copy, so it is never null.
            IValueString stringValue = CreateNewValue(commandXML) as IValueString;
            if (stringValue == null)
            {
                createdCommand = new CommandString(GetID(), GetDeviceID(), GetDisplayName(), GetDisplayNameInvariant(), Default.GetValue(), Value.GetValue(), Performer, Format);
                return false;
            }
            createdCommand = new CommandString(GetID(), GetDeviceID(), GetDisplayName(), GetDisplayNameInvariant(), Default.GetValue(), stringValue.GetValue(), Performer, Format);
            return true;
        }

        public IIDData CreateCurrentData()
        {
            // Always reported as available and writable, with both default and current value.
            return new StringData(GetID(), GetDisplayName(), Default.GetValue(), available: true, isReadonly: false, value: Value.GetValue());
        }
    }
}
