/*
 * An immutable key for one chromatogram trace, built from a detector number, a line number and a
 * signal ID. ToIDString builds the textual key, and GetDetPositionID builds a "Det#n" label from
 * the detector's numeric value.
 */
using Calvetix.TalleDex.GC2Def;
using System;
using System.Linq;
using System.Text;

namespace Calvetix.GCDriver.GC2030Config
{
    public class GCZChromTraceID
    {
        private DetNo _detNo;
        private GC2030Definitions.ELineNo _lineNo;
        private string _signalID = string.Empty;
        private readonly string DET_POSITION_FORMAT = "Det#{0}";

        public GCZChromTraceID(DetNo detNo, GC2030Definitions.ELineNo lineNo, string signalID)
        {
            _detNo = detNo;
            _lineNo = lineNo;
            _signalID = signalID;
        }
        /// <summary>
        /// Only the detector decides validity. A trace whose line is NotInLine is still valid.
        /// </summary>
        public bool IsValid()
        {
            return (_detNo != DetNo.None);
        }
        public DetNo GetDetID()
        {
            return _detNo;
        }

        public GC2030Definitions.ELineNo GetLineNo()
        {
            return _lineNo;
        }

        public string GetSignalID()
        {
            return _signalID;
        }

        /// <summary>
        /// Appends the line enum's name, an underscore, then the detector enum's name. Either part
        /// is left out when it is NotInLine or None, so an entry with both left out gives an empty
        /// string. The signal ID is never part of the key.
        /// </summary>
        public string ToIDString()
        {
            StringBuilder strBuilder = new StringBuilder();
            if (_lineNo != GC2030Definitions.ELineNo.NotInLine)
            {
                strBuilder.Append(_lineNo);
                strBuilder.Append("_");
            }
            if (_detNo != DetNo.None)
            {
                strBuilder.Append(_detNo);
            }
            return strBuilder.ToString();
        }
        /// <summary>
        /// Uses the detector's numeric enum value, not its name. For example, a value of 2 gives
        /// "Det#2".
        /// </summary>
        public string GetDetPositionID()
        {
            var detNo = Convert.ToInt32(_detNo);
            return String.Format(DET_POSITION_FORMAT, detNo);
        }
    }
}
