/*
 * Defines the "AbortRun" command as a general-type CMCommand. The caller supplies the command
 * symbol and both the execution and preflight actions, and the constructor passes them to the base
 * class with an empty string argument.
 */
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// AbortRunコマンド実装クラス
    /// </summary>
    public class AbortRunCommand : CMCommand
    {
        public const string DDKCommandName = "AbortRun";

        public AbortRunCommand(
            ICommand command,
            ICommandAction commandAction,
            IPreflightCommandAction preflightCommandAction)
            : base(PropertyType.GeneralCommandType(),
                 DDKCommandName,
                 command,
                 string.Empty,
                  commandAction,
                 preflightCommandAction)
        {
        }
    }
}
