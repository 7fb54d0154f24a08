using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.HS10DirectControl
{
	// * * * * * * * * * * * * * * * * * * * * * *
	//   ICommandCallControlIF.cs 
	// * * * * * * * * * * * * * * * * * * * * * *
	
	public interface ICommandCallControlIF : ICommand
	{
		/// <summary>
		/// GetFunctionName
		/// </summary>
		/// <returns>function name</returns>
		EControlIFFunction GetFunctionName();

		/// <summary>
		/// Create DefaultCommandResult
		/// </summary>
		/// <param name="result">result</param>
		/// <param name="errorMessage">errorMessage</param>
		/// <param name="errorMessageInEN">errorMessageInEN</param>
		/// <returns>command result</returns>
		ICommandResult CreateResult(bool result, string errorMessage, string errorMessageInEN);
	}
}
