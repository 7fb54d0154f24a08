/*
 * Detector access keyed by a ParamCodeGCDet code. It sets, reads, monitors and ready-checks float
 * values, toggles controls, and reads or writes program rows picked by a short row index.
 */
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX
{
    public interface IGCZDetector_ParameterOperationByCode
    {

        void SetParameter(ParamCodeGCDet id, float value);
        float GetParameter(ParamCodeGCDet id);
        float MonitParameter(ParamCodeGCDet id);
        bool IsReadyMonitparameter(ParamCodeGCDet id);

        void SetControlOnOff(ParamCodeGCDet code, bool on);
        bool IsControlOnOff(ParamCodeGCDet code);
        void SetProgram(ParamCodeGCDet progCode, short row, float value);
        float GetProgram(ParamCodeGCDet progCode, short row);
    }
}
