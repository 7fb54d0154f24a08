/*
 * System controller data built with the fixed arguments 122 and 4 and a model name from resources.
 * It reports 673.0 as its default system Pmax through the GetDefaultSystemPmax override.
 */
using Calvetix.LCDriver.VirtualMode;
using Calvetix.LCDriver.CompactVirtualMode;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CbmNet;

using _Properties = Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data
{
    public class JasperSystemControllerData : SystemControllerData
    {
        private readonly float _defaultSystemPmaxValue = 673.0f;

        public JasperSystemControllerData()
            : base(122, 4,
                   _Properties.Resources.VirtualConfigModelName_JasperController)
        {
        }

        protected override float GetDefaultSystemPmax()
        {
            return _defaultSystemPmaxValue;
        }
    }
}
