/*
 * Picks the picture the configuration UI shows for a module ID. Every integrated LC model ID,
 * including the Plus variants, gets one shared system image. The FLD and RID detectors share a
 * detector image. Any other ID gets a blank bitmap, so callers always receive a non-null image.
 */
using System.Drawing;
using Calvetix.ChromeleonLCDriver.ConfigurationUI;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Configuration
{
    internal class ConfigModuleImage : IConfigModuleImage
    {
        public Image GetModuleImage(string moduleID)
        {
            if (IsIntegratedLC(moduleID))
            {
                return ModuleImages.iSeries.ToBitmap();
            }

            if (moduleID == "FLD" || moduleID == "RID")
            {
                return ModuleImages.SmzDET.ToBitmap();
            }

            // A blank 20 by 24 placeholder rather than null, so an ID outside both groups, such as
            // LC2030_QGE, still yields an image.
            return new Bitmap(20, 24);
        }

        private bool IsIntegratedLC(string moduleID)
        {
            var isIntegrateLC = false;

            // Only exact, case-sensitive matches count; an ID such as lc2030, or a null ID,
            // returns false.
            if (moduleID == "LC2030"
                || moduleID == "LC2030C"
                || moduleID == "LC2030CLT"
                || moduleID == "LC2030C3D"
                || moduleID == "LC2040C"
                || moduleID == "LC2040C3D"
                || moduleID == "LC2040CLT"
                || moduleID == "LC2040CMT"
                || moduleID == "LC2040C3DMT"
                || moduleID == "LC2030Plus"
                || moduleID == "LC2030CPlus"
                || moduleID == "LC2030CLTPlus"
                || moduleID == "LC2030C3DPlus"
                || moduleID == "LC2040CPlus"
                || moduleID == "LC2040C3DPlus"
                || moduleID == "LC2040CLTPlus"
                || moduleID == "LC2040CMTPlus"
                || moduleID == "LC2040C3DMTPlus")
            {
                isIntegrateLC = true;
            }

            return isIntegrateLC;
        }
    }
}
