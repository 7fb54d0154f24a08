/*
 * Abstract wrapper that pairs a Chromeleon ICommand symbol with the driver's PropertyType, a DDK
 * key and an RC key. The constructor hooks any optional command and preflight handlers to the
 * command's events.
 */
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonDriver.CMDriver
{
    public abstract class CMCommand : ICMCommand
    {
        /// <summary>
        /// Builds a command with no handlers, so both events stay unsubscribed.
        /// </summary>
        public CMCommand(PropertyType type, string ddkKey, ICommand command, string rcKey) : this(type, ddkKey, command, rcKey, null, null)
        {
        }

        public CMCommand(PropertyType type, string ddkKey, ICommand command, string rcKey, ICommandAction commandAction, IPreflightCommandAction preflightCommandAction)
        {
            _propertyType = type;
            _ddkKey = ddkKey;
            _command = command;
            _rcKey = rcKey;

            // Handlers are attached once and nothing here detaches them, so each CMCommand built
            // on the same ICommand adds another subscriber.
            if (commandAction != null)
            {
                _command.OnCommand += commandAction.Execute;
            }

            if (preflightCommandAction != null)
            {
                _command.OnPreflightCommand += preflightCommandAction.Execute;
            }
        }

        protected readonly PropertyType _propertyType;
        public PropertyType PropertyType { get { return _propertyType; } }

        protected readonly string _ddkKey;
        public string DDKKey { get { return _ddkKey; } }

        /// <summary>
        /// Name is read from the wrapped symbol on each call, while the keys and type are fixed at
        /// construction.
        /// </summary>
        public string Name { get { return _command.Name; } }

        protected readonly ICommand _command;

        protected readonly string _rcKey;
        public string RCKey { get { return _rcKey; } }

        /// <summary>
        /// Exposes the same ICommand as an ISymbol for code that handles commands and properties
        /// alike.
        /// </summary>
        public ISymbol Symbol { get { return _command; } }
    }
}
