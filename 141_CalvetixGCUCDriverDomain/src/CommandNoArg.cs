/*
 * Represents a device command that takes no argument. Its XML is just the command ID passed to the
 * format. TryCreateChanged succeeds when the format accepts the XML for that ID, and then returns
 * a new instance with the same fields, since there is no value to change. Execute and the message
 * methods build a CommandInfo with only the display names, so messages use the name-only resource
 * formats.
 */
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCUCDriverDomain
{
    public class CommandNoArg : ICommand
    {
        /// <summary>
        /// The deviceID parameter is stored in the category field that GetDeviceID returns.
        /// </summary>
        public CommandNoArg(string id, string deviceID, string displayName, string displayNameInvariant, INoArgCommandPerformer performer, ICommandXMLFormatNoArg format)
        {
            this._id = id;
            this._categoryID = deviceID;
            this._displayName = displayName;
            this._displayNameInvariant = displayNameInvariant;
            this._performer = performer;
            this._format = format;
        }

        #region ICommand 
        public string GetID()
        {
            return this._id;
        }
	
        public string GetDeviceID()
        {
            return this._categoryID;
        }

        public string GetDisplayName()
        {
            return this._displayName;
        }

        public string GetDisplayNameInvariant()
        {
            return this._displayNameInvariant;
        }
        
        public string CreateXML()
        {
            return this._format.CreateXML(this._id);
        }

        protected INoArgCommandPerformer Performer
        {
            get { return this._performer; }
        }

        protected ICommandXMLFormatNoArg Format
        {
            get { return this._format; }
        }

        /// <summary>
        /// With DefaultCommandXMLFormat, success means only that the root element's local name
        /// equals the ID; its content is not inspected. On failure createdCommand is null.
        /// </summary>
        public virtual bool TryCreateChanged(string commandXML, out ICommand createdCommand)
        {
            bool isSucceeded = this._format.Validate(this.GetID(), commandXML);
            createdCommand = isSucceeded ? new CommandNoArg(this._id, this._categoryID, this._displayName, this._displayNameInvariant, this._performer, this._format) : null;
            
            return isSucceeded;
        }
        
        public ICommandResult Execute()
        {
            // This CommandInfo has no argument, so its log message uses FORMAT_Performed and its
            // reject message uses FORMAT_Rejected with the reason in {1}.
            ICommandResult result = this._performer.Perform(new CommandInfo(this._displayName, this._displayNameInvariant));
            return result;
        }

        public void GetMessage(out string message, out string messageInvariant)
        {
            var info = new CommandInfo(this._displayName, this._displayNameInvariant);
            message = info.CreateLogMessage();
            messageInvariant = info.CreateInvaliantLogMessage();
        }

        public void GetRejectMessage(string reason, string reasonInvariant, out string message, out string messageInvariant)
        {
            var info = new CommandInfo(this._displayName, this._displayNameInvariant);
            message = info.CreateRejectMessage(reason);
            messageInvariant = info.CreateInvaliantRejectMessage(reasonInvariant);
        }
        #endregion

        private INoArgCommandPerformer _performer;
        private ICommandXMLFormatNoArg _format;

        #region private attribute
        private string _id = string.Empty;
        private string _categoryID = string.Empty;
        private string _displayName = string.Empty;
        private string _displayNameInvariant = string.Empty;
        #endregion
    }
}
