/*
 * Injection port access keyed by a ParamCodeGCInj code. It sets, reads, monitors and ready-checks
 * floats, toggles controls, and reads or writes program values picked by a short step index rather
 * than a row.
 */
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX
{
    public interface IGCZInjectionPort_ParameterOperationByCode
    {

        void SetParameter(ParamCodeGCInj id, float value);
        float GetParameter(ParamCodeGCInj id);
        float MonitParameter(ParamCodeGCInj id);
        bool IsReadyMonitparameter(ParamCodeGCInj id);


        void SetProgram(ParamCodeGCInj progCode, short step, float value);
        float GetProgram(ParamCodeGCInj progCode, short step);
        void SetControlOnOff(ParamCodeGCInj code, bool on);
        bool IsControlOnOff(ParamCodeGCInj code);
    }
}
