namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
	/// <summary>
	/// Enumerator for status of the connection with DDK
	/// </summary>
	public enum DDKConnectionState
	{
		/// <summary>
		/// Connection states with the DDK, in the order a connect or disconnect passes through
		/// them.
		/// </summary>
		Offline,
		Connecting,
		Online,
		Disconnecting,
	}
}
