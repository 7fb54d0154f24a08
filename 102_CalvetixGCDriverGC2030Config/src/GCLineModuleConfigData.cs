/*
 * Groups the module configs of one line: autosampler, injector, detectors and AFT. The constructor
 * replaces each null module with a placeholder whose ID and name are "NULL" and sorts the
 * detectors by port. It also records whether the line has any real module, and IsValid returns
 * that flag.
 */
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.GC2Def;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCDriver.GC2030Config
{
    public class GCLineModuleConfigData
    {
        private const string NULL_DATA_ID = "NULL";

        public AutoSamplerModuleConfig AOC { get; private set; }
        public InjModuleConfig Inj { get; private set; }
        public List<DetModuleConfig> OrderdDets { get; private set; }
        public AFTModuleConfig AFT { get; private set; }

        private ELineNo _lineNo;
        private bool _isAvailableLine;

        public GCLineModuleConfigData(
            ELineNo lineNo,
            AutoSamplerModuleConfig aoc,
            InjModuleConfig inj,
            List<DetModuleConfig> detModules,
            AFTModuleConfig aft)
        {
            this._lineNo = lineNo;
            this.AOC = aoc != null ? aoc : new AutoSamplerModuleConfig(NULL_DATA_ID, NULL_DATA_ID, false, true, string.Empty, false);
            this.Inj = inj != null ? inj : new InjModuleConfig(NULL_DATA_ID, NULL_DATA_ID, false, true, string.Empty, string.Empty, InjNo.None);
            // detModules must not be null, though an empty list is fine. Detectors are kept in
            // ascending port order.
            this.OrderdDets = detModules.OrderBy(one => one.Port.GetEnumValue()).ToList();
            this.AFT = aft != null ? aft : new AFTModuleConfig(NULL_DATA_ID, NULL_DATA_ID, false, true, string.Empty, AFTNo.None);
            // Tests the original arguments, not the placeholders. A line built by the one-argument
            // constructor is therefore never valid.
            this._isAvailableLine = aoc != null || inj != null || 0 < this.OrderdDets.Count() || aft != null;
        }
        public GCLineModuleConfigData(ELineNo lineNo)
            : this(lineNo, null, null, new List<DetModuleConfig>(), null)
        { }

        public ELineNo GetLineNO() { return this._lineNo; }
        public bool IsValid() { return this._isAvailableLine; }
    }
}
