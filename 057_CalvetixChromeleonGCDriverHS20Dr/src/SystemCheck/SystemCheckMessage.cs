#region using ChromeleonGC In Infrastructure

using Calvetix.ChromeleonGCDriver.HS20.Driver.Resources;

#endregion  using ChromeleonGC In Infrastructure

namespace Calvetix.ChromeleonGCDriver.HS20.Driver.SystemCheck
{
    /// <summary>
    /// System check message
    /// </summary>
	public enum SystemCheckMessage
	{
        /// <summary>
        /// System check is not executed
        /// </summary>
		NotExec,
        /// <summary>
        /// Executing the system check
        /// </summary>
		Executing,
        /// <summary>
        /// Finished the system check
        /// </summary>
		Finished,
        /// <summary>
        /// Aborted the system check
        /// </summary>
        Aborted,
        /// <summary>
        /// Stopping the system check
        /// </summary>
		Stopping,
        /// <summary>
        /// Stopped the system check
        /// </summary>
		Stopped,
	}
}
