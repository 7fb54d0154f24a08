// Stands in for the host's driver kit: the run context of a user's direct request (no sample, no program).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;

namespace Dionex.Chromeleon.System
{
    /// <summary>Context of a manual set or command: manual, outside any sample or program.</summary>
    internal class RunContext : IRunContext
    {
        private readonly DDKHost _host;

        public RunContext(DDKHost host) { _host = host; }
        public bool IsManual { get { return true; } }
        public bool IsSample { get { return false; } }
        public bool IsStandAlone { get { return false; } }
        public bool IsPreExecCheck { get { return false; } }
        public bool IsReadyCheck { get { return false; } }
        public bool IsSemanticCheck { get { return false; } }
        public object CustomData { get; set; }
        public IProgramSteps ProgramSteps { get { return NoSteps.Instance; } }
        public RetentionTime ProgramTime { get { return new RetentionTime(0, true); } }
        public InstrumentID InstrumentID { get { return InstrumentID.INSTRUMENT_1; } }
        public void AddAuditTrail(string text) { _host.Audit(AuditLevel.Information, text); }

        /// <summary>The (empty) program of a manual request.</summary>
        private class NoSteps : IProgramSteps
        {
            internal static readonly NoSteps Instance = new NoSteps();
            public IEnumerator<IProgramStep> GetEnumerator() { return Enumerable.Empty<IProgramStep>().GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }
    }
}
