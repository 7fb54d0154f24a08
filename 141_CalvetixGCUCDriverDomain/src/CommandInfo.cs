/*
 * Builds localized and culture-invariant log and reject messages for a command from its display
 * name, an optional argument and an optional unit. Each method picks one of three resource formats
 * by which of these parts are empty. Localized text goes through the strongly typed resource
 * properties, and invariant text fetches the same resource keys with the invariant culture. Every
 * field starts empty, so a CommandInfo made with only names uses the name-only formats.
 */
using System.Text;

namespace Calvetix.GCUCDriverDomain
{
    public class CommandInfo
    {
        #region Static Creator Method
        /// <summary>
        /// A state differs only when the argument is empty: its log messages are then the bare
        /// display name with no format applied. Reject messages ignore the flag.
        /// </summary>
        public static CommandInfo CreateAsState(string displayName, string displayNameInvariant)
        {
            var info = new CommandInfo(displayName, displayNameInvariant);
            info._isCommand = false;
            return info;
        }
        #endregion

        #region Constructor
        public CommandInfo(string displayName, string displayNameInvariant)
        {
            this._displayName = displayName;
            this._displayNameInvariant = displayNameInvariant;
        }

        public CommandInfo(string displayName, string displayNameInvariant, string argument, string argumentInvariant, string unit, string unitInvaliant)
            : this( displayName, displayNameInvariant )
        {
            this._argument = argument;
            this._argumentInvariant = argumentInvariant;
            this._unit = unit;
            this._unitInvaliant = unitInvaliant;
        }
        #endregion
        #region Method
        public string CreateLogMessage()
        {
            // Example: name "Mode", argument "High speed" and an empty unit go to the second
            // branch, which fills FORMAT_Performed_arg with {0} = "Mode" and {1} = "High speed".
            if (string.IsNullOrEmpty(_argument))
            {
                if (!_isCommand)
                {
                    return _displayName;
                }

                return string.Format(CommandMessageResource.FORMAT_Performed, _displayName);
            }

            if (string.IsNullOrEmpty(_unit))
            {
                return string.Format(CommandMessageResource.FORMAT_Performed_arg, _displayName, _argument);
            }

            return string.Format(CommandMessageResource.FORMAT_Performed_arg_unit, _displayName, _argument, _unit);
        }

        public string CreateInvaliantLogMessage()
        {
            // As in CreateLogMessage, the first test is on the localized argument, while the unit
            // test below uses the invariant unit.
            if (string.IsNullOrEmpty(_argument))
            {
                var format = CommandMessageResource.ResourceManager.GetString("FORMAT_Performed", System.Globalization.CultureInfo.InvariantCulture);
                if (!_isCommand)
                {
                    return _displayNameInvariant;
                }
                return string.Format(format, _displayNameInvariant);
            }

            if (string.IsNullOrEmpty(_unitInvaliant))
            {
                var format = CommandMessageResource.ResourceManager.GetString("FORMAT_Performed_arg", System.Globalization.CultureInfo.InvariantCulture);
                return string.Format(format, _displayNameInvariant, _argumentInvariant);
            }

            var format2 = CommandMessageResource.ResourceManager.GetString("FORMAT_Performed_arg_unit", System.Globalization.CultureInfo.InvariantCulture);
            return string.Format(format2, _displayNameInvariant, _argumentInvariant, _unitInvaliant);
        }

        /// <summary>
        /// The reason always fills the last placeholder: {1} with no argument, {2} with an
        /// argument, and {3} with both an argument and a unit.
        /// </summary>
        public string CreateRejectMessage(string reason)
        {
            if (string.IsNullOrEmpty(_argument))
            {
                return string.Format(CommandMessageResource.FORMAT_Rejected, _displayName, reason);
            }

            if (string.IsNullOrEmpty(_unit))
            {
                return string.Format(CommandMessageResource.FORMAT_Rejected_arg, _displayName, _argument, reason);
            }

            return string.Format(CommandMessageResource.FORMAT_Rejected_arg_unit, _displayName, _argument, _unit, reason);
        }

        public string CreateInvaliantRejectMessage(string reason)
        {
            if (string.IsNullOrEmpty(_argument))
            {
                var format = CommandMessageResource.ResourceManager.GetString("FORMAT_Rejected", System.Globalization.CultureInfo.InvariantCulture);
                return string.Format(format, _displayNameInvariant, reason);
            }

            if (string.IsNullOrEmpty(_unitInvaliant))
            {
                var format = CommandMessageResource.ResourceManager.GetString("FORMAT_Rejected_arg", System.Globalization.CultureInfo.InvariantCulture);
                return string.Format(format, _displayNameInvariant, _argumentInvariant, reason);
            }

            var format2 = CommandMessageResource.ResourceManager.GetString("FORMAT_Rejected_arg_unit", System.Globalization.CultureInfo.InvariantCulture);

            return string.Format(format2, _displayNameInvariant, _argumentInvariant, _unitInvaliant, reason);
        }
        #endregion

        #region private
        private string _displayName = string.Empty;
        private string _displayNameInvariant = string.Empty;
        private string _argument = string.Empty;
        private string _argumentInvariant = string.Empty;
        private string _unit = string.Empty;
        private string _unitInvaliant = string.Empty;

        /// <summary>
        /// Only CreateAsState sets this to false.
        /// </summary>
        private bool _isCommand = true;
        #endregion
    }
}
