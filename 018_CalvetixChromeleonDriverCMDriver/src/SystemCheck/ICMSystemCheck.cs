/*
 * Declares the run states of a system check and two interfaces: one that reports that state,
 * aborts and refreshes status, and one that drives the instrument's self-diagnostic.
 */
using Calvetix.ChromeleonDriver.InstrumentDomain;

namespace Calvetix.ChromeleonDriver.CMDriver.SystemCheck
{
    public enum CMSystemCheckRunState
    {
        Idle,
        StartTriggered,
        Running,
        Aborting,
    }

    public interface ICMSystemCheck
    {
        CMSystemCheckRunState CMSystemCheckRunState { get; }

        void Abort();

        void UpdateStatus();
    }

    /// <summary>
    /// Controls the self-diagnostic on the instrument.
    /// </summary>
    public interface ISystemCheckControl
    {
        /// <summary>
        /// Start and abort return nothing; the state, status and result queries below are how a
        /// caller reads back what happened.
        /// </summary>
        void StartSystemCheck();

        void AbortSystemCheck();

        SystemCheckState GetSystemCheckState();

        bool IsReadyForSystemCheck();

        void SetSystemCheckOption(CMSystemCheckOptionData option);

        CMSystemCheckStatusData GetSystemCheckStatus();

        string GetSystemCheckResult();
    }
}
