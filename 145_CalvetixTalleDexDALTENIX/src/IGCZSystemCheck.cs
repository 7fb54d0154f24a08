/*
 * System check control: start it with settings, stop it, then poll status and progress and fetch
 * results through out parameters. The same interface reads and resets injection, CRG coolant and
 * AOC syringe counters, each chosen by unit.
 */
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.SystemCheck;

namespace Calvetix.TalleDex.DALTENIX
{
    public interface IGCZSystemCheck
    {
        //項目選択は使用側管理
        void StartSystemCheck(SystemCheckSettings systemCheckSettings);
        void StopSystemCheck();

        void GetSystemCheckResult(out SystemCheckResult systemCheckResult);
        void GetSystemCheckStatus(out SystemCheckStatus status,out SystemCheckProcessing processingItem,
              out int progressPercent);

        int GetInjUsedCount(InjNo injNo, InjCounterID counterID);
        int GetCRGCoolantUsedTime(HeaterPort heaterPort);

        void ResetInjUsedCount(InjNo injNo, InjCounterID counterID);
        void ResetCRGCoolantTime(HeaterPort heaterPort);

        int GetAOCSyringeUsedCount(AOCNo aocNo);
        void ResetAOCSyringeUsedCount(AOCNo aocNo);
    }

    /// <summary>
    /// Extends the status poll with int estimates of total and remaining time, and implementers
    /// must also provide every IGCZSystemCheck member.
    /// </summary>
    public interface IGCZSystemCheckWithEstimatedTime : IGCZSystemCheck
    {
        void GetSystemCheckStatusWithEstimatedTime(out SystemCheckStatus status, 
            out SystemCheckProcessing processingItem, out int progressPercent, 
            out int estimatedTotalTime, out int estimatedRemainingTime);
    }
}
