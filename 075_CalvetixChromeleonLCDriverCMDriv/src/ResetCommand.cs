using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CMDriver {
	/// <summary>
	/// Reset Command 
	/// </summary>
	public class ResetCommand : CMCommand
	{
		/// <param name="command"></param>
		/// <param name="commandAction"></param>
		/// <param name="preflightCommandAction"></param>
		public ResetCommand(ICommand command, ICommandAction commandAction, IPreflightCommandAction preflightCommandAction) :
			base(PropertyType.GeneralCommandType(),"Reset",command,"", commandAction, preflightCommandAction)
			
		{
		}
	}
}
