namespace Calvetix.TalleDex.DALTENIX.Def
{
	/// <summary>
	/// Analysis Status
	/// </summary>
	internal enum AnalStatus
	{
		/// <summary>
		/// Ready takes 0 and Standby takes 1 implicitly, so Standby and Acquire share the value 1
		/// and a raw status of 1 cannot tell them apart; Run is 3 and nothing maps to 2.
		/// </summary>
		Ready,
		Standby,
		Acquire = 1,
		Run = 3
	}
}
