/*
 * Maps a report key ID to the resource ID for its label. "SamplingPeriod" gets a "_MS" suffix when
 * the method's sampling rate select mode is above zero, and every other ID passes through
 * unchanged.
 */
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.UVD.Report
{
    public class NamedValueIDConverter : INamedValueResourceIDConverter
    {
        private MethodData _method;

        public NamedValueIDConverter(MethodData method)
        {
            _method = method;
        }

        public string ConvertToResourceIdString(string rcKeyValyeID)
        {
            if (rcKeyValyeID != "SamplingPeriod")
            {
                return rcKeyValyeID;
            }

            if (0 < _method.SamplingRateSelectMode)
            {
                return rcKeyValyeID + "_MS";
            }

            return rcKeyValyeID;
        }
    }
}
