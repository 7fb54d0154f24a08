namespace Calvetix.TalleDex.DALTENIX.Def
{
	/// <summary>
	/// Analysis Status
	/// </summary>
	internal enum AnalStatus
	{
		/// <summary>
		/// Ready takes 0 and Standby takes 1 implicitly; Acquire is 2 and Run is 3.
		/// </summary>
		Ready,
		Standby,
		Acquire = 2,
		Run = 3
	}
}
