/*
 * Maps a module ID string to the icon used on the configuration pages. Pump, detector and
 * subcontroller variants share images. An unknown or unparseable ID gets an empty 32×32 bitmap.
 */
using System.Drawing;
using Calvetix.ChromeleonLCDriver.ConfigurationUI;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    class ConfigModuleImage :IConfigModuleImage
    {
        public Image GetModuleImage(string moduleID)
        {
           // ToEnum falls back to ModuleID.Unknown for strings it cannot parse, and those reach
           // the default branch.
           switch (moduleID.ToEnum(ModuleID.Unknown))
            {
                case ModuleID.SYSCON:
                    return ModuleImages.SmzSYSCON.ToBitmap();
                case ModuleID.ISO:
                    return ModuleImages.SmzPUMP_ISO.ToBitmap();
                case ModuleID.BGE:
                // BINPUMP has no image of its own and reuses the BGE pump image.
                case ModuleID.BINPUMP:
                    return ModuleImages.SmzPUMP_BGE.ToBitmap();
                case ModuleID.TGE:
                    return ModuleImages.SmzPUMP_TGE.ToBitmap();
                case ModuleID.LPGE:
                    return ModuleImages.SmzPUMP_LPGE.ToBitmap();
                case ModuleID.SAMPLER:
                    return ModuleImages.SmzSIL.ToBitmap();
                case ModuleID.OVEN:
                    return ModuleImages.SmzOVEN.ToBitmap();
                case ModuleID.PDA:
                case ModuleID.UVD:
                case ModuleID.FLD:
                case ModuleID.RID:
                case ModuleID.AD:
                   return ModuleImages.SmzDET.ToBitmap();
                case ModuleID.SUBCON:
                case ModuleID.SUBCONB:
                     return ModuleImages.SmzSUBCON.ToBitmap();
                default:
                  // The caller receives a new blank bitmap instead of null.
                  return new Bitmap(32, 32);
            }
        }
    }
}
