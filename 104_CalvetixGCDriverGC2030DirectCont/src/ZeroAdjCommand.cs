/*
 * A command that passes every ICommand member through to an inner no-argument command, adding only
 * the ICommandAnytime and ICommandNoPrivileges marker interfaces. The public constructor builds
 * that inner command from the given id, names, performer and XML format. The private constructor
 * rewraps an existing inner command.
 */
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    public class ZeroAdjCommand : ICommandAnytime, ICommandNoPrivileges, ICommand
    {
        private ICommand _commandNoArg;
        public ZeroAdjCommand(string id, string deviceID, string displayName, string displayNameInvariant, INoArgCommandPerformer performer, ICommandXMLFormatNoArg format)
        {
            _commandNoArg = new CommandNoArg(id, deviceID, displayName, displayNameInvariant, performer, format);
        }

        /// <summary>
        /// Used by TryCreateChanged so that a changed copy keeps the ZeroAdjCommand type and its
        /// marker interfaces.
        /// </summary>
        private ZeroAdjCommand(ICommand commandNoArg)
        {
            _commandNoArg = commandNoArg;
        }

        #region ICommand メンバ

        public string GetID()
        {
            return _commandNoArg.GetID();
        }

        public string GetDeviceID()
        {
            return _commandNoArg.GetDeviceID();
        }

        public string GetDisplayName()
        {
            return _commandNoArg.GetDisplayName();
        }

        public string CreateXML()
        {
            return _commandNoArg.CreateXML();
        }

        public bool TryCreateChanged(string commandXML, out ICommand createdCommand)
        {
            ICommand commandNoArg;
            bool result = _commandNoArg.TryCreateChanged(commandXML, out commandNoArg);
            // On failure createdCommand is null, not a wrapper around whatever the inner call
            // returned.
            createdCommand = result ? new ZeroAdjCommand(commandNoArg) : null;
            return result;
        }

        public ICommandResult Execute()
        {
            // No checks are added around execution; the inner command's result is returned as is.
            return _commandNoArg.Execute();
        }

        public void GetMessage(out string message, out string messageInvariant)
        {
            _commandNoArg.GetMessage(out message, out messageInvariant);
        }

        public void GetRejectMessage(string reason, string reasonInvariant, out string message, out string messageInvariant)
        {
            _commandNoArg.GetRejectMessage(reason, reasonInvariant, out message, out messageInvariant);
        }

        #endregion
    }
}
