/*
 * Control functions a command maps to, numbered upward from zero.
 */
namespace Calvetix.GCDriver.HS10DirectControl
{
	public enum EControlIFFunction : int
	{
		InitializeDevice = 0,
		TerminateDevice,
		ResetSystemCheckCounter,
	}
}
