/*
 * Contract for checking a sample before injection, returning a message.
 */
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
	public interface ICMInjectionValidator
	{
		bool Validate(string injectDDKDeviceName, ISamplePreflight sample, out string message);
	}
}
