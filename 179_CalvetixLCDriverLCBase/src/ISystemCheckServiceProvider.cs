/*
 * Contract to query readiness for a system check and then start, cancel, show results and keep
 * alive.
 */
using Calvetix.LCDriver.CommonData;
namespace Calvetix.LCDriver.LCBase
{
    /// <summary>
    /// リソース向けのインターフェースです
    /// </summary>
    public interface ISystemCheckServiceProvider
    {
        bool IsReadyForSystemCheck();

        void DoSystemCheck(SystemCheckMethodData systemCheckMethodData);
        void CancelSystemCheck();
        void ShowResult();
        void KeepAlive();
        /// <summary>
        /// Both request methods return void, so their outcomes come back only through these two
        /// events.
        /// </summary>
        event ReturnedRequestResponseEventHandler DoSystemCheckResponse;
        event ReturnedRequestResponseEventHandler CancelSystemCheckResonse;
    }
}
