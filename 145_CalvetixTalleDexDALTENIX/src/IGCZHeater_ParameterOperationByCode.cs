/*
 * Heater access keyed by a ParamCodeGCHeater code, with set, read, monitor and ready checks. Its
 * row-based program calls are marked Obsolete, unlike the detector and injection versions.
 */
using System;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX
{
    public interface IGCZHeater_ParameterOperationByCode
    {

        void SetParameter(ParamCodeGCHeater id, float value);
        float GetParameter(ParamCodeGCHeater id);
        float MonitParameter(ParamCodeGCHeater id);
        bool IsReadyMonitparameter(ParamCodeGCHeater id);

        [Obsolete]
        void SetProgram(ParamCodeGCHeater code, short row, float value);
        [Obsolete]
        float GetProgram(ParamCodeGCHeater code, short row);
    }
}
