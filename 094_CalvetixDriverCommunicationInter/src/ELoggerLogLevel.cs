namespace Calvetix.Driver.CommunicationInterfaces
{
	public enum ELoggerLogLevel
	{
		/// <summary>
		/// None turns logging off; the levels rise in severity from Trace to Fatal.
		/// </summary>
		None = 0, // Logging disable
		Trace = 1, //'Except Function enter/exit.
		Debug = 2, //'Temporary log Output.
		Info = 3,
		Warn = 4,
		Error = 5, //'Exception.
		Fatal = 6
	}
}
