/*
 * Builds an identifier string for a device from either a line with a detector or injector, a flow
 * port, or a heater port. Each constructor sets only its own fields; the rest keep their enum
 * defaults. ToIDString picks the form: a line-based name when the line is not NotInLine, otherwise
 * the APC port name, then the heater port name, and otherwise an empty string.
 */
using System.Linq;
using System.Text;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.GC2030Definitions;
#pragma warning disable CS1591
namespace Calvetix.GCDriver.GC2030Config
{
    public class GCZExpectedTraceDeviceID
    {
        private InjNo _injNo;
        private DetNo _detNo;
        private ELineNo _lineNo;
        private FlowPort_General _apcNo;
        private HeaterPort _heaterNo;


        public GCZExpectedTraceDeviceID()
        {
        }

        public GCZExpectedTraceDeviceID(ELineNo lineNo, InjNo injNo)
        {
            _injNo = injNo;
            _lineNo = lineNo;
        }

        public GCZExpectedTraceDeviceID(ELineNo lineNo, DetNo detNo)
        {
            _detNo = detNo;
            _lineNo = lineNo;
        }

        /// <summary>
        /// Leaves _lineNo at default(ELineNo), so ToIDString takes the line branch unless that
        /// default is NotInLine.
        /// </summary>
        public GCZExpectedTraceDeviceID(FlowPort_General apcNo)
        {
            _apcNo = apcNo;
        }

        public GCZExpectedTraceDeviceID(HeaterPort heaterNo)
        {
            _heaterNo = heaterNo;
        }

        public InjNo InjPort
        {
            get { return _injNo; }
        }

        public DetNo DetPort
        {
            get { return _detNo; }
        }

        public FlowPort_General APCPort
        {
            get
            {
                return _apcNo;
            }
        }

        public HeaterPort HeaterPort
        {
            get
            {
                return _heaterNo;
            }
        }

        public ELineNo LineNo
        {
            get
            {
                return _lineNo;
            }
        }

        public string ToIDString()
        {
            // Example: a line with a detector set yields "<line>_<detector>"; if an injector is
            // also set, "_<injector>" is appended after it.
            if (_lineNo != ELineNo.NotInLine)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(_lineNo.ToString());

                //ライン構成時にはDet,Injノードを検索
                if (_detNo != DetNo.None)
                {
                    sb.Append("_");
                    sb.Append(_detNo.ToString());
                }

                if (_injNo != InjNo.None)
                {
                    sb.Append("_");
                    sb.Append(_injNo.ToString());
                }

                return sb.ToString();
            }
            else
            {
                // The APC port takes precedence; the heater port is used only when the APC port is
                // None.
                if (_apcNo != FlowPort_General.None)
                {
                    return _apcNo.ToString();
                }

                else if (_heaterNo != HeaterPort.None)
                {
                    return _heaterNo.ToString();
                }
            }

            // Reached when the line is NotInLine and both the APC and heater ports are None.
            return string.Empty;
        }
    }
}
#pragma warning restore CS1591
