using Calvetix.GCUCDriverDomain;
namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    /// Interface of command
    /// </summary>
    public interface ICommandCallControlIF : ICommand
    {
        /// <summary>
        /// Identify the target function name.
        /// </summary>
        EControlIFFunction GetFunctionName();

        /// <summary>
        /// Create instance object that type is ICommandResult.
        /// </summary>
        /// <param name="result">True:success ,False:fail</param>
        /// <param name="errorMessage">error message</param>
        /// <param name="errorMessageInEN">error message in english</param>
        ICommandResult CreateResult(bool result, string errorMessage, string errorMessageInEN);
    }
}
