using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// Management command
    /// </summary>
    public abstract class CMCommand : ICMCommand, ICMProperty
    {
        /// <summary>
        /// Base for driver commands: pairs a DDK command symbol with its DDK key and UC key, and
        /// can attach run and preflight handlers.
        /// </summary>
        protected readonly PropertyType _propertyType;
        protected readonly string _ddkKey;
        protected readonly ICommand _command;
        protected readonly string _ucKey;

        /// <summary>
        /// Returns the property type
        /// </summary>
        public PropertyType PropertyType
        {
            get { return _propertyType; }
        }

        /// <summary>
        /// Returns the DDK key
        /// </summary>
        public string DDKKey
        {
            get { return _ddkKey; }
        }

        /// <summary>
        /// Returns the symbol name
        /// </summary>
        public string Name
        {
            // Read from the wrapped symbol each time, so a null command makes this throw.
            get { return _command.Name; }
        }

        /// <summary>
        /// UC key to connect
        /// </summary>
        public string UCKey
        {
            get { return _ucKey; }
        }

        /// <summary>
        /// Get the symbol for this property or command.
        /// </summary>
        public ISymbol Symbol
        {
            // The command doubles as the symbol for ICMProperty users.
            get { return _command; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="type"></param>
        /// <param name="ddkKey"></param>
        /// <param name="command"></param>
        /// <param name="ucKey"></param>
        public CMCommand(PropertyType type, string ddkKey, ICommand command, string ucKey) : this(type, ddkKey, command, ucKey, null, null) { }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="type"></param>
        /// <param name="ddkKey"></param>
        /// <param name="command"></param>
        /// <param name="ucKey"></param>
        /// <param name="commandAction"></param>
        /// <param name="preflightCommandAction"></param>
        public CMCommand(PropertyType type, string ddkKey, ICommand command, string ucKey, ICommandAction commandAction, IPreflightCommandAction preflightCommandAction)
        {
            _propertyType = type;
            _ddkKey = ddkKey;
            _command = command;
            _ucKey = ucKey;

            // Null actions are allowed, so subclasses such as AcqOnCommand can subscribe their own
            // handlers instead.
            if (commandAction != null)
            {
                // Handlers are added and never removed; building two wrappers on one command runs
                // each action twice.
                _command.OnCommand += commandAction.Execute;
            }
            if (preflightCommandAction != null)
            {
                _command.OnPreflightCommand += preflightCommandAction.Execute;
            }
        }
    }
}
