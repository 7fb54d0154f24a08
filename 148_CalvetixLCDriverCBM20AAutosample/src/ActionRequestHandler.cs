using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData.Resources;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
	/// <summary>
	/// Receives direct action requests (Purge, Rinse) and runs them on the controller.
	/// </summary>
	internal class ActionRequestHandler
	{
		private ControlIF _control;

		public ActionRequestHandler(ControlIF controlIF)
		{
			_control = controlIF;
		}

		/// <summary>
		/// Runs the action named by the command; any other command gives UnknownID.
		/// </summary>
		public string ExecuteAction(string command)
		{
			if (command == EnumActionCommand.Purge.ToString())
			{
				return ResponseStringCreator.CreateResultString(command, Run(EnumActionCommand.Purge));
			}
			if (command == EnumActionCommand.Rinse.ToString())
			{
				return ResponseStringCreator.CreateResultString(command, Run(EnumActionCommand.Rinse));
			}
			var ret = ResponseStringCreator.CreateResultData(UCResourceResult.UnknownID);
			return ResponseStringCreator.CreateResultString(command, ret);
		}

		/// <summary>
		/// Not connected: Unavailable; key lock or a failed command: Unavailable with the failure text.
		/// </summary>
		private ResultData Run(EnumActionCommand command)
		{
			IUCResourceResult ret = UCResourceResult.OK;
			if (_control.CbmConnection == null)
			{
				var message = string.Format(MessageString.DirectCommand_Failed_NotConnected, command.ToString());
				ret = UCResourceResult.Create(EResourceResult.Unavailable, message);
			}
			else if (_control.CbmConnection.KeyLock || !(command == EnumActionCommand.Purge ? _control.Purge() : _control.Rinse()))
			{
				var message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, command.ToString());
				ret = UCResourceResult.Create(EResourceResult.Unavailable, message);
			}
			return ResponseStringCreator.CreateResultData(ret);
		}
	}
}
