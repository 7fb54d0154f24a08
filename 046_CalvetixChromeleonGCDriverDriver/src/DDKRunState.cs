namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    /// <summary>
    /// Enumerator for status of the instrument run cycle during acquisition of chromatographic data
    /// </summary>
	public enum DDKRunState
	{
		/// <summary>
		/// Run cycle states of the instrument; RunTriggered lies between a start request and the
		/// actual run.
		/// </summary>
		Idle,
		RunTriggered,
		Running,
	}
}
