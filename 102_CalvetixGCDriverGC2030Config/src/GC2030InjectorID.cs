/*
 * Converts between a line number and the text ID "CalvetixGC2030_<line name>", and records whether
 * parsing succeeded. Callers should check IsValid after parsing, because a failed parse leaves the
 * line number at its enum default and ToIDString would still format that default.
 */
namespace Calvetix.GCDriver.GC2030Config
{
    using Calvetix.GCDriver.GC2030Definitions;
    using System;
    using System.Linq;
    using System.Text;
    /// <summary>
    /// Builds and parses injector IDs of the form "CalvetixGC2030_&lt;line name&gt;", e.g.
    /// "CalvetixGC2030_Line1".
    /// </summary>
    public class GC2030InjectorID
    {
        public GC2030InjectorID(ELineNo lineNo)
        {
            _lineNo = lineNo;
            _isValid = true;
        }

        public GC2030InjectorID(string idString)
        {
            var rets = idString.Split('_');
            // Split never returns null. Anything after the second segment is ignored, so
            // "CalvetixGC2030_Line1_x" still parses.
            if (rets == null || rets.Count() < 2 || rets[0] != ID_GCZ)
            {
                _isValid = false;
                return;
            }
            try
            {
                // Enum.Parse is case-sensitive here, so "line1" fails; it also accepts a numeric
                // segment such as "1", which becomes that underlying value.
                _lineNo = (ELineNo)Enum.Parse(typeof(ELineNo), rets[1]);
            }
            catch
            {
                _isValid = false;
                return;
            }
            _isValid = true;
        }

        /// <summary>
        /// Prefix shared by the parser and ToIDString; the first segment must match it exactly.
        /// </summary>
        readonly string ID_GCZ = "CalvetixGC2030";
        private ELineNo _lineNo;
        private bool _isValid;

        public string ToIDString()
        {
            string id = _lineNo.ToString();
            StringBuilder sb = new StringBuilder();
            sb.Append(ID_GCZ);
            sb.Append("_");
            sb.Append(id);
            return sb.ToString();
        }

        public ELineNo GetLineNo()
        {
            return _lineNo;
        }

        public bool IsValid()
        {
            return _isValid;
        }
    }
}
