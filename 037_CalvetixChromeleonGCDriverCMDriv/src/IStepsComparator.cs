/*
 * Contract for handling a program comparison event from its sender.
 */
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
	public interface IStepsComparator
	{
		void OnComparePrograms(object sender, CompareProgramEventHandlerArgs args);
	}
}
