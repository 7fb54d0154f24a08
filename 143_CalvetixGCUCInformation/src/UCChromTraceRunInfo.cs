/*
 * Mutable run-time record for a chromatogram trace that joins acquisition settings with run and
 * plot values. TraceChromInfo.OutTo and TraceRunChromInfo.OutTo both accept it as
 * IUCChromTraceRunInfo. The reference members PostRunACQ and SignalAssociation stay null until
 * assigned.
 */
using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.GCUCInformation
{
    public class UCChromTraceRunInfo : IUCChromTraceRunInfo
    {
        #region IUCChromTraceRunInfo Members
        public bool Acquire { get; set; }
        public bool IsEquidistant { get; set; }
        public bool IsIntegrable { get; set; }         
        public IUCTraceRunInfoPostRunACQ PostRunACQ { get; set; }
        public double RunDelayTime { get; set; }
        public IUCChromTraceRunInfoSignalAssociation SignalAssociation { get; set; }
        #endregion

        #region IUCTraceRunInfoBase Members
        public double RunTime { get; set; }
        public double SampleFreq { get; set; }         
        public string TraceName { get; set; }
        public double YAxisMult { get; set; }   
        public string YAxisTitle { get; set; }

        #endregion
    }
}
