/*
 * Defines the Reset command as a general-type CMCommand that passes the given DDK command, action
 * and preflight action to the base class, with an empty fourth argument.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMInfrastructure;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// リセットコマンド
    /// </summary>
    public class ResetCommand : CMCommand
    {
        public ResetCommand(ICommand command, ICommandAction commandAction, IPreflightCommandAction preflightCommandAction)
            : base(PropertyType.GeneralCommandType(), "Reset", command, "", commandAction, preflightCommandAction)
        {
        }
    }
}
