/*
 * Wraps a Chromeleon command symbol with its property type, a DDK key and a UC key, and exposes
 * them through ICMCommand and ICMProperty. The longer constructor subscribes optional command and
 * preflight actions to the command's events, and a null action is skipped. AcqOffCommand builds
 * the acquisition-off command for one signal. Its factory subscribes an off action and a preflight
 * check, then passes an empty UC key and a DDK key formed from the signal ID.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public abstract class CMCommand : ICMCommand, ICMProperty
    {
        protected readonly PropertyType _propertyType;
        protected readonly string _ddkKey;
        protected readonly ICommand _command;
        protected readonly string _ucKey;

        public CMCommand(PropertyType type, string ddkKey, ICommand command, string ucKey)
            : this(type, ddkKey, command, ucKey, null, null)
        {
        }

        public CMCommand(PropertyType type, string ddkKey, ICommand command, string ucKey,
            ICommandAction commandAction, IPreflightCommandAction preflightCommandAction)
        {
            _propertyType = type;
            _ddkKey = ddkKey;
            _command = command;
            _ucKey = ucKey;

            // Each action is added as an event handler, so it runs whenever the command or its
            // preflight fires.
            if (commandAction != null)
            {
                _command.OnCommand += commandAction.Execute;
            }

            if (preflightCommandAction != null)
            {
                _command.OnPreflightCommand += preflightCommandAction.Execute;
            }
        }

        public PropertyType PropertyType
        {
            get { return _propertyType; }
        }

        public string DDKKey
        {
            get { return _ddkKey; }
        }

        public string Name
        {
            get { return this._command.Name; }
        }

        public string UCKey
        {
            get { return this._ucKey; }
        }

        public ISymbol Symbol
        {
            get { return _command; }
        }
    }

    public class AcqOffCommand : CMCommand
    {
        private AcqOffCommand(string DDKKey, ICommand command, string ucKey) : base(new PropertyType(PropertyCategory.Method, PropertyOption.None), DDKKey, command, ucKey)
        {
        }

        public static AcqOffCommand Create(string signalID, ICommand command, IDeviceControl control, DriverLogger logger)
        {
            command.OnCommand += (new AcqOffCommandAction(logger)).Execute;
            command.OnPreflightCommand += (new PreflightAcqOffCommand(logger, control)).Execute;
            return new AcqOffCommand(string.Format(DDKID_Format, signalID), command, "");
        }

        private static readonly string DDKID_Format = "@Signal#{0}.AcqOff";
    }
}
