/*
 * Contract for a result page that has a UID and receives page-number change notices.
 */
namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public interface ICMSystemCheckResultPage
    {
        void NotifyPageChanged(int pageNo);
        string UID { get; }
    }
}
