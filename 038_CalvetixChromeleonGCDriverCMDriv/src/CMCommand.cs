/*
 * Wraps a DDK command so that Chromeleon's execute and preflight events go to two optional action
 * objects. The constructor subscribes both handlers at once, so events are forwarded from the
 * moment the object exists. Initialize passes the shared control list and control state to both
 * actions and marks the command as initialized.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
	/// <summary>
	/// Chromeleonで使用するコマンドクラス
	/// </summary>
	public class CMCommand : ICMCommand, ICMSymbolUseControl
	{
		//--------------------------------------------------------------------

		readonly private CMPropertyId _id;
		readonly private ICommand _command;
		private ICommandAction _commandAction;
		private IPreflightCommandDirectAction _preflightCommandAction;
		private bool _isInitialized = false;

		//--------------------------------------------------------------------

		public CMCommand(CMPropertyId id, ICommand ddkCommand,
			ICommandAction commandAction, IPreflightCommandDirectAction preflightCommandAction)
		{
			_id = id;
			_command = ddkCommand;

			_commandAction = commandAction;
			_preflightCommandAction = preflightCommandAction;
			// Subscribing here ties this object's lifetime to the DDK command's events; nothing in
			// this class unsubscribes.
			ddkCommand.OnCommand += ddkCommand_OnCommand;
			ddkCommand.OnPreflightCommand += ddkCommand_OnPreflightCommand;
		}

		//--------------------------------------------------------------------

		public CMPropertyId ID
		{
			get { return _id; }
		}
		private void ddkCommand_OnCommand(CommandEventArgs args)
		{
			// Either action may be null, so a command with no action accepts the event and does
			// nothing.
			if (_commandAction == null) { return; }
			_commandAction.ExecuteCommand(args);
		}

		private void ddkCommand_OnPreflightCommand(CommandEventArgs args)
		{
			if (_preflightCommandAction == null) { return; }
			_preflightCommandAction.Execute(args);
		}

        //--------------------------------------------------------------------

        public ISymbol Symbol
        {
            get { return _command; }
        }

        public bool IsInitialized()
        {
			return _isInitialized;
        }

        public void Initialize(
            ControlIFCollection controlIFList, 
            Calvetix.ChromeleonGCDriver.DriverEngine.UnifiedControlState controlState)
        {
			// The flag is set before the actions are initialized. The preflight action is
			// initialized before the command action, and a null action is skipped.
			_isInitialized = true;
			if (_preflightCommandAction != null) { _preflightCommandAction.Initialize(controlIFList, controlState); }
			if (_commandAction != null) { _commandAction.Initialize(controlIFList, controlState); }
        }
    }

}
