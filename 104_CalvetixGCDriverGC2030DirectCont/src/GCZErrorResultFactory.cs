/*
 * Builds failed command results that carry two texts, one from the current-culture resources and
 * one from the invariant-culture resources, so a single failure can be both shown and logged in a
 * fixed language.
 */
using System.Globalization;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    public class GCZErrorResultFactory
    {
        public ICommandResult CreateNotConfiguredResult(string id, CommandInfo commandInfo)
        {
            var riM = DirectControlMessageResource.ResourceManager;
            string message = riM.GetString("ErrorMessage_NotConfigured");
            string messageInvariant = riM.GetString("ErrorMessage_NotConfigured", CultureInfo.InvariantCulture);
            return new DefaultCommandResult(id, commandInfo, false, message, messageInvariant);
        }

        /// <summary>
        /// The command name is fetched twice, localized and invariant, and each is formatted into
        /// the format string of the same culture, so both messages name the same command.
        /// </summary>
        public ICommandResult CreateErrorOccured(string id, CommandInfo commandInfo)
        {
            var cnp = new GCZCommandNameProvider();
            string name = cnp.GetName(id, false);
            string nameInvariant = cnp.GetName(id, true);
            var format = DirectControlMessageResource.ErrorMessageFormat;
            string message = string.Format(format, name);
            var formatInvariant = DirectControlMessageResource.ResourceManager.GetString("ErrorMessageFormat", CultureInfo.InvariantCulture);
            string messageInvariant = string.Format(formatInvariant, nameInvariant);
            return new DefaultCommandResult(id, commandInfo, false, message, messageInvariant);
        }
    }
}
