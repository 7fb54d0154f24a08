/*
 * Loads status property text for this detector: the shared named strings first, then the driver's
 * own named strings, then descriptions from the UV detector status resources.
 */
using System.Resources;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.UVD.Resources;
using Calvetix.LCDriver.LC2030.UVD.ValDat;

namespace Calvetix.LCDriver.LC2030.UVD
{
    public class StatusPropertyManager : UCPropertiyManager<StatusData>
    {
        /// <summary>
        /// Sealed, so derived managers cannot change this order of resource loading.
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager commonNamedStrings = Calvetix.LCDriver.CommonData.Resources.NamedStrings.ResourceManager;
            ResourceManager driverNamedStrings = Resources.NamedStrings.ResourceManager;
            ResourceManager uvdStatusResourceStrings = UvdStatus.ResourceManager;

            this.LoadNamedStrings(commonNamedStrings);
            this.LoadNamedStrings(driverNamedStrings);
            this.LoadDescriptions(uvdStatusResourceStrings);
        }
    }
}
