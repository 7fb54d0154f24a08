/*
 * Builds failed command results that each carry two messages, one from the resource strings in the
 * current UI culture and one from the invariant-culture resources. The not-configured result uses
 * a fixed message. The error-occurred result inserts a command name, looked up by ID, into a
 * format string.
 */
using System.Globalization;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.HS10DirectControl
{
    public class ErrorResultFactory
    {
        public ErrorResultFactory()
        {

        }
        public ICommandResult CreateNotConfiguredResult(string id, CommandInfo commandInfo)
        {
            var cutureinfoResource = DirectControlMessageResource.ResourceManager;

            string message = cutureinfoResource.GetString("ErrorMessage_NotConfigured");
            string messageInvariant = cutureinfoResource.GetString("ErrorMessage_NotConfigured", CultureInfo.InvariantCulture);

            return new DefaultCommandResult(id, commandInfo, false, message, messageInvariant);

        }
        public ICommandResult CreateErrorOccured(string id, CommandInfo commandInfo)
        {
            var cmdName = new CommandNameProvider();

            // The second argument picks the name variant for each message: false for the
            // current-culture text, true for the invariant text.
            string cmdNameJP = cmdName.GetName(id, false);
            string cmdNameEN = cmdName.GetName(id, true);

            string baseMessage = DirectControlMessageResource.ErrorMessageFormat;

            string message = string.Format(baseMessage, cmdNameJP);

            // Fetched by key with the invariant culture, so the second message stays the same
            // whatever the current UI culture is.
            string baseMessageEN = DirectControlMessageResource.ResourceManager.GetString("ErrorMessageFormat", CultureInfo.InvariantCulture);

            string messageInvariant = string.Format(baseMessageEN, cmdNameEN);

            return new DefaultCommandResult(id, commandInfo, false, message, messageInvariant);

        }
    }
}
