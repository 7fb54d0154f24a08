/*
 * Contract for a module page that has a UID and receives page-number change notices.
 */
namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public interface ICMSystemCheckModulePage
    {
        void NotifyPageChanged(int pageNo);
        string UID { get; }
    }
}
