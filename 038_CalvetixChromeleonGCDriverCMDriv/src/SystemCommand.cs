/*
 * Wraps a DDK system command whose only handled event is preflight. That event is forwarded to an
 * optional preflight action. No execute handler is attached, so running the command itself does
 * nothing here.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
	/// <summary>
	/// システムコマンド用の操作クラス
	/// </summary>
	public class SystemCommand : ICMCommand
	{
		//--------------------------------------------------------------------

		readonly private CMPropertyId _id;
		readonly private ICommand _command;
		private IPreflightCommandAction _preflightCommandAction;

		//--------------------------------------------------------------------

		public SystemCommand(CMPropertyId id, ICommand ddkCommand, IPreflightCommandAction preflightCommandAction)
		{
			_id = id;
			_command = ddkCommand;
			_preflightCommandAction = preflightCommandAction;
			// Only the preflight event is subscribed; OnCommand is left unhandled.
			ddkCommand.OnPreflightCommand += ddkCommand_OnPreflightCommand;
		}

		//--------------------------------------------------------------------

		private void ddkCommand_OnPreflightCommand(CommandEventArgs args)
		{
			// A command built without a preflight action passes preflight silently.
			if(_preflightCommandAction == null){ return; }
			_preflightCommandAction.Execute(args);
		}

        //--------------------------------------------------------------------

        public CMPropertyId ID
        {
            get { return _id; }
        }

        public ISymbol Symbol
        {
            get { return _command; }
        }
    }

}
